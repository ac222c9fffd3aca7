/*
 * Lets the player drag a scene object with the mouse and reacts to where it is dropped, across
 * four tagged scene stages. OnMouseDown records the grab offset and the object's start position in
 * the shared GameManager.Instance.Position, and stops any idle shake. OnMouseDrag moves the object
 * every frame and checks hard-coded world-space boxes: an ingredient inside its box tweens into
 * place, calls a step method on the scene controller, and removes this component. Mixer, spoon and
 * mold instead change sprite alphas, sounds, particles and GameManager state while dragged.
 * OnMouseUp moves the object back to the saved position and restarts its idle shake.
 */
using System;

using UnityEngine;
/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects that have a collider, so a
/// BoxCollider is required here.
/// </summary>
[RequireComponent (typeof (BoxCollider))]

public class Drag : MonoBehaviour {
    /// <summary>
    /// Raised once per press, after the grab offset is computed but before the start position is
    /// saved, so a handler that moves the object changes the position the object returns to.
    /// </summary>
    public event System.Action ActionDownEvent;
    /// <summary>
    /// Raised on every drag frame, after the object has been moved to the cursor and before any
    /// drop-zone checks.
    /// </summary>
    public event System.Action ActionMoveEvent;
    /// <summary>
    /// Raised on release, before the object is moved back to its saved position, so handlers still
    /// see where it was dropped.
    /// </summary>
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Only its z is used, as the depth passed to ScreenToWorldPoint. This class never assigns it.
    /// </summary>
    private Vector3 screenPoint;
	/// <summary>
	/// World-space vector from the cursor to the object's position at the moment of the press.
	/// Adding it on each drag frame keeps the object from jumping so its pivot sits under the
	/// cursor.
	/// </summary>
	private Vector3 offset;
    /// <summary>
    /// Scene4 spoon state: false until the spoon has been dipped in the colour box, then true for
    /// the spreading phase. It is per instance and public, so it can also be set from outside or in
    /// the inspector.
    /// </summary>
    public bool InColor;

