/*
 * Runs one baking scene as a chain of timed steps, each started when the one before ends. Start
 * makes the bowl draggable; Rotate_Bowl tips it, and iTween then calls Move_Bowl by name, which
 * pours the batter and starts Moving_Mold to bring in the mold, oven and pulsing open button. The
 * button's tk2dButton calls methods by name: Oven_Open first, which switches ActionUp to
 * Open_oven1 for the second press. Move_Back and Move_Back1 return the mold after each oven visit,
 * the first one starting Baking_Start. Every step looks up scene objects by name with
 * GameObject.Find, so renamed or missing objects break the chain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SceneTwo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.LogError ("zzz22");

		GameObject.Find ("Bowl").AddComponent(typeof(Drag));

		// Pingpong looping keeps the indicator moving back and forth toward the target until it is
		// stopped or moved again.
		iTween.MoveTo (GameObject.Find ("indicator"), iTween.Hash ("x", 2.534, "y", 1.3776f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find ("indicator2").transform.localPosition = new Vector2 (-1.53665f, 1.1827f);

		// Clears a flag on the shared GameManager singleton so the scene starts from a known
		// state.
		GameManager.Instance.CheckIn = false;

	}

	public void Rotate_Bowl()
	{
	
		// The oncompletetarget is this object, so iTween sends the Move_Bowl message here rather
		// than to the bowl.
		iTween.RotateTo (GameObject.Find ("Bowl"), iTween.Hash ("z", -30f, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_Bowl", "oncompletetarget", gameObject));

	}



	IEnumerator  Move_Bowl()
	{
		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("mixing_P").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("cream_S").GetComponent<AudioSource> ().Play ();

		// The bowl's batter shrinks to nothing while the mold's batter grows, starting 0.3 seconds
		// later, so the mix seems to pour across.
		iTween.ScaleTo (GameObject.Find ("mixing"), iTween.Hash ("scale", new Vector3 (0f, 0f, 0f),"delay",0.2f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.3f);
		iTween.ScaleTo (GameObject.Find ("B_mixing"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0f),"delay",0.2f, "time", 2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);

		GameObject.Find ("mixing_P").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("cream_S").GetComponent<AudioSource> ().Stop ();

		yield return new WaitForSeconds (1f);

		iTween.RotateTo (GameObject.Find ("Bowl"), iTween.Hash ("z", 0f, "time", 0.3f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("Particle_Star").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("Particle_Sound").GetComponent<AudioSource> ().Play ();


		// The bowl is destroyed only after its last Find, because later lookups of "Bowl" would
		// find nothing.
		Destroy (GameObject.Find ("Bowl"));


		StartCoroutine ("Moving_Mold");


	}

	IEnumerator Moving_Mold()
	{
		iTween.MoveTo (GameObject.Find ("mold"), iTween.Hash ("x", -2.22f, "y", -0.772f, "easetype",iTween.EaseType.easeInBack,"delay",0.5f));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("oven"), iTween.Hash ("x", 2.1984f, "y", -0.609f, "easetype", iTween.EaseType.easeInBack,"delay",0.5f));
		// This pulse keeps running until Oven_Open or Move_BackOven1 stops its ScaleTo tween.
		iTween.ScaleTo (GameObject.Find ("open_btn"), iTween.Hash ("scale", new Vector3 (1.3f, 1.3f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


	}

	IEnumerator Oven_Open()
	{
		GameObject.Find ("Click_S").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);
		iTween.Stop (GameObject.Find ("open_btn"), "ScaleTo");

		GameObject.Find ("oven_open").GetComponent<AudioSource> ().Play ();
		// Sorting orders 15, 16 and 17 draw the zoomed oven, then the mold, then the batter on
		// top; Move_BackOven puts back 5, 8 and 9.
		GameObject.Find ("oven").GetComponent<tk2dSprite> ().SetSprite ("oven-zoom");
		GameObject.Find ("oven").transform.localPosition = new Vector2 (1.0667f,0.0507f);
		GameObject.Find ("oven").GetComponent<tk2dSprite> ().SortingOrder = 15;
		GameObject.Find ("mold").GetComponent<tk2dSprite> ().SortingOrder = 16;
		GameObject.Find ("B_mixing").GetComponent<tk2dSprite> ().SortingOrder = 17;

		GameObject.Find ("mold").transform.localPosition = new Vector2 (-3.759f, -0.9143f);
		GameObject.Find ("mold").transform.localScale = new Vector2 (0.5f,0.5f);
		// The mold gets a Drag component here so the player can carry it into the open oven.
		GameObject.Find ("mold").AddComponent (typeof(Drag));

		GameObject.Find ("indicator1").transform.localScale = new Vector2 (0.8f, 0.8f);
		iTween.MoveTo (GameObject.Find ("indicator1"), iTween.Hash ("x", 1.1916f, "y", 0.8796, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		// Rebinds the same button, so its next press runs Open_oven1 instead of Oven_Open.
		GameObject.Find ("open_btn").GetComponent<tk2dButton> ().ActionUp = "Open_oven1";

	
	}

	IEnumerator Open_oven1()
	{
		GameObject.Find ("Click_S").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("indicator2").transform.localScale = new Vector2 (0.8f, 0.8f);


		GameObject.Find ("oven_open").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("indicator2"), iTween.Hash ("x", -3.986f, "y", -0.7971f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


		GameObject.Find ("oven").GetComponent<tk2dSprite> ().SetSprite ("oven-zoom");
		GameObject.Find ("oven").GetComponent<tk2dSprite> ().SortingOrder = 15;
		GameObject.Find ("mold").GetComponent<tk2dSprite> ().SortingOrder = 16;
		// After_bake takes the top order here because baking has faded the raw batter out.
		GameObject.Find ("After_bake").GetComponent<tk2dSprite> ().SortingOrder = 17;
		GameObject.Find ("oven").transform.localPosition = new Vector2 (1.0667f,0.0507f);
		GameObject.Find ("mold").transform.localScale = new Vector2 (1f,1f);
        GameObject.Find ("mold").AddComponent (typeof(Drag));
		iTween.MoveTo (GameObject.Find ("mold"), iTween.Hash ("x", 1.0159f, "y", 0.6603f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));


		// Disabled so the oven cannot be reopened until Baking_Start enables the button again.
		GameObject.Find ("open_btn").GetComponent<tk2dButton> ().enabled = false;
	}

	public void Move_Back()
	{
		StartCoroutine (Move_BackOven());
	}

	IEnumerator Move_BackOven()
	{


		// The one second wait delays the snap back after the drop that triggered it.
		yield return new WaitForSeconds (1f);
		GameObject.Find ("mold").transform.localPosition = new Vector2 (0f,0f);
		GameObject.Find ("oven").GetComponent<tk2dSprite> ().SetSprite ("oven");
		GameObject.Find ("oven").GetComponent<tk2dSprite> ().SortingOrder = 5;
		GameObject.Find ("mold").GetComponent<tk2dSprite> ().SortingOrder = 8;
		GameObject.Find ("B_mixing").GetComponent<tk2dSprite> ().SortingOrder = 9;

		GameObject.Find ("mold").transform.localScale = new Vector2 (0.3f,0.3f);
		GameObject.Find ("mold").transform.localPosition = new Vector2 (0.7194f,0.1321f);
		yield return new WaitForSeconds (0.5f);

		// This rotation does not end by itself in time; Baking_Start stops it once the cake is
		// fully shown.
		iTween.RotateBy (GameObject.Find ("handle"), iTween.Hash ("z", -360, "speed", 50f, "easetype", iTween.EaseType.linear));

		StartCoroutine (Baking_Start());


		GameObject.Find ("open_btn").GetComponent<tk2dButton> ().enabled = false;
	}
	public void Move_Back1()
	{
		StartCoroutine (Move_BackOven1());
	}

	IEnumerator Move_BackOven1()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("mold").transform.localScale = new Vector2 (0.7f,0.7f);
		GameObject.Find ("mold").transform.localPosition = new Vector2 (-2.8856f,-1.098f);
		GameObject.Find ("oven").GetComponent<tk2dSprite> ().SetSprite ("oven");
		GameObject.Find ("oven").GetComponent<tk2dSprite> ().SortingOrder = 5;

		GameObject.Find ("welldone_S").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Particle_Star3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Particle_Star4").GetComponent<ParticleSystem> ().Play ();


		// Brings the Next button to full size so the player can continue.
		GameObject.Find ("Next_Btn").transform.localScale = new Vector2 (1f,1f);

		iTween.Stop (GameObject.Find ("open_btn"), "ScaleTo");

	}


	IEnumerator Baking_Start()
	{
			
		GameObject.Find ("Oven_particle").GetComponent<ParticleSystem> ().Play ();		
		GameObject.Find ("Timer_S").GetComponent<AudioSource> ().Play ();


		// Each step moves 0.005 of alpha from the raw batter to the baked cake, so starting from
		// alpha 0 it takes about 200 steps; each wait lasts at least one frame, so at 60 frames
		// per second baking takes over three seconds.
		while(GameObject.Find ("After_bake").GetComponent<tk2dSprite> ().color.a < 1f)
		{
			
			yield return new WaitForSeconds (0.01f);
			GameObject.Find ("B_mixing").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("B_mixing").GetComponent<tk2dSprite> ().color.a - 0.005f);
			GameObject.Find ("After_bake").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("After_bake").GetComponent<tk2dSprite> ().color.a + 0.005f);

		}

		// Reached once the fade is done: baking effects stop and the open button pulses and is
		// enabled again for the second oven visit.
		if (GameObject.Find ("After_bake").GetComponent<tk2dSprite> ().color.a >= 1f) {
			iTween.Stop (GameObject.Find ("handle"), "RotateBy");
			GameObject.Find ("Oven_particle").GetComponent<ParticleSystem> ().Stop ();		

			iTween.ScaleTo (GameObject.Find ("open_btn"), iTween.Hash ("scale", new Vector3 (1.4f, 1.4f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			GameObject.Find ("Timer_S").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("open_btn").GetComponent<tk2dButton> ().enabled = true;
		}




	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {		
			// Escape loads the scene one build index lower than the current one.
			Application.LoadLevel (Application.loadedLevel - 1);
		}
			
	}
		
	IEnumerator Next_Btn()
	{

		GameObject.Find ("Click_S").GetComponent<AudioSource> ().Play ();
		// Sets the level value on the shared GameManager before loading, so the loading screen can
		// read it.
		GameManager.Instance.LevelValue = 4;

		// The half-second wait lets the click sound play before the scene changes.
		yield return new WaitForSeconds (0.5f);

		Application.LoadLevel ("LoadingScreen");

	}

}
