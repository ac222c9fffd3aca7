/*
 * Runs one step of a kitchen scene in which the player drags ingredients one after another; each
 * finished step bumps a shared counter, destroys the used item and unlocks the next one. Start
 * slides every ingredient into place with iTween, and the last slide's completion enables dragging
 * of the water bottle. After that, each public Rotate_* method tilts its item, and iTween's
 * completion callback starts the matching coroutine, which pours, tips back, increments count and
 * adds Drag to the next item. Update watches count and countFruit to show the choice panel, hide
 * it and finally bring in the mixer. Creat_Objs, Mixing and the pause, resume and next handlers
 * then finish the scene through GameManager.Instance.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;


public class SceneThree : MonoBehaviour 
{
	/// <summary>
	/// Choice panel that Update shows once cream has gone in; it is also hidden while paused.
	/// </summary>
	public GameObject Panel;
	/// <summary>
	/// Number of finished steps. Water, milk, vanilla, cream, plate, salt and sugar each add one,
	/// giving 7; Update then adds the eighth when it brings in the mixer.
	/// </summary>
	public int count;
	/// <summary>
	/// One-shot flag: Move_Cream sets it, and Update clears it as soon as it shows the panel, so
	/// the panel is opened once from here.
	/// </summary>
	bool CreamIn;
	/// <summary>
	/// Prefabs indexed by button number minus one, so button 1 spawns M_Objts[0].
	/// </summary>
	public GameObject[] M_Objts;
	public GameObject Obj_2;



	Vector3 screenPoint;
	Vector3 offset;
	float PosY;
	float PosX;
	GameObject CurrPref;
	public Vector3 curScreenPoint;
	int btnpressed;

	/// <summary>
	/// How many copies of the current choice have been spawned in a row; Update reacts when it
	/// reaches exactly 5.
	/// </summary>
	int countFruit;
	#region Start
	/// <summary>
	/// Staggered delays from 0.3s to 3.1s make the items arrive one by one. Only the final tween
	/// (milk bottle) carries the callback that starts the sequence.
	/// </summary>
	void Start () 
	{
		this.Injectedmethoed();
		iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 1.2692f,"y", -0.2282f, "easetype", iTween.EaseType.easeInBack, "delay", 0.3f));
		
		iTween.MoveTo(GameObject.Find("cream_B"), iTween.Hash("x", 2.2071f,"y", -1.3423f, "easetype", iTween.EaseType.easeInBack, "delay", 0.6f));
		
		
		iTween.MoveTo(GameObject.Find("Vanilla"), iTween.Hash("x", 0.7531f,"y", -1.7125f, "easetype", iTween.EaseType.easeInBack, "delay", 1.4f));
		
		iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", -3.199f,"y", -0.0093f, "easetype", iTween.EaseType.easeInBack, "delay", 1.5f));
		
		iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", -3.8201f,"y", 0.0494f, "easetype", iTween.EaseType.easeInBack, "delay", 2f));

		iTween.MoveTo(GameObject.Find("Water_Bottle"), iTween.Hash("x", -3.1117f,"y", -1.2687f, "easetype", iTween.EaseType.easeInBack, "delay", 2.8f));
		// The oncomplete callback calls AddDrag on this object once the milk bottle lands, so
		// nothing can be dragged before every item is in place.
		iTween.MoveTo(GameObject.Find("milk_Bottle"), iTween.Hash("x",-4.1012f,"y", -1.2446f, "easetype", iTween.EaseType.easeInBack, "delay", 3.1f, "oncomplete", "AddDrag", "oncompletetarget", this.gameObject));


		// The panel and GameManager's PanelOn flag start off, and CreamIn starts false, so Update
		// shows nothing until Move_Cream runs.
		Panel.SetActive(false);
		CreamIn = false;
		GameManager.Instance.PanelOn = false;
		btnpressed = 0;
	}
	#endregion


	/// <summary>
	/// First interactive step: Drag goes onto the water bottle, and a looping shake marks it as the
	/// item to use. Each later step repeats this pattern for the next item.
	/// </summary>
	void AddDrag()
	{
		GameObject.Find("Water_Bottle").AddComponent<Drag>();
		iTween.ShakeRotation(GameObject.Find("Water_Bottle"), iTween.Hash("amount", new Vector3(0,0,5), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
	}



	#region Update
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Loads the scene one build index below the current one.
			Application.LoadLevel(Application.loadedLevel - 1);
		}

		// Checked every frame, but the CreamIn reset below limits it to one firing. Cream is the
		// fourth step, so count is 4 at that point.
		if(CreamIn && count >= 3)
		{
			Panel.SetActive(true);
			GameManager.Instance.PanelOn = true;
			CreamIn = false;
		}
		// Hides the panel once five copies of the same choice exist. A different choice resets
		// countFruit to 1, so the player must add five in a row.
		if(countFruit == 5)
		{
			Panel.SetActive(false);
		}
		// Needs all seven ingredient steps plus five copies of one choice. Raising count to 8
		// below stops this block from running again on later frames.
		if(count == 7 && countFruit == 5)
		{
			iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("x", -1.0916f, "y", 1.56604f, "time", .5f, "easetype", iTween.EaseType.easeInOutBounce));
			GameObject.Find("mixer").AddComponent<Drag>();
			count++;
		}
	}
	#endregion



	#region Rotate_Water_Bottle
	/// <summary>
	/// Tilts the bottle to -90 degrees. When the tilt ends, iTween calls Move_Water_Bottle by name
	/// on this object.
	/// </summary>
	public void Rotate_Water_Bottle()
	{
		iTween.RotateTo
			(GameObject.Find("Water_Bottle"), 
			 iTween.Hash("z", -90f, 
		            "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_Water_Bottle", "oncompletetarget", this.gameObject));
	}
	
	/// <summary>
	/// Pours for about two seconds while B_Water grows. It then swaps the sprite to its empty look,
	/// tips the bottle back, counts the step and hands Drag to the milk bottle.
	/// </summary>
	IEnumerator Move_Water_Bottle()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Water_Bottle").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("milk_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		
		
		
		
		// The 0.2s delay plus the 2s scale ends roughly when the two waits below finish, so the
		// fill and the pour animation stop together.
		iTween.ScaleTo(GameObject.Find("B_Water"), 
		               iTween.Hash("scale", new Vector3(1,1,1),"delay", 0.2f,
		            "time", 2, "easetype", iTween.EaseType.linear));

		
		yield return new WaitForSeconds(1f);
		
		yield return new WaitForSeconds(1f);
		GameObject.Find("Water_Bottle").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("milk_S").GetComponent<AudioSource>().Stop();
		
		// The sprite swaps before the bottle rotates back, so the upright bottle shows the
		// after-pour frame.
		GameObject.Find("Water_Bottle").GetComponent<tk2dSprite>().SetSprite("water-bottle-after");
		
		iTween.RotateTo(GameObject.Find("Water_Bottle"), 
		            iTween.Hash("z", 0f, 
		            "time", 0.3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(1f);
		// Step 1 of 7. The object is destroyed right after, so it cannot be dragged again.
		count++;
		Destroy(GameObject.Find("Water_Bottle"));
		
		GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
		
		// Passes control to the milk bottle. Rotate_milk_Bottle is the next step the player can
		// trigger.
		GameObject.Find("milk_Bottle").AddComponent<Drag>();
		iTween.ShakeRotation(GameObject.Find("milk_Bottle"), iTween.Hash("amount", new Vector3(0,0,5), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
	}
	#endregion



	#region Rotate_milk_Bottle
	public void Rotate_milk_Bottle()
	{
		// The cap is removed before the tilt, so it does not stay on the pouring bottle.
		Destroy(GameObject.Find("milk_Cap"));

		iTween.RotateTo(GameObject.Find("milk_Bottle"), 
		                iTween.Hash("z", -90f, 
		            "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_milk_Bottle", "oncompletetarget", this.gameObject));
	}
	
	/// <summary>
	/// Same pattern as the water step, but it uses the milk_P particles instead of a sprite
	/// animation and scales B_milk. It ends by counting step 2 and enabling Vanilla.
	/// </summary>
	IEnumerator Move_milk_Bottle()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("milk_P").GetComponent<ParticleSystem>().Play();
		GameObject.Find("milk_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		
		
		
		
		// Z scale is 0 here, as it is for vanilla and cream, while water uses 1. The scale keeps
		// whatever Z the code gives, so any change must match how these sprites are drawn.
		iTween.ScaleTo(GameObject.Find("B_milk"), 
		               iTween.Hash("scale", new Vector3(1,1,0),"delay", 0.2f,
		            "time", 2, "easetype", iTween.EaseType.linear));

		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("milk_P").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("milk_S").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1f);
		
		iTween.RotateTo(GameObject.Find("milk_Bottle"), 
		            iTween.Hash("z", 0f, 
		            "time", 0.3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.2f);
		count++;
		Destroy(GameObject.Find("milk_Bottle"));
		
		GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Vanilla").AddComponent<Drag>();
		iTween.ShakeRotation(GameObject.Find("Vanilla"), iTween.Hash("amount", new Vector3(0,0,5), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
	}
	#endregion

	#region Rotate_Vanilla
	/// <summary>
	/// Vanilla tilts only 60 degrees, compared with -90 for the bottles.
	/// </summary>
	public void Rotate_Vanilla()
	{
		iTween.RotateTo
			(GameObject.Find("Vanilla"), 
			 iTween.Hash("z", 60f, 
		            "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_Vanilla", "oncompletetarget", this.gameObject));
	}
	
	/// <summary>
	/// Plays particles, the sprite animation and sound together, fills B_Vanilla, then counts step
	/// 3 and enables the cream.
	/// </summary>
	IEnumerator Move_Vanilla()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Vanilla_P").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Vanilla").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("milk_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		
		
		
		
		iTween.ScaleTo(GameObject.Find("B_Vanilla"), 
		               iTween.Hash("scale", new Vector3(1,1,0),"delay", 0.2f,
		            "time", 2, "easetype", iTween.EaseType.linear));

		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("Vanilla_P").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("milk_S").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1f);
		iTween.RotateTo(GameObject.Find("Vanilla"), 
		            iTween.Hash("z", 0f, 
		            "time", 0.3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		count++;
		Destroy(GameObject.Find("Vanilla"));
		GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
		// Cream comes next. Its completion in Move_Cream is what opens the panel.
		GameObject.Find("cream_B").AddComponent<Drag>();
		iTween.ShakeRotation(GameObject.Find("cream_B"), iTween.Hash("amount", new Vector3(0,0,5), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
	}
	#endregion
	
	#region Rotate_Cream
	/// <summary>
	/// Tilts the cream container by 50 degrees and then runs Move_Cream.
	/// </summary>
	public void Rotate_Cream()
	{
		iTween.RotateTo
			(GameObject.Find("cream_B"), 
			 iTween.Hash("z", 50f, 
		            "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_Cream", "oncompletetarget", this.gameObject));
	}
	
	/// <summary>
	/// Fills B_cream over 1.5s, shorter than the 2s of the liquids. It counts step 4, then sets
	/// CreamIn so Update opens the panel on its next frame.
	/// </summary>
	IEnumerator Move_Cream()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("cream_P").GetComponent<ParticleSystem>().Play();
		GameObject.Find("cream_B").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Flour_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);

		iTween.ScaleTo(GameObject.Find("B_cream"), 
		               iTween.Hash("scale", new Vector3(1,1,0),"delay", 0.2f,
		            "time", 1.5f, "easetype", iTween.EaseType.linear));

		
		yield return new WaitForSeconds(1f);
		
		GameObject.Find("cream_P").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("cream_B").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("Flour_S").GetComponent<AudioSource>().Stop();

		yield return new WaitForSeconds(1f);
		iTween.RotateTo(GameObject.Find("cream_B"), 
		            iTween.Hash("z", 0f, 
		            "time", 0.3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		count++;
		Destroy(GameObject.Find("cream_B"));
		GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
		// This must come after the count++ above: Update needs count >= 3, and by now count is 4.
		CreamIn = true;
		GameObject.Find("plate").AddComponent<Drag>();
		iTween.ShakeRotation(GameObject.Find("plate"), iTween.Hash("amount", new Vector3(0,0,5), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
	}
	#endregion

	#region Rotate_plate
	/// <summary>
	/// Tilts the plate by 20 degrees, and its completion runs Move_Butter.
	/// </summary>
	public void Rotate_plate()
	{
		iTween.RotateTo
			(GameObject.Find("plate"), 
			 iTween.Hash("z", 20f, 
		            "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_Butter", "oncompletetarget", this.gameObject));
	}
	
	/// <summary>
	/// Moves two butter pieces into the bowl one second apart, tips the plate back, counts step 5
	/// and enables the salt.
	/// </summary>
	IEnumerator Move_Butter()
	{
		yield return new WaitForSeconds(0.5f);

		// Reparenting first makes the islocal coordinates in the following moves relative to Bowl
		// rather than to the plate.
		GameObject.Find("butter3").transform.parent = GameObject.Find("Bowl").transform;
		GameObject.Find("butter2").transform.parent = GameObject.Find("Bowl").transform;
		iTween.MoveTo(GameObject.Find("butter3"), iTween.Hash("x", -0.53f,"y", 0.07f,"islocal",true, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));

		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("butter2"), iTween.Hash("x", -0.27f,"y", 0.24f,"islocal",true, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));

		yield return new WaitForSeconds(1f);
		iTween.RotateTo(GameObject.Find("plate"), 
		            iTween.Hash("z", 0f, 
		            "time", 0.3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		count++;
		Destroy(GameObject.Find("plate"));
		GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("salt").AddComponent<Drag>();
		iTween.ShakeRotation(GameObject.Find("salt"), iTween.Hash("amount", new Vector3(0,0,8), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
	}
	#endregion


	#region Rotate_salt
	/// <summary>
	/// Turns the salt upside down (180 degrees) before shaking it over the bowl in Move_salt.
	/// </summary>
	public void Rotate_salt()
	{
		iTween.RotateTo
			(GameObject.Find("salt"), 
			 iTween.Hash("z", 180f, 
		            "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_salt", "oncompletetarget", this.gameObject));
	}
	
	IEnumerator Move_salt()
	{
		yield return new WaitForSeconds(0.5f);

		// The looping bounce between the shaker's spot and this point keeps running until the
		// object is destroyed below, which ends the tween with it.
		iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", -1.1336f,"y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.loop));
		GameObject.Find("salt_P").GetComponent<ParticleSystem>().Play();
		GameObject.Find("salt_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		yield return new WaitForSeconds(1f);
		GameObject.Find("salt_P").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("salt_S").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1f);
		iTween.RotateTo(GameObject.Find("salt"), 
		            iTween.Hash("z", 0f, 
		            "time", 0.3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		count++;
		Destroy(GameObject.Find("salt"));
		GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
		// Sugar is the last ingredient. Its Drag is added here, and Move_sugar enables nothing
		// after it.
		GameObject.Find("sugar").AddComponent<Drag>();
		iTween.ShakeRotation(GameObject.Find("sugar"), iTween.Hash("amount", new Vector3(0,0,8), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
	}
	#endregion

	#region Rotate_sugar
	public void Rotate_sugar()
	{
		iTween.RotateTo
			(GameObject.Find("sugar"), 
			 iTween.Hash("z", 180f, 
		            "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_sugar", "oncompletetarget", this.gameObject));
	}
	
	/// <summary>
	/// Same shaking pattern as salt, reusing salt_S for sound. It counts step 7, the value Update
	/// waits for before bringing in the mixer.
	/// </summary>
	IEnumerator Move_sugar()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", -1.1336f,"y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.loop));
		GameObject.Find("sugar_P").GetComponent<ParticleSystem>().Play();
		GameObject.Find("salt_S").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		yield return new WaitForSeconds(1f);
		GameObject.Find("sugar_P").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("salt_S").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1f);
		iTween.RotateTo(GameObject.Find("sugar"), 
		            iTween.Hash("z", 0f, 
		            "time", 0.3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		count++;
		GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
		Destroy(GameObject.Find("sugar"));
	}
	#endregion

	/// <summary>
	/// Handles a choice button whose number is 1-based. The first press records the choice in
	/// GameManager; the same number adds one more copy, and a different number clears the copies
	/// and starts again with the new choice.
	/// </summary>
	public void Creat_Objs(int btn)
	{
		GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
		// Only the first press of the scene is recorded here, because btnpressed is never set back
		// to 0.
		if(btnpressed == 0)
		{
			GameManager.Instance.i_isObj = btn;
			btnpressed = btn;
		}
		
		// Example: pressing button 2 three times gives countFruit 3 with three M_Objts[1] copies;
		// pressing 4 next falls to the else branch.
		if(btn == GameManager.Instance.i_isObj)
		{
			countFruit++;
			
			float jumpX = Random.Range(-1.48f , -0.52f);
			float jumpY = Random.Range(-0.36f , -0.73f);
			
			print("Obj Index : " + GameManager.Instance.i_isObj);
			curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 curPosition_z  = Camera.main.ScreenToWorldPoint(curScreenPoint + offset);
			// Spawns at the pointer's world position, then jumps with height 3, one jump, over 1
			// second, to a random point near the bowl, and is parented under Fruit so a later
			// switch can clear it.
			Obj_2 = (GameObject)Instantiate(M_Objts[GameManager.Instance.i_isObj - 1]);
			Obj_2.transform.position = new Vector3(curPosition_z.x ,curPosition_z.y,0);
			
			Obj_2.transform.DOJump(new Vector3(jumpX , jumpY ,0), 3, 1, 1).SetEase(Ease.Linear);
			Obj_2.transform.parent = GameObject.Find("Fruit").transform;
		
		}
		else
		{
			// Set to 0 and then incremented, so after a switch the count is 1 and counts the copy
			// spawned below.
			countFruit = 0;
			GameManager.Instance.i_isObj = btn;
			countFruit++;
			// Destroy takes effect at the end of the frame, so childCount stays the same during
			// this loop and every old child is visited.
			for (int i = 0; i < GameObject.Find("Fruit").transform.childCount; i++) 
			{
				Destroy(GameObject.Find("Fruit").transform.GetChild (i).gameObject);
			}
			
			float jumpX = Random.Range(-1.48f , -0.52f);
			float jumpY = Random.Range(-0.36f , -0.73f);
			
			print("Obj Index : " + GameManager.Instance.i_isObj);
			curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 curPosition_z  = Camera.main.ScreenToWorldPoint(curScreenPoint + offset);
			Obj_2 = (GameObject)Instantiate(M_Objts[GameManager.Instance.i_isObj - 1]);
			Obj_2.transform.position = new Vector3(curPosition_z.x ,curPosition_z.y,0);
			
			Obj_2.transform.DOJump(new Vector3(jumpX , jumpY ,0), 3, 1, 1).SetEase(Ease.Linear);
			Obj_2.transform.parent = GameObject.Find("Fruit").transform;
		}
	}
	
	IEnumerator Creat_Objs2()
	{
		yield return new WaitForSeconds(0.5f);
	}
	

	
	
	#region Mixing_Cmplt
	/// <summary>
	/// Runs when the final_layer clip ends. It removes the mixer, swaps mixing audio for the
	/// success sound, plays star particles and reveals Next_Btn by scaling it to full size.
	/// </summary>
	void MixingCmplt_Func( tk2dSpriteAnimator arg1,  tk2dSpriteAnimationClip arg2 )
	{
		GameObject.Find("mixer").GetComponent<tk2dSprite>().SetSprite("mixer");
		Destroy(GameObject.Find("mixer"));
		GameObject.Find("Mixing_S").GetComponent<AudioSource>().Stop();
		GameObject.Find("welldone_S").GetComponent<AudioSource>().Play();

		GameObject.Find("Particle_Star3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Particle_Star4").GetComponent<ParticleSystem>().Play();

		iTween.ShakeRotation(GameObject.Find("Next_Btn"), iTween.Hash("amount", new Vector3(0,0,5),
		                                                              "time", 0.7f, "easetype", iTween.EaseType.easeInExpo,
		                                                              "Looptype", "pingpong"));
		// Next_Btn is revealed through its scale, not by activating it.
		GameObject.Find("Next_Btn").transform.localScale = new Vector2(1,1);


		
		if(GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
		}
	}
	#endregion
	
	#region Mixing
	/// <summary>
	/// Hooks the completion callback first, then continues a paused mix or starts the clip for the
	/// chosen item.
	/// </summary>
	public void Mixing()
	{
		GameObject.Find("final_layer").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = MixingCmplt_Func;
		if(GameObject.Find("final_layer").GetComponent<tk2dSpriteAnimator>().Paused)
		{
			GameObject.Find("final_layer").GetComponent<tk2dSpriteAnimator>().Resume();
		}
		else
		{
			// The clip name comes from the choice number: i_isObj 3 plays clip "F3".
			GameObject.Find("final_layer").GetComponent<tk2dSpriteAnimator>().Play("F" + GameManager.Instance.i_isObj);
		}
	}
	#endregion
	
	#region Fill_Spoon
	public void Fill_Spoon()
	{
		// Shows the cream by scaling it to full size.
		GameObject.Find("cream").transform.localScale = new Vector2(1 ,1);
	}
	#endregion
	
	#region Paused_Fun
	/// <summary>
	/// Opens the pause overlay by scaling P_Bg up after 0.5s. It swaps which of the two buttons is
	/// live and hides the panel.
	/// </summary>
	void Paused_Fun()
	{
		this.Injectedmethoed();
		Debug.Log("Paused Fun Activate");
		iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale" , new Vector3(1,1,1) , "time" , 0.5f ,"easeType" , iTween.EaseType.easeOutBack ,"delay" , 0.5f));
		GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
		Panel.SetActive(false);
	}
	#endregion
	
	#region Resume_Fun
	/// <summary>
	/// Reverses Paused_Fun, and re-shows the panel only if Update had set PanelOn.
	/// </summary>
	void Resume_Fun()
	{
		Debug.Log("Resume Fun Activate");
		iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale" , new Vector3(0 , 0 , 0) , "time" , 0.5f ,"easeType" , iTween.EaseType.easeInBack ,"delay" , 0.5f));
		GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
		if (GameManager.Instance.PanelOn) 
		{
			Panel.SetActive(true);
		}
	}
	#endregion
	#region Next_Btn
	/// <summary>
	/// Stores 5 in GameManager.LevelValue before loading LoadingScreen. The 0.5s wait lets the
	/// click sound play before the scene changes.
	/// </summary>
	IEnumerator Next_Btn()
	{
		GameObject.Find("Click_S").GetComponent<AudioSource>().Play();


		GameManager.Instance.LevelValue = 5;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("LoadingScreen");
	}
	#endregion
}