	/// <summary>
	/// Starts a drag. It records the offset and return position, raises ActionDownEvent, then uses
	/// the object's name and tag to undo idle effects such as shakes, shadows, caps and running
	/// animations.
	/// </summary>
	void OnMouseDown()
	{

        // Example: object at (1, 2, 0) and cursor mapping to (0.5, 1.5, 0) gives an offset of
        // (0.5, 0.5, 0). OnMouseDrag adds this offset to every later cursor point.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;

        // The null check skips the call when there are no subscribers.
        if (ActionDownEvent != null)
        {
           ActionDownEvent();
        }
        // This is a single shared slot. Each press overwrites it, and OnMouseUp moves whichever
        // object is released back to it.
        GameManager.Instance.Position = gameObject.transform.position;

        // While it is held, Flour shows its shadowed sprite. OnMouseUp sets the same sprite again,
        // and a successful drop switches it to the plain "flour" sprite.
        if (transform.name == "Flour")
        {
            GameObject.Find("Flour").GetComponent<tk2dSprite>().SetSprite("flour-with-shadow");
        }

        // The bottles show their uncapped or shadowless sprite while held. OnMouseUp puts the
        // water bottle's cap back.
        if (transform.name == "Water_Bottle")
        {
            // This stops the ShakeRotation tween that OnMouseUp starts, so the bottle does not
            // wobble while it follows the cursor.
            iTween.Stop(GameObject.Find("Water_Bottle"), "ShakeRotation");
            GameObject.Find("Water_Bottle").GetComponent<tk2dSprite>().SetSprite("water-bottle-without-cap");
        }
        if (transform.name == "milk_Bottle")
        {
            iTween.Stop(GameObject.Find("milk_Bottle"), "ShakeRotation");

            GameObject.Find("milk_Bottle").GetComponent<tk2dSprite>().SetSprite("milk-bottle-without-shadow");
        }
        // The remaining ingredients only stop their idle shake. Each is looked up again by name,
        // which finds the first active object with that name, not necessarily this one.
        if (transform.name == "cream_B")
        {
            iTween.Stop(GameObject.Find("cream_B"), "ShakeRotation");
        }
        if (transform.name == "sugar")
        {
            iTween.Stop(GameObject.Find("sugar"), "ShakeRotation");
        }
        if (transform.name == "Baking_pow")
        {
            iTween.Stop(GameObject.Find("Baking_pow"), "ShakeRotation");
        }
        if (transform.name == "salt")
        {
            iTween.Stop(GameObject.Find("salt"), "ShakeRotation");
        }
        if (transform.name == "Baking_pow")
        {
            iTween.Stop(GameObject.Find("Baking_pow"), "ShakeRotation");
        }
        if (gameObject.name == "Vanilla")
        {
            iTween.Stop(GameObject.Find("Vanilla"), "ShakeRotation");
        }
        if (gameObject.name == "plate")
        {
            iTween.Stop(GameObject.Find("plate"), "ShakeRotation");
        }
        if (gameObject.name == "Egg1")
        {
            iTween.Stop(GameObject.Find("Egg1"), "ShakeRotation");
        }
        if (gameObject.name == "Egg2")
        {
            iTween.Stop(GameObject.Find("Egg2"), "ShakeRotation");
        }
        // In Scene3, grabbing the mixer pauses the final_layer animation and resets the mixer to
        // its idle sprite. Mixing resumes through the drag logic once the mixer is inside the bowl
        // box.
        if (gameObject.transform.tag == "Scene3_Item")
        {
            if (gameObject.name == "mixer")
            {
                GameObject .Find("final_layer").GetComponent<tk2dSpriteAnimator>().Pause();
                gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");
            }
        }

        // In Scene1, grabbing a mixing tool pauses the Bowl animation and, for the mixer, stops
        // the Mixing sound, so nothing runs until the drag reaches the bowl.
        if (gameObject.transform.tag == "Scene1_Item")
        {
            if (gameObject.name == "mixer")
            {
                GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");
            }
            if (gameObject.name == "Spoon")
            {
                GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
            }
        }
    }
    /// <summary>
    /// Runs every frame while the button is held after a press on this collider. It moves the
    /// object to the cursor, then runs the stage-specific drop and mixing checks. Because every
    /// step runs per frame, all fades and counters below advance once per drag frame, not once per
    /// second.
    /// </summary>
    void OnMouseDrag()
	{

        // The screen x/y of the cursor is combined with the fixed depth so that ScreenToWorldPoint
        // returns a point on a constant plane.
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
        // The move happens before the zone checks below, so those checks test the position for
        // this frame.
        transform.position = cursorPosition;

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

        // The four nested ifs form an open box: -2.09 < x < 0.43 and -0.83 < y < 1.38. A point
        // exactly on an edge is outside. Every Scene1 ingredient shares this box.
        if (gameObject.transform.tag == "Scene1_Item")
        {
            if (gameObject.transform.position.x > -2.09f)
            {
                if (gameObject.transform.position.x < 0.43f)
                {
                    if (gameObject.transform.position.y > -0.83f)
                    {
                        if (gameObject.transform.position.y < 1.38f)
                        {
                            // A drop runs four steps: stop the idle shake, tween the object to its
                            // pour position, tell SceneOne which ingredient arrived, and remove
                            // this component so it can no longer be dragged.
                            if (transform.name == "Flour")
                            {
                                iTween.Stop(GameObject.Find("Flour"), "ShakeRotation");
                                GameObject.Find("Flour").GetComponent<tk2dSprite>().SetSprite("flour");
                                // MoveTo with "x"/"y" only animates those world axes over 0.5 s
                                // with a bouncing ease. It starts from wherever the cursor left
                                // the object.
                                iTween.MoveTo(GameObject.Find("Flour"), iTween.Hash("x", 0.567f, "y", 2.115f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().Rotate_Flour();
                                // Destroy on a component takes effect at the end of the frame, so
                                // the rest of this method still runs. After that, this object gets
                                // no more drag callbacks, so OnMouseUp no longer moves it back.
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            if (transform.name == "cream_B")
                            {
                                iTween.Stop(GameObject.Find("cream_B"), "ShakeRotation");
                                iTween.MoveTo(GameObject.Find("cream_B"), iTween.Hash("x", 0.3086f, "y", 2.1646f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().Rotate_Cream();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            if (transform.name == "Water_Bottle")
                            {
                                iTween.Stop(GameObject.Find("Water_Bottle"), "ShakeRotation");
                                GameObject.Find("Water_Bottle").GetComponent<tk2dSprite>().SetSprite("water-bottle-without-cap");
                                iTween.MoveTo(GameObject.Find("Water_Bottle"), iTween.Hash("x", -2.3501f, "y", 0.6434f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().Rotate_Water_Bottle();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            // Salt and sugar tween to the same target point; each calls its own
                            // SceneOne method.
                            if (transform.name == "salt")
                            {
                                iTween.Stop(GameObject.Find("salt"), "ShakeRotation");
                                iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", -0.742f, "y", 1.2687f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().Rotate_salt();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            if (transform.name == "sugar")
                            {
                                iTween.Stop(GameObject.Find("sugar"), "ShakeRotation");
                                iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", -0.742f, "y", 1.2687f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().Rotate_sugar();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            // Baking_pow uses a target slightly offset from salt and sugar.
                            if (transform.name == "Baking_pow")
                            {
                                iTween.Stop(GameObject.Find("Baking_pow"), "ShakeRotation");
                                iTween.MoveTo(GameObject.Find("Baking_pow"), iTween.Hash("x", -0.7888f, "y", 1.41f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().Rotate_Baking_pow();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            if (transform.name == "milk_Bottle")
                            {
                                iTween.Stop(GameObject.Find("milk_Bottle"), "ShakeRotation");
                                GameObject.Find("milk_Bottle").GetComponent<tk2dSprite>().SetSprite("milk-bottle-without-shadow");
                                iTween.MoveTo(GameObject.Find("milk_Bottle"), iTween.Hash("x", -2.1681f, "y", 1.04534f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().Rotate_milk_Bottle();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            // The component is destroyed before the tween here, but the order does
                            // not matter because Destroy is deferred to the end of the frame. The
                            // eggs move linearly over 0.2 s instead of bouncing.
                            if (gameObject.name == "Egg1")
                            {
                                Destroy(gameObject.GetComponent<Drag>());                               
                                iTween.MoveTo(gameObject, iTween.Hash("x", -0.8136, "y", 1.4518f, "time", 0.2f, "easetype",iTween.EaseType.linear));
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().EggAdding();
                               

                            }                           
                            // Egg2 uses the same target as Egg1 and calls a separate SceneOne
                            // method, so the scene can tell which egg was added.
                            if (gameObject.name == "Egg2")
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                iTween.MoveTo(gameObject, iTween.Hash("x", -0.8136, "y", 1.4518f, "time", 0.2f, "easetype", iTween.EaseType.linear));
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().EggAdding1();
                            }
                            // Vanilla and plate share one target point and call separate SceneOne
                            // methods.
                            if (gameObject.name == "Vanilla")
                            {
                                iTween.Stop(GameObject.Find("Vanilla"), "ShakeRotation");
                                iTween.MoveTo(GameObject.Find("Vanilla"), iTween.Hash("x", 0.2f, "y", 1.53f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().Rotate_Vanilla();
                                Destroy(gameObject.GetComponent<Drag>());

                            }                            
                            if (gameObject.name == "plate")
                            {
                                iTween.Stop(GameObject.Find("plate"), "ShakeRotation");
                                iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 0.2f, "y", 1.53f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().Rotate_plate();
                                Destroy(gameObject.GetComponent<Drag>());
                            }


                        }
                    }
                }
            }
            // The mixer stays draggable and works as a continuous tool. Each frame inside the bowl
            // box advances mixing; each frame outside it stops the effects.
            if (gameObject.name == "mixer")
            {
                // Dragging the mixer removes the Spoon from the scene, so only one of the two
                // tools can be used in a given run.
                Destroy(GameObject.Find("Spoon"));
                if (gameObject.transform.position.x > -2.09f)
                {
                    if (gameObject.transform.position.x < 0.43f)
                    {
                        if (gameObject.transform.position.y > -0.83f)
                        {
                            // The mixer's upper y bound is 1.17, lower than the 1.38 used for
                            // ingredients, so the tool must be held lower over the bowl.
                            if (gameObject.transform.position.y < 1.17f)
                            {
                                // ParticleSystem.Play on a system that is already playing keeps it
                                // running, so calling it every frame is harmless.
                                GameObject.Find("Bubble_particle").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
                                // Each layer keeps only its alpha; RGB is forced to white. B_cream
                                // fades by 0.01 per frame and the other layers by 0.05. Starting
                                // from alpha 1, the 0.05 layers reach 0 after 20 frames, while
                                // B_cream is still at 0.8.
                                GameObject.Find("B_cream").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_cream").GetComponent<tk2dSprite>().color.a - 0.01f);
                                GameObject.Find("B_egg").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_egg").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_baking").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_baking").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_egg1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_egg1").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("butter3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("butter3").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("butter2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("butter2").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_flour").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_flour").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_milk").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_milk").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_Vanilla").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_Vanilla").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_Water").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_Water").GetComponent<tk2dSprite>().color.a - 0.05f);
                                // The isPlaying check keeps the blender sound from restarting
                                // every frame. The spoon's Mixing sound is stopped when the
                                // blender starts.
                                if (!GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("Blender_S").GetComponent<AudioSource>().Play();
                                    GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                                }
                                // "mixer1" is the running sprite. Every branch that leaves the box
                                // switches back to "mixer".
                                gameObject.GetComponent<tk2dSprite>().SetSprite("mixer1");
                                // Called once per frame inside the box, so SceneOne receives a
                                // stream of calls, not a single event.
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().Mixing();
                            }
                            else
                            {
                                // This branch and the three matching ones below handle leaving the
                                // box through each edge in turn. All of them pause the bowl
                                // animation, silence the sounds and show the idle sprite, so any
                                // edit must be made in all four.
                                GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                                if (GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                                    GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
                                }

                                gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");
                            }

                        }
                        else
                        {
                            GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                            if (GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                                GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
                            }
                            gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");
                        }

                    }
                    else
                    {
                        GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                        if (GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                        {
                            GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                            GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
                        }
                        gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");
                    }
                }
                else
                {
                    GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                    if (GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                        GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
                    }
                    gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");
                }
            }
            // The spoon works like the mixer: it removes the mixer, uses the same box, and fades
            // the same layers, all at 0.05, with a lighter effect and the Mixing sound.
            if (gameObject.name == "Spoon")
            {
                Destroy(GameObject.Find("mixer"));
                if (gameObject.transform.position.x > -2.09f)
                {
                    if (gameObject.transform.position.x < 0.43f)
                    {
                        if (gameObject.transform.position.y > -0.83f)
                        {
                            if (gameObject.transform.position.y < 1.17f)
                            {
                                // The spoon plays only Particle_Star1. The bubble and star systems
                                // are used only by the mixer.
                                GameObject.Find("Particle_Star1").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("B_cream").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_cream").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_egg").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_egg").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_baking").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_baking").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_egg1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_egg1").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("butter3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("butter3").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("butter2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("butter2").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_flour").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_flour").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_milk").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_milk").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_Vanilla").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_Vanilla").GetComponent<tk2dSprite>().color.a - 0.05f);
                                GameObject.Find("B_Water").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_Water").GetComponent<tk2dSprite>().color.a - 0.05f);
                                // The spoon only starts the Mixing sound. The blender sound stays
                                // as it is here.
                                if (!GameObject.Find("Mixing").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("Mixing").GetComponent<AudioSource>().Play();
                                }
                                // Like Mixing for the mixer, this is called on every frame the
                                // spoon is inside the box.
                                GameObject.Find("Scene_1").GetComponent<SceneOne>().Mixing1();
                            }
                            else
                            {
                                // This branch and the three matching ones below pause the bowl and
                                // stop only the Mixing sound when the spoon leaves the box.
                                GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                                if (GameObject.Find("Mixing").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                                }
                            }

                        }
                        else
                        {
                            GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                            if (GameObject.Find("Mixing").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                            }
                        }
                    }
                    else
                    {
                        GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                        if (GameObject.Find("Mixing").GetComponent<AudioSource>().isPlaying)
                        {
                            GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                        }
                    }
                }
                else
                {
                    GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                    if (GameObject.Find("Mixing").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                    }
                }
            }
        }
        // Scene2 has a single drop target for the bowl, in the box 0.5 < x < 4.33 and -0.89 < y <
        // 2.72.
        if (gameObject.transform.tag == "Scene2_Item")
        {
            if (gameObject.name == "Bowl")
            {
                // The hint object is destroyed on the first drag frame, even if the bowl is never
                // dropped. Later frames look it up again and find nothing.
                Destroy(GameObject.Find("indicator"));
                if (gameObject.transform.position.x > 0.5f)
                {
                    if (gameObject.transform.position.x < 4.33f)
                    {
                        if (gameObject.transform.position.y > -0.89f)
                        {
                            if (gameObject.transform.position.y < 2.72f)
                            {
                                // After the tween, SceneTwo.Rotate_Bowl runs, and this component
                                // is removed so the bowl stays where it was placed.
                                iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("x", 0.4075f, "y", 1.6641f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_2").GetComponent<SceneTwo>().Rotate_Bowl();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                        }
                    }
                }
            }
        }
        // The mold is matched by name alone, with no tag check, so any object named "mold" that
        // carries this component takes this path.
        if (gameObject.name == "mold")
        {
            

            // The mold works in two stages, keyed on the shared GameManager.Instance.CheckIn flag:
            // first into the box used by the bowl, then into a box on the left.
            if(!GameManager.Instance.CheckIn)
            {
                Destroy(GameObject.Find("indicator1"));
                // This prints on every drag frame during the first stage.
                print("Infalse_condition");
                if (gameObject.transform.position.x > 0.5f)
                {
                    if (gameObject.transform.position.x < 4.33f)
                    {
                        if (gameObject.transform.position.y > -0.89f)
                        {
                            if (gameObject.transform.position.y < 2.72f)
                            {
                                // Setting the flag first means the next drag of a mold, which
                                // needs a new Drag component because this one is destroyed below,
                                // takes the second-stage branch.
                                GameManager.Instance.CheckIn = true;
                                // The mold is shown at full scale while it sits in the first box.
                                // The second stage shrinks it to half.
                                GameObject.Find("mold").transform.localScale = new Vector2(1f, 1f);
                                iTween.MoveTo(GameObject.Find("mold"), iTween.Hash("x", 1.0159f, "y", 0.6603f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                Destroy(gameObject.GetComponent<Drag>());
                                GameObject.Find("Scene_2").GetComponent<SceneTwo>().Move_Back();
                            }
                        }
                    }
                }
            }
            else if (GameManager.Instance.CheckIn)
            {
                // Second stage: the open box is -4.9 < x < 0.5 and -2.68 < y < 0.91.
                print("Inture_condition");
                if (gameObject.transform.position.x > -4.9f)
                {
                    if (gameObject.transform.position.x < 0.5f)
                    {
                        if (gameObject.transform.position.y > -2.68f)
                        {
                            if (gameObject.transform.position.y < 0.91f)
                            {
                              
                                // This is a local position, not a world position, and the mold is
                                // set directly with no tween, unlike the first stage.
                                GameObject.Find("mold").transform.localPosition = new Vector2(-3.759f, -0.9143f);
                                GameObject.Find("mold").transform.localScale = new Vector2(0.5f, 0.5f);
                                GameObject.Find("Scene_2").GetComponent<SceneTwo>().Move_Back1();
                                // indicator2 is removed only on a successful second-stage drop,
                                // whereas indicator1 is removed on every first-stage frame.
                                Destroy(GameObject.Find("indicator2"));
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                        }
                    }
                }
            }                       
        }
        // Scene3 ingredients share the open box -2.71 < x < 0.42 and -1.78 < y < 1.16, with their
        // own target points and SceneThree calls.
        if (gameObject.transform.tag == "Scene3_Item")
        {
            if (gameObject.transform.position.x > -2.71f)
            {
                if (gameObject.transform.position.x < 0.42f)
                {
                    if (gameObject.transform.position.y > -1.78f)
                    {
                        if (gameObject.transform.position.y < 1.16f)
                        {
                           
                            // Each case stops the shake, tweens to the target, notifies SceneThree
                            // and removes this component, in the same pattern as in Scene1.
                            if (transform.name == "cream_B")
                            {
                                iTween.Stop(GameObject.Find("cream_B"), "ShakeRotation");
                                iTween.MoveTo(GameObject.Find("cream_B"), iTween.Hash("x", -0.1723f, "y", 0.92926f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_3").GetComponent<SceneThree>().Rotate_Cream();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            // Here the water bottle swaps to its uncapped sprite and tweens
                            // without calling iTween.Stop first. The shake was already stopped in
                            // OnMouseDown.
                            if (transform.name == "Water_Bottle")
                            {


                                GameObject.Find("Water_Bottle").GetComponent<tk2dSprite>().SetSprite("water-bottle-without-cap");
                                iTween.MoveTo(GameObject.Find("Water_Bottle"), iTween.Hash("x", -2.38821f, "y", -0.0821f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_3").GetComponent<SceneThree>().Rotate_Water_Bottle();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            if (transform.name == "salt")
                            {
                                iTween.Stop(GameObject.Find("salt"), "ShakeRotation");
                                iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", -1.1336f, "y", 0.7542f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_3").GetComponent<SceneThree>().Rotate_salt();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            // Sugar and salt share one target in this scene too.
                            if (transform.name == "sugar")
                            {
                                iTween.Stop(GameObject.Find("sugar"), "ShakeRotation");
                                iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", -1.1336f, "y", 0.7542f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_3").GetComponent<SceneThree>().Rotate_sugar();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            if (transform.name == "milk_Bottle")
                            {
                                iTween.Stop(GameObject.Find("milk_Bottle"), "ShakeRotation");
                                GameObject.Find("milk_Bottle").GetComponent<tk2dSprite>().SetSprite("milk-bottle-without-shadow");
                                iTween.MoveTo(GameObject.Find("milk_Bottle"), iTween.Hash("x", -2.5306f, "y", 0.1178f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_3").GetComponent<SceneThree>().Rotate_milk_Bottle();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                            if (gameObject.name == "Vanilla")
                            {
                                iTween.Stop(GameObject.Find("Vanilla"), "ShakeRotation");
                                iTween.MoveTo(GameObject.Find("Vanilla"), iTween.Hash("x", -0.2301f, "y", 0.0758f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_3").GetComponent<SceneThree>().Rotate_Vanilla();
                                Destroy(gameObject.GetComponent<Drag>());
                            }                         
                            if (gameObject.name == "plate")
                            {
                                iTween.Stop(GameObject.Find("plate"), "ShakeRotation");
                                iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", -0.2388f, "y", 0.5486f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
                                GameObject.Find("Scene_3").GetComponent<SceneThree>().Rotate_plate();
                                Destroy(gameObject.GetComponent<Drag>());
                            }
                        }
                    }
                }
            }
            // The Scene3 mixer uses a smaller box, -2.5 < x < 0.39 and -1.46 < y < 0.53, which is
            // separate from the ingredient box.
            if (gameObject.name == "mixer")
            {
                if (gameObject.transform.position.x > -2.5f)
                {
                    if (gameObject.transform.position.x < 0.39f)
                    {
                        if (gameObject.transform.position.y > -1.46f)
                        {
                            if (gameObject.transform.position.y < 0.53f)
                            {
                                GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("Bubble_particle").GetComponent<ParticleSystem>().Play();
                                // The six layers each lose 0.075 alpha per frame, with RGB forced
                                // to white. From alpha 1 they read 0.925, 0.85 and 0.775 after
                                // three frames, and reach 0 after about 14 frames.
                                GameObject.Find("B_cream").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_cream").GetComponent<tk2dSprite>().color.a - 0.075f);
                                GameObject.Find("B_milk").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_milk").GetComponent<tk2dSprite>().color.a - 0.075f);
                                GameObject.Find("B_Vanilla").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_Vanilla").GetComponent<tk2dSprite>().color.a - 0.075f);
                                GameObject.Find("butter3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("butter3").GetComponent<tk2dSprite>().color.a - 0.075f);
                                GameObject.Find("butter2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("butter2").GetComponent<tk2dSprite>().color.a - 0.075f);
                                GameObject.Find("B_Water").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_Water").GetComponent<tk2dSprite>().color.a - 0.075f);
                                // Unlike Scene1, starting the blender here does not stop the
                                // Mixing sound.
                                if (!GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("Blender_S").GetComponent<AudioSource>().Play();
                                }
                                // butter2's alpha acts as the progress gauge. If it starts at 1,
                                // the third frame inside the box brings it to 0.775, and from then
                                // on this block runs on every frame.
                                if (GameObject.Find("butter2").GetComponent<tk2dSprite>().color.a <= 0.8)
                                {
                                    // The fruit sprite name is "f-m" followed by
                                    // GameManager.Instance.i_isObj, so that value must match an
                                    // existing sprite name in the collection.
                                    GameObject.Find("B_fruit").GetComponent<tk2dSprite>().SetSprite("f-m"+GameManager .Instance .i_isObj);
                                    // Scale is set to 1 to make B_fruit visible, and the loose
                                    // pieces under "Fruit" are removed below.
                                    GameObject.Find("B_fruit").transform.localScale = new Vector2(1f, 1f);                                   
                                    // GetChild(i) is read while the children are being destroyed.
                                    // Destroy is deferred to the end of the frame, so childCount
                                    // does not shrink during the loop.
                                    for (int i = 0; i < GameObject.Find("Fruit").transform.childCount; i++)
                                    {
                                        Destroy(GameObject.Find("Fruit").transform.GetChild(i).gameObject);
                                    }
                                    // B_fruit fades by 0.075 per frame from the frame the
                                    // threshold is reached, using the same white-RGB rule as the
                                    // other layers.
                                    GameObject.Find("B_fruit").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("B_fruit").GetComponent<tk2dSprite>().color.a - 0.075f);
                                }
                                // The running sprite is shown and SceneThree.Mixing is called on
                                // every frame inside the box.
                                gameObject.GetComponent<tk2dSprite>().SetSprite("mixer1");
                                GameObject.Find("Scene_3").GetComponent<SceneThree>().Mixing();
                            }
                            else
                            {
                                // This branch and the three matching ones below pause final_layer,
                                // stop the blender and reset the sprite for each edge the mixer
                                // can leave through.
                                GameObject.Find("final_layer").GetComponent<tk2dSpriteAnimator>().Pause();
                                if (GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
                                }
                                gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");
                            }

                        }
                        else
                        {
                            GameObject.Find("final_layer").GetComponent<tk2dSpriteAnimator>().Pause();
                            if (GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                            {
                                GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
                            }
                            gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");
                        }
                    }
                    else
                    {
                        GameObject.Find("final_layer").GetComponent<tk2dSpriteAnimator>().Pause();
                        if (GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                        {
                            GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
                        }
                        gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");
                    }
                }
                else
                {
                    GameObject.Find("final_layer").GetComponent<tk2dSpriteAnimator>().Pause();
                    if (GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
                    }
                    gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");
                }
            }
        }
        // Scene4 uses the spoon as a two-step tool: dip it in the colour box, then drag it over
        // the cake box until the cake colour is full.
        if(gameObject .tag == "Scene4_Item")
        {
            if (gameObject.name == "Spoon")
            {
                // The hint is removed on the first drag frame.
                Destroy(GameObject.Find("indicator"));
                // Dip box: -4.31 < x < -1.48 and -0.66 < y < 0.51. It only takes effect once per
                // component, because InColor is never set back to false in this class.
                if (InColor == false)
                {
                    if (gameObject.transform.position.x > -4.31f)
                    {
                        if (gameObject.transform.position.x < -1.48f)
                        {
                            if (gameObject.transform.position.y > -0.66f)
                            {
                                if (gameObject.transform.position.y < 0.51f)
                                {
                                    // Both sprite names end in GameManager.Instance.i_isObj, so
                                    // the spoon and cake colours follow the same choice.
                                    GameObject.Find("color").GetComponent<tk2dSprite>().SetSprite("spoon" + GameManager.Instance.i_isObj);
                                    GameObject.Find("cake_color").GetComponent<tk2dSprite>().SetSprite("cake" + GameManager.Instance.i_isObj);
                                    // The cream object is scaled to (1, 0.8), which also makes it
                                    // visible if it was hidden at zero scale.
                                    GameObject.Find("cream").transform.localScale = new Vector2(1f, 0.8f);
                                    InColor = true;
                                }
                            }
                        }
                    }
                }
                // This is a separate if, not an else, so the same frame that sets InColor also
                // checks the cake box. The two boxes do not overlap, so only one can match.
                if (InColor == true)
                {                   
                    // Cake box: 0.37 < x < 3.89 and -1.45 < y < 1.741.
                    if (gameObject.transform.position.x > 0.37f)
                    {
                        if (gameObject.transform.position.x < 3.89f)
                        {
                            if (gameObject.transform.position.y > -1.45f)
                            {
                                if (gameObject.transform.position.y < 1.741f)
                                {
                                    GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
                                    // The spoon colour loses 0.002 alpha and the cake colour gains
                                    // 0.002 per frame. If cake_color starts at 0, it takes about
                                    // 500 frames inside the box to reach 1.
                                    GameObject.Find("color").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("color").GetComponent<tk2dSprite>().color.a - 0.002f);
                                    GameObject.Find("cake_color").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("cake_color").GetComponent<tk2dSprite>().color.a + 0.002f);
                                    // The check uses >= 1 because repeated float additions of
                                    // 0.002 may not land exactly on 1.
                                    if (GameObject.Find("cake_color").GetComponent<tk2dSprite>().color.a >= 1)
                                    {
                                        // Destroying the spoon removes the dragged object itself,
                                        // so the drag ends here. The sound, particles and Next_Btn
                                        // show the step is complete.
                                        Destroy(GameObject.Find("Spoon"));                                      
                                        GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
                                        GameObject.Find("Particle_Star3").GetComponent<ParticleSystem>().Play();
                                        GameObject.Find("Particle_Star4").GetComponent<ParticleSystem>().Play();
                                        // Next_Btn is shown by setting its scale to 1.
                                        GameObject.Find("Next_Btn").transform.localScale = new Vector2(1f, 1f);
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }   
    }
    /// <summary>
    /// Ends a drag: raises ActionUpEvent, moves the object back to its press position, restarts
    /// idle shakes, and stops any mixing effects still running.
    /// </summary>
    void OnMouseUp ()
	{
        Cursor.visible = true;
        // Subscribers run before the position is restored, so they can still read the release
        // position.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // Any object that is still draggable, including the mixer and spoon, always returns to
        // where it was picked up. Only a successful drop avoids this, because that drop removes
        // the component.
        gameObject.transform.position = GameManager.Instance.Position;
        // Each ingredient restarts a looping ShakeRotation around z, with its own amplitude in
        // degrees, over 0.7 s. OnMouseDown stops it again on the next press.
        if (transform.name == "Flour")
        {
            iTween.ShakeRotation(GameObject.Find("Flour"), iTween.Hash("amount", new Vector3(0, 0, 5), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong")); 
            GameObject.Find("Flour").GetComponent<tk2dSprite>().SetSprite("flour-with-shadow");
        }

        // The water bottle gets its capped sprite back, undoing the uncapped sprite set on press.
        if (transform.name == "Water_Bottle")
        {
            iTween.ShakeRotation(GameObject.Find("Water_Bottle"), iTween.Hash("amount", new Vector3(0, 0, 4), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
            GameObject.Find("Water_Bottle").GetComponent<tk2dSprite>().SetSprite("water-bottle-with-cap");
        }
        if (transform.name == "milk_Bottle")
        {
            iTween.ShakeRotation(GameObject.Find("milk_Bottle"), iTween.Hash("amount", new Vector3(0, 0, 4), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
            GameObject.Find("milk_Bottle").GetComponent<tk2dSprite>().SetSprite("milk-bottle-without-shadow");
        }
        if (transform.name == "cream_B")
        {
            iTween.ShakeRotation(GameObject.Find("cream_B"), iTween.Hash("amount", new Vector3(0, 0, 4), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
        }
        if (transform.name == "sugar")
        {
            iTween.ShakeRotation(GameObject.Find("sugar"), iTween.Hash("amount", new Vector3(0, 0, 10), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
        }
        if (transform.name == "Baking_pow")
        {
            iTween.ShakeRotation(GameObject.Find("Baking_pow"), iTween.Hash("amount", new Vector3(0, 0, 4), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
        }
        if (transform.name == "salt")
        {
            iTween.ShakeRotation(GameObject.Find("salt"), iTween.Hash("amount", new Vector3(0, 0, 10), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
        }
        if (transform.name == "Baking_pow")
        {
            iTween.ShakeRotation(GameObject.Find("Baking_pow"), iTween.Hash("amount", new Vector3(0, 0, 4), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
        }
        if (gameObject.name == "Vanilla")
        {
            iTween.ShakeRotation(GameObject.Find("Vanilla"), iTween.Hash("amount", new Vector3(0, 0, 5), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
        }
        if (gameObject.name == "plate")
        {
            iTween.ShakeRotation(GameObject.Find("plate"), iTween.Hash("amount", new Vector3(0, 0, 10), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
        }
        if (gameObject.name == "Egg1")
        {   
            iTween.ShakeRotation(GameObject.Find("Egg1"), iTween.Hash("amount", new Vector3(0, 0, 10), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
        }
        if (gameObject.name == "Egg2")
        {
            iTween.ShakeRotation(GameObject.Find("Egg2"), iTween.Hash("amount", new Vector3(0, 0, 5), "time", 0.7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
        }

        // Releasing a Scene1 tool anywhere pauses the bowl animation and stops its sounds. The
        // mixer goes back to its idle sprite, so mixing never continues without an active drag.
        if (gameObject.transform.tag == "Scene1_Item")
        {
            if (gameObject.name == "mixer")
            {               
                    GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                    if (GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                        GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
                    }
                    gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");                
            }
            // For the spoon, both sounds are stopped, but only when the Mixing sound is playing.
            if (gameObject.name == "Spoon")
            {                
                    GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Pause();
                    if (GameObject.Find("Mixing").GetComponent<AudioSource>().isPlaying)
                    {
                        GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
                        GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
                    }                
            }
        }
        // Releasing the Scene3 mixer pauses final_layer, stops the blender and resets the sprite,
        // matching the out-of-box branches in OnMouseDrag.
        if (gameObject.transform.tag == "Scene3_Item")
        {
            if (gameObject.name == "mixer")
            {
                GameObject.Find("final_layer").GetComponent<tk2dSpriteAnimator>().Pause();
                if (GameObject.Find("Blender_S").GetComponent<AudioSource>().isPlaying)
                {
                    GameObject.Find("Blender_S").GetComponent<AudioSource>().Stop();
                }
                gameObject.GetComponent<tk2dSprite>().SetSprite("mixer");
            }
        }
    }
	
}
