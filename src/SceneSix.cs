/*
 * Draws the doll and cake from GameManager indices, and Skirt_Change stores a skirt choice, swaps
 * the cake sprite for Empty_Obj and shows Next_Btn at full scale. Paused_Fun and Resume_Fun mirror
 * each other: they scale P_Bg in or out, swap which of Paused_Menu and P_Resume_X is enabled, and
 * hide or show Panel. Next_Btn sets LevelValue to 8 and loads LoadingScreen after the click sound.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class SceneSix : MonoBehaviour
{
	public GameObject Panel;
	// Use this for initialization
	void Start ()
	{
		this.Injectedmethoed();
		GameObject.Find("Doll").GetComponent<tk2dSprite>().SetSprite("d" + GameManager.Instance.i_Doll);
		GameObject.Find("Cake").GetComponent<tk2dSprite>().SetSprite("cake" + GameManager.Instance.i_isObj);
	}

	// Update is called once per frame
	void Update ()
	{

	}

	public void Skirt_Change(int val)
	{
		// The choice is written to GameManager first, where SceneSeven reads it back, e.g. val 3
		// shows sprite "c3".
		GameManager.Instance.i_Skirt = val;
		GameObject.Find("Skirt").GetComponent<tk2dSprite>().SetSprite("c" + GameManager.Instance.i_Skirt);
		GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Cake").GetComponent<tk2dSprite>().SetSprite("Empty_Obj");
		GameObject.Find("Next_Btn").transform.localScale = new Vector2(1,1);
	}
	void Paused_Fun()
	{
		this.Injectedmethoed();
		Debug.Log("Paused Fun Activate");
		iTween.ScaleTo(GameObject.Find("P_Bg"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easeType",iTween.EaseType.easeOutBack,"delay",0.5f));
		GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
		Panel.SetActive(false);
	}
	void Resume_Fun()
	{
		Debug.Log("Resume Fun Activate");
		iTween.ScaleTo(GameObject.Find("P_Bg"),iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.5f,"easeType",iTween.EaseType.easeInBack,"delay",0.5f));
		GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
		Panel.SetActive(true);
	}
	IEnumerator Next_Btn()
	{
		GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
		GameManager.Instance.LevelValue = 8;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("LoadingScreen");
	}
}
