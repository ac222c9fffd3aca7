/*
 * Sets up a cream step: the cream sprite follows i_isObj, Spoon gets a Drag component, and Spoon
 * and Bowl tween into place. When the spoon tween ends, Spoon_Move shows indicator and loops it.
 * Next_Btn sets LevelValue 6 and loads LoadingScreen.
 */
using UnityEngine;
using System.Collections;

public class SceneFour : MonoBehaviour {

	// Use this for initialization
	void Start () {
        this.Injectedmethoed();
        GameObject.Find("cream").GetComponent<tk2dSprite>().SetSprite("c" + GameManager.Instance.i_isObj);
        GameObject.Find("Spoon").AddComponent<Drag>();
        // oncomplete names Spoon_Move and oncompletetarget sends it to this object, so renaming
        // that method breaks the chain.
        iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("x", -0.256f, "y", 1.6404f, "easetype", iTween.EaseType.easeInBack, "delay", 0.5f, "oncomplete", "Spoon_Move", "oncompletetarget", gameObject));
        iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("x", -2.8644, "y", -0.3734f, "easetype", iTween.EaseType.easeInBack, "delay", 0.3f));
	}
    IEnumerator Spoon_Move() {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("indicator").transform.localScale = new Vector2(1, 1);
        // LoopType.loop snaps back to the start each cycle and repeats with no end.
        iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", -3.3306, "y", 0.79473f, "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
    }
    // Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel(Application.loadedLevel - 1);
        }
	}
    IEnumerator Next_Btn()
    {
        GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
        GameManager.Instance.LevelValue = 6;
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("LoadingScreen");
    }
}
