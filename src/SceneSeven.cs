/*
 * Shows the doll and skirt stored in GameManager, pulses the prompt text and four buttons, and
 * resets GameManager.Instance.EatCount to zero. Each coroutine plays the shared Click_S sound and
 * waits half a second before acting, so the click is heard before the text is removed, the Mask
 * children are cleared or a scene is loaded. Update watches EatCount, which this class only
 * resets, and slides the buttons into place once it reaches 8.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class SceneSeven : MonoBehaviour
{
	bool BtnIn;
	// Use this for initialization
	void Start ()
	{
		this.Injectedmethoed();
		// Sprite names are built from the stored indices, so i_Doll 2 selects "d2" and i_Skirt 2
		// selects "c2".
		GameObject.Find("Doll").GetComponent<tk2dSprite>().SetSprite("d" + GameManager.Instance.i_Doll);
		GameObject.Find("Skirt").GetComponent<tk2dSprite>().SetSprite("c" + GameManager.Instance.i_Skirt);
		iTween.ScaleTo(GameObject.Find("Text"),iTween.Hash("scale",new Vector3(1.1f,1.1f,0),"time",0.5f,"delay",0.5f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.easeInBounce));
		GameManager.Instance.EatCount = 0;

		// Each of the four buttons scales toward 0.95 over 0.5 seconds with a bounce ease.
		iTween.ScaleTo(GameObject.Find("Eat_Btn"),iTween.Hash("scale",new Vector3(0.95f,0.95f,0),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"Looptype","pingpong"));
		iTween.ScaleTo(GameObject.Find("Home_Btn"),iTween.Hash("scale",new Vector3(0.95f,0.95f,0),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"Looptype","pingpong"));
		iTween.ScaleTo(GameObject.Find("Replay_Btn"),iTween.Hash("scale",new Vector3(0.95f,0.95f,0),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"Looptype","pingpong"));
		iTween.ScaleTo(GameObject.Find("RateUs_Btn"),iTween.Hash("scale",new Vector3(0.95f,0.95f,0),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"Looptype","pingpong"));
		GameManager.Instance.EatCount = 0;
	}

	IEnumerator TapToEat()
	{
		GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		Destroy(GameObject.Find("Text"));
			GameObject.Find("Bg").AddComponent<EatScript>();
	}
	IEnumerator EatAgain_Btn()
	{
		GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		// Destroy takes effect at the end of the frame, so childCount stays the same during the
		// loop and every child of Mask is removed.
		for(int i=0;i<GameObject.Find("Mask").transform.childCount;i++)
		{
			Destroy(GameObject.Find("Mask").transform.GetChild(i).gameObject);
		}
	}
	IEnumerator Home_Btn()
	{
		GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("MainMenu");
	}

	IEnumerator RateUs_Btn()
	{
		GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dollcakemaker");
	}
	IEnumerator Replay_Btn()
	{
		GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Scene1");
	}

	// Update is called once per frame
	void Update ()
	{
		// Once EatCount reaches 8 the four MoveTo tweens start; BtnIn keeps them from starting
		// again on later frames.
		if(GameManager.Instance.EatCount >= 8 && !BtnIn)
		{
			BtnIn = true;
			// Replay and Home go to x 3.18 and RateUs and Eat to x -3.18, at heights 0.9452 and
			// 2.0116, with delays from 0.5 to 0.7 seconds staggering their arrival.
			iTween.MoveTo(GameObject.Find("Replay_Btn"),iTween.Hash("x",3.18f,"y",0.9452f,"easetype",iTween.EaseType.easeInBack,"delay",0.5f));
			iTween.MoveTo(GameObject.Find("Home_Btn"),iTween.Hash("x",3.18f,"y",2.0116f,"easetype",iTween.EaseType.easeInBack,"delay",0.6f));
			iTween.MoveTo(GameObject.Find("RateUs_Btn"),iTween.Hash("x",-3.18f,"y",0.9452f,"easetype",iTween.EaseType.easeInBack,"delay",0.6f));
			iTween.MoveTo(GameObject.Find("Eat_Btn"),iTween.Hash("x",-3.18f,"y",2.0116f,"easetype",iTween.EaseType.easeInBack,"delay",0.7f));
		}
	}
}
