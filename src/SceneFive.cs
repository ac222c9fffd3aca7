/*
 * Runs a decorating scene. The cake sprite follows GameManager.Instance.i_isObj, Doll_Change
 * records a doll choice and reveals Next_Btn, and Next_Btn hands off to LoadingScreen with
 * LevelValue 7. Paused_Fun and Resume_Fun mirror each other: they tween P_Bg in or out, swap which
 * button is enabled and toggle Panel.
 */
using UnityEngine;
using System.Collections;

public class SceneFive : MonoBehaviour {
    public GameObject Panel;
	// Use this for initialization
	void Start () {
        this.Injectedmethoed();
        // The sprite name is "cake" plus the index, so i_isObj 2 picks "cake2".
        GameObject.Find("Cake").GetComponent<tk2dSprite>().SetSprite("cake" + GameManager.Instance.i_isObj);
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel(Application.loadedLevel - 1);
        }
	}

    /// <summary>
    /// val is stored and also used as the sprite suffix, so 3 shows "d3". Scaling Next_Btn to (1,1)
    /// makes it visible.
    /// </summary>
    public void Doll_Change(int val) {
        GameManager.Instance.i_Doll = val;
        GameObject.Find("Doll").GetComponent<tk2dSprite>().SetSprite("d" + GameManager.Instance.i_Doll);
        GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Next_Btn").transform.localScale = new Vector2(1, 1);
    }
    void Paused_Fun() {
        this.Injectedmethoed();
        Debug.Log("Paused Fun Activate");
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f));
        // Disabling Paused_Menu while the popup is open stops a second pause. P_Resume_X takes
        // over until Resume_Fun swaps them back.
        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
        Panel.SetActive(false);
    }
    void Resume_Fun() {
        Debug.Log("Resume Fun Activate");
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(0, 0, 0), "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "delay", 0.5f));
        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
        Panel.SetActive(true);
    }
   
    IEnumerator Next_Btn()
    {
        Debug.LogError("zzz2");
        GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
        GameManager.Instance.LevelValue = 7;
        // LevelValue is set before the wait, so it is in place when LoadingScreen loads. The
        // half-second lets the click sound start.
        yield return new WaitForSeconds(0.5f);
        Debug.LogError("zzz2");
        Application.LoadLevel("LoadingScreen");
    }
}
