/*
 * Runs an ingredient-mixing scene as a fixed chain of tweens and coroutines that act on scene
 * objects found by name. Start flies eleven ingredient props into place, and the callback of the
 * last tween makes the first one draggable. Each public Rotate_ or EggAdding method then tips or
 * cracks the current item, and its coroutine plays particles and sound, grows the matching layer
 * in the bowl, destroys the item and makes the next one draggable. Every step shares two fields:
 * count tallies finished steps and sorting_order stacks the new layers. When count reaches 11,
 * Update brings in the mixer and spoon, and the Mixing methods run the bowl animation, whose
 * completion handler shows the next button.
 */
using UnityEngine;
using System.Collections;

public class SceneOne : MonoBehaviour {

    /// <summary>
    /// Number of ingredient steps finished. Each step's coroutine adds one, so after all eleven
    /// (water, milk, vanilla, flour, cream, butter, two eggs, baking powder, sugar, salt) it is 11.
    /// Update waits for that value and then raises it to 12.
    /// </summary>
    public int count;
    /// <summary>
    /// Sorting order given to the next layer that appears in the bowl. Start sets it to 4 and most
    /// steps add one after using it, so water draws at 4, milk at 5, vanilla at 6 and so on, each
    /// new layer above the earlier ones. The sugar and salt steps leave it unchanged.
    /// </summary>
    public int sorting_order;
    
    void Start()
    {

        this.Injectedmethoed();
        Debug.LogError("zzz21");
        // Every prop eases in with easeInBack at its own delay, so the props arrive staggered
        // between 0.5 and 3.1 seconds after the scene starts.
        iTween.MoveTo(GameObject.Find("Flour"), iTween.Hash("x", 2.33f, "y", 0.8361f, "easetype", iTween.EaseType.easeInBack, "delay", 0.5f));
        iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 1.388f, "y", -0.7486f, "easetype", iTween.EaseType.easeInBack, "delay", 1.3f));
        iTween.MoveTo(GameObject.Find("cream_B"), iTween.Hash("x", 3.5937f, "y", -0.5809f, "easetype", iTween.EaseType.easeInBack, "delay", 1.6f));
        iTween.MoveTo(GameObject.Find("Vanilla"), iTween.Hash("x", 2.2637f, "y", -1.0192f, "easetype", iTween.EaseType.easeInBack, "delay", 2.4f));
        iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", 3.758f, "y", 0.6555f, "easetype", iTween.EaseType.easeInBack, "delay", 1.5f));
        iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", 4.3142f, "y", 0.67185f, "easetype", iTween.EaseType.easeInBack, "delay", 2f));
        iTween.MoveTo(GameObject.Find("Egg1"), iTween.Hash("x", -2.782f, "y", 0.6838f, "easetype", iTween.EaseType.easeInBack, "delay", 0.7f));
        iTween.MoveTo(GameObject.Find("Egg2"), iTween.Hash("x", -3.0685f, "y", 0.65205f, "easetype", iTween.EaseType.easeInBack, "delay", 1f));
        iTween.MoveTo(GameObject.Find("Baking_pow"), iTween.Hash("x", -3.7537f, "y", 0.89284f, "easetype", iTween.EaseType.easeInBack, "delay", 2f));
        iTween.MoveTo(GameObject.Find("milk_Bottle"), iTween.Hash("x", -3.52f, "y", -0.5825f, "easetype", iTween.EaseType.easeInBack, "delay", 2.8f));
        // Water_Bottle has the largest delay, 3.1 s, and is the only prop with a callback. When
        // its move ends, iTween calls AddDrag by name on this GameObject, which makes the bottle
        // the first usable item.
        iTween.MoveTo(GameObject.Find("Water_Bottle"), iTween.Hash("x", -2.5571f, "y", -0.7154f, "easetype", iTween.EaseType.easeInBack, "delay", 3.1f,"oncomplete","AddDrag","oncompletetarget", this.gameObject));


        // Both counters are reset here, whatever values the inspector holds for these public
        // fields.
        count = 0;
        sorting_order = 4;
    }

    /// <summary>
    /// Reached through the oncomplete of Water_Bottle's move in Start. Adding Drag makes the bottle
    /// interactive, and the small z-axis shake marks it as the item to use.
    /// </summary>
    void AddDrag()
    {
        GameObject.Find("Water_Bottle").AddComponent<Drag>();
        iTween.ShakeRotation(GameObject.Find("Water_Bottle"), iTween.Hash("amount", new Vector3(0f, 0f, 3f), "time", .7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
    }

    /// <summary>
    /// First step of the pouring chain. It tips the bottle to -90 degrees in 0.2 s, and on
    /// completion iTween calls Move_Water_Bottle by name on this GameObject, so the string must
    /// match that method's name.
    /// </summary>
    public void Rotate_Water_Bottle()
    {
        iTween.RotateTo(GameObject.Find("Water_Bottle"), iTween.Hash("z", -90, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_Water_Bottle", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Pours the water. It plays the bottle's sprite animation and the pour sound, puts B_Water at
    /// the current sorting order and grows it over 2 s, then stops both, swaps to the emptied
    /// sprite and tips the bottle back. Finally it plays the shared sparkle, raises both counters,
    /// destroys the bottle and hands the drag to milk_Bottle.
    /// </summary>
    IEnumerator Move_Water_Bottle()
    {
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Water_Bottle").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("milk_S").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(.5f);
        // The layer takes sorting_order before this coroutine raises it at the end, so the next
        // step's layer lands one order higher.
        GameObject.Find("B_Water").GetComponent<tk2dSprite>().SortingOrder = sorting_order;
        iTween.ScaleTo(GameObject.Find("B_Water"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "delay", 0.2f, "time", 2f, "easetype", iTween.EaseType.linear));
        // These two one-second waits follow the scale, which starts 0.2 s after it is called and
        // lasts 2 s, so most of the growth has played before the pour stops.
        yield return new WaitForSeconds(1f);
        yield return new WaitForSeconds(1f);
        GameObject.Find("Water_Bottle").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("milk_S").GetComponent<AudioSource>().Stop();
        // Shows the empty bottle sprite before the bottle is rotated upright again.
        GameObject.Find("Water_Bottle").GetComponent<tk2dSprite>().SetSprite("water-bottle-after");
        iTween.RotateTo(GameObject.Find("Water_Bottle"), iTween.Hash("z", 0, "time", 0.3f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        // The counters change only after the final one-second pause, so count cannot reach
        // Update's threshold before this step's effects have run.
        count = count + 1;
        sorting_order = sorting_order + 1;
        // The used item is removed and only the next item in the fixed order is given Drag, so
        // this class enforces the order of steps.
        Destroy(GameObject.Find("Water_Bottle"));
        GameObject.Find("milk_Bottle").AddComponent<Drag>();
        iTween.ShakeRotation(GameObject.Find("milk_Bottle"), iTween.Hash("amount", new Vector3(0f, 0f, 3f), "time", .7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
    }

    public void Rotate_milk_Bottle()
    {
        // Removes the cap before tipping, so the bottle is open while it pours.
        Destroy(GameObject.Find("milk_Cap"));
        iTween.RotateTo(GameObject.Find("milk_Bottle"), iTween.Hash("z", -90, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_milk_Bottle", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Follows the water step, but uses a particle stream (milk_P) instead of a sprite animation,
    /// with B_milk as the growing layer and Vanilla as the next item.
    /// </summary>
    IEnumerator Move_milk_Bottle()
    {
        Debug.LogError("zzz17");
        yield return new WaitForSeconds(.5f);
        GameObject.Find("milk_P").GetComponent<ParticleSystem>().Play();
        GameObject.Find("milk_S").GetComponent<AudioSource>().Play();
        GameObject.Find("B_milk").GetComponent<tk2dSprite>().SortingOrder = sorting_order;
        yield return new WaitForSeconds(.3f);
        iTween.ScaleTo(GameObject.Find("B_milk"), iTween.Hash("scale", new Vector3(1f, 1f, 0f), "delay", 0.2f, "time", 2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("milk_P").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("milk_S").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        // The sparkle starts as the bottle rotates back. After 0.2 s the counters move and the
        // bottle is removed.
        iTween.RotateTo(GameObject.Find("milk_Bottle"), iTween.Hash("z", 0, "time", 0.3f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.2f);
        sorting_order = sorting_order + 1;
        count = count + 1;
        Destroy(GameObject.Find("milk_Bottle"));
        GameObject.Find("Vanilla").AddComponent<Drag>();
        iTween.ShakeRotation(GameObject.Find("Vanilla"), iTween.Hash("amount", new Vector3(0f, 0f, 5f), "time", .7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
    }

    /// <summary>
    /// Tips Vanilla to +60 degrees, the opposite direction to the bottles, then calls Move_Vanilla
    /// by name.
    /// </summary>
    public void Rotate_Vanilla()
    {
        iTween.RotateTo(GameObject.Find("Vanilla"), iTween.Hash("z", 60, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_Vanilla", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Pours vanilla into B_Vanilla at the current sorting order, stops after about 2 s, then
    /// destroys Vanilla and makes Flour the draggable item.
    /// </summary>
    IEnumerator Move_Vanilla()
    {
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Vanilla_P").GetComponent<ParticleSystem>().Play();
        GameObject.Find("milk_S").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(.3f);
        GameObject.Find("B_Vanilla").GetComponent<tk2dSprite>().SortingOrder = sorting_order;
        iTween.ScaleTo(GameObject.Find("B_Vanilla"), iTween.Hash("scale", new Vector3(1f, 1f, 0f), "delay", 0.2f, "time", 2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("Vanilla_P").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("milk_S").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("Vanilla"), iTween.Hash("z", 0, "time", 0.3f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(.2f);
        sorting_order = sorting_order + 1;
        count = count + 1;
        Destroy(GameObject.Find("Vanilla"));
        GameObject.Find("Flour").AddComponent<Drag>();
        iTween.ShakeRotation(GameObject.Find("Flour"), iTween.Hash("amount", new Vector3(0f, 0f, 5f), "time", .7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
    }

    public void Rotate_Flour()
    {
        // Flour tilts to 50 degrees, and Move_Flour runs when the tilt completes.
        iTween.RotateTo(GameObject.Find("Flour"), iTween.Hash("z", 50, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_Flour", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Uses Flour_S as its sound, the same source the cream step reuses. Otherwise it follows the
    /// vanilla step and passes the drag to cream_B.
    /// </summary>
    IEnumerator Move_Flour()
    {
        yield return new WaitForSeconds(.5f);
        GameObject.Find("Flour_P").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Flour_S").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(.3f);
        GameObject.Find("B_flour").GetComponent<tk2dSprite>().SortingOrder = sorting_order;
        iTween.ScaleTo(GameObject.Find("B_flour"), iTween.Hash("scale", new Vector3(1f, 1f, 0f), "delay", 0.2f, "time", 2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("Flour_P").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Flour_S").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("Flour"), iTween.Hash("z", 0, "time", 0.3f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(.2f);
        count = count + 1;
        sorting_order = sorting_order + 1;
        Destroy(GameObject.Find("Flour"));
        GameObject.Find("cream_B").AddComponent<Drag>();
        iTween.ShakeRotation(GameObject.Find("cream_B"), iTween.Hash("amount", new Vector3(0f, 0f, 4f), "time", .7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
    }

    public void Rotate_Cream()
    {
        iTween.RotateTo(GameObject.Find("cream_B"), iTween.Hash("z", 50, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_Cream", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Unlike the pour steps, B_cream starts growing (1.5 s after a 0.2 s delay) before its sorting
    /// order is set, and the order is raised only 0.5 s in. The carton's own sprite animation runs
    /// alongside the particles.
    /// </summary>
    IEnumerator Move_Cream()
    {
        yield return new WaitForSeconds(.5f);
        GameObject.Find("cream_P").GetComponent<ParticleSystem>().Play();
        GameObject.Find("cream_B").GetComponent<tk2dSpriteAnimator>().Play();
        iTween.ScaleTo(GameObject.Find("B_cream"), iTween.Hash("scale", new Vector3(1f, 1f, 0f), "delay", 0.2f, "time", 1.5f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Flour_S").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(.5f);
        GameObject.Find("B_cream").GetComponent<tk2dSprite>().SortingOrder = sorting_order;
        yield return new WaitForSeconds(1f);
        GameObject.Find("cream_P").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("cream_B").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("Flour_S").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("cream_B"), iTween.Hash("z", 0, "time", 0.3f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(.2f);
        count = count + 1;
        sorting_order = sorting_order + 1;
        // cream_B is removed and the plate becomes the draggable item.
        Destroy(GameObject.Find("cream_B"));
        GameObject.Find("plate").AddComponent<Drag>();
        iTween.ShakeRotation(GameObject.Find("plate"), iTween.Hash("amount", new Vector3(0f, 0f, 3f), "time", .7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
    }

    public void Rotate_plate()
    {
        // Tilts the plate only 20 degrees and chains to Move_Butter rather than to a method named
        // after the plate, so renaming either the method or the string means changing the other.
        iTween.RotateTo(GameObject.Find("plate"), iTween.Hash("z", 20, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_Butter", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Slides two butter pieces from the plate into the bowl one second apart, puts both at the
    /// current sorting order, rotates the plate back and plays the sparkle. It then destroys the
    /// plate and makes Egg2 draggable.
    /// </summary>
    IEnumerator Move_Butter()
    {
        yield return new WaitForSeconds(.5f);
        // The butter is parented to Bowl before it moves, so the islocal moves that follow use
        // Bowl-relative coordinates and the butter then travels with the bowl. Moving it first
        // would place it in its old parent's space.
        GameObject.Find("butter3").transform.parent = GameObject.Find("Bowl").transform;
        GameObject.Find("butter2").transform.parent = GameObject.Find("Bowl").transform;
        iTween.MoveTo(GameObject.Find("butter3"), iTween.Hash("x", -0.53f, "y", 0.07f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("butter2"), iTween.Hash("x", -0.4819f, "y", 0.3235f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.5f);
        yield return new WaitForSeconds(.5f);
        iTween.RotateTo(GameObject.Find("plate"), iTween.Hash("z", 0, "time", 0.3f, "easetype", iTween.EaseType.linear));
        // Both pieces get the same sorting order because they form a single layer.
        GameObject.Find("butter3").GetComponent<tk2dSprite>().SortingOrder = sorting_order;
        GameObject.Find("butter2").GetComponent<tk2dSprite>().SortingOrder = sorting_order;
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(.2f);
        count = count + 1;
        sorting_order = sorting_order + 1;
        Destroy(GameObject.Find("plate"));
        GameObject.Find("Egg2").AddComponent<Drag>();
        iTween.ShakeRotation(GameObject.Find("Egg2"), iTween.Hash("amount", new Vector3(0f, 0f, 5f), "time", .7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
    }

    /// <summary>
    /// Entry point for the first egg. There is no tilt tween first; WaitEgg1 starts at once, by its
    /// string name.
    /// </summary>
    public void EggAdding1()
    {
        StartCoroutine("WaitEgg1");
    }

    /// <summary>
    /// Cracks Egg2. B_egg1 is raised to the current sorting order while it is still unscaled, the
    /// crack sound plays and the egg sprite flicks to egg3 and back to egg1. B_egg1 then springs to
    /// full x and y scale in 0.1 s. After that the counters move, Egg2 is destroyed and Egg1
    /// becomes draggable.
    /// </summary>
    IEnumerator WaitEgg1()
    {
        GameObject.Find("B_egg1").GetComponent<tk2dSprite>().SortingOrder = sorting_order;
        yield return new WaitForSeconds(.2f);
        GameObject.Find("Egg_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Egg2").GetComponent<tk2dSprite>().SetSprite("egg3");
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("Egg2").GetComponent<tk2dSprite>().SetSprite("egg1");
        yield return new WaitForSeconds(.1f);
        // Only x and y are set, so the layer's z scale is left as it is.
        iTween.ScaleTo(GameObject.Find("B_egg1"), iTween.Hash("x", 1f, "y", 1f, "time", .1f, "easetype", iTween.EaseType.spring));
        yield return new WaitForSeconds(.2f);
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        sorting_order = sorting_order + 1;
        count = count + 1;
        Destroy(GameObject.Find("Egg2"));
        GameObject.Find("Egg1").AddComponent<Drag>();
        iTween.ShakeRotation(GameObject.Find("Egg1"), iTween.Hash("amount", new Vector3(0f, 0f, 8f), "time", .7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
    }

    public void EggAdding()
    {
        // Entry point for the second egg. It starts WaitEgg by name, in the same way as
        // EggAdding1.
        StartCoroutine("WaitEgg");
    }

    /// <summary>
    /// Same crack sequence for Egg1 into B_egg, ending with Baking_pow as the draggable item.
    /// </summary>
    IEnumerator WaitEgg()
    {
        GameObject.Find("B_egg").GetComponent<tk2dSprite>().SortingOrder = sorting_order;
        yield return new WaitForSeconds(.2f);
        GameObject.Find("Egg_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Egg1").GetComponent<tk2dSprite>().SetSprite("egg3");
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("Egg1").GetComponent<tk2dSprite>().SetSprite("egg1");
        yield return new WaitForSeconds(.1f);
        iTween.ScaleTo(GameObject.Find("B_egg"), iTween.Hash("x", 1f, "y", 1f, "time", .1f, "easetype", iTween.EaseType.spring));
        yield return new WaitForSeconds(.2f);
        count = count + 1;
        sorting_order = sorting_order + 1;
        // Here the egg is destroyed before the sparkle starts, the reverse of WaitEgg1. No yield
        // lies between them, so both happen in the same frame.
        Destroy(GameObject.Find("Egg1"));
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Baking_pow").AddComponent<Drag>();
        iTween.ShakeRotation(GameObject.Find("Baking_pow"), iTween.Hash("amount", new Vector3(0f, 0f, 8f), "time", .7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
    }

    public void Rotate_Baking_pow()
    {
        // Turns the container upside down, 180 degrees, before shaking it out.
        iTween.RotateTo(GameObject.Find("Baking_pow"), iTween.Hash("z", 180, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_Baking_pow", "oncompletetarget", this.gameObject));
    }

    IEnumerator Move_Baking_pow()
    {
        yield return new WaitForSeconds(.5f);
        // The looping bounce toward a point over the bowl is never stopped inside this coroutine.
        // It repeats until Baking_pow is destroyed at the end.
        iTween.MoveTo(GameObject.Find("Baking_pow"), iTween.Hash("x", -.788f, "y", 1.75f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.loop));
        GameObject.Find("Baking_P").GetComponent<ParticleSystem>().Play();
        GameObject.Find("salt_S").GetComponent<AudioSource>().Play();
        // The layer's order is set before its growth starts, as in the pour steps.
        GameObject.Find("B_baking").GetComponent<tk2dSprite>().SortingOrder = sorting_order;
        yield return new WaitForSeconds(.3f);
        iTween.ScaleTo(GameObject.Find("B_baking"), iTween.Hash("scale", new Vector3(1f, 1f, 0f), "delay", 0.2f, "time", 2f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        // Counted from the start of the bounce, the sound stops at 1.3 s and the particles at 2.3
        // s.
        GameObject.Find("salt_S").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        GameObject.Find("Baking_P").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(.5f);
        // Unlike the tilted bottles, the baking powder is not rotated back before it is destroyed.
        count = count + 1;
        sorting_order = sorting_order + 1;
        Destroy(GameObject.Find("Baking_pow"));
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sugar").AddComponent<Drag>();
        iTween.ShakeRotation(GameObject.Find("sugar"), iTween.Hash("amount", new Vector3(0f, 0f, 6f), "time", .7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
    }

    public void Rotate_sugar()
    {
        // Inverts sugar like the baking powder, then calls Move_sugar by name.
        iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash("z", 180, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_sugar", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Shows sugar only through particles and sound: no bowl layer is scaled or reordered, and
    /// sorting_order is not raised. count still goes up, because Update's threshold of 11 includes
    /// this step.
    /// </summary>
    IEnumerator Move_sugar()
    {
        yield return new WaitForSeconds(.5f);
        // Bounces toward the same point the salt step uses.
        iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", -.742f, "y", 1.41f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.loop));
        GameObject.Find("sugar_P").GetComponent<ParticleSystem>().Play();
        GameObject.Find("salt_S").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(.3f);
        yield return new WaitForSeconds(1f);
        GameObject.Find("sugar_P").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("salt_S").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash("z", 0, "time", 0.3f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.2f);
        count = count + 1;
        Destroy(GameObject.Find("sugar"));
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        // Salt is the last item this class makes draggable.
        GameObject.Find("salt").AddComponent<Drag>();
        iTween.ShakeRotation(GameObject.Find("salt"), iTween.Hash("amount", new Vector3(0f, 0f, 8f), "time", .7f, "easetype", iTween.EaseType.easeInExpo, "Looptype", "pingpong"));
    }

    public void Rotate_salt()
    {
        // Inverts salt, then calls Move_salt by name.
        iTween.RotateTo(GameObject.Find("salt"), iTween.Hash("z", 180, "easetype", iTween.EaseType.easeOutBack, "time", 0.2f, "oncomplete", "Move_salt", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Last ingredient step. It runs like the sugar step but makes nothing draggable afterwards. In
    /// the normal order of steps, its count increment is the eleventh, which lets Update bring in
    /// the mixer and spoon.
    /// </summary>
    IEnumerator Move_salt()
    {
        Debug.LogError("zzz18");
        yield return new WaitForSeconds(.5f);
        iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", -.742f, "y", 1.41f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.loop));
        GameObject.Find("salt_P").GetComponent<ParticleSystem>().Play();
        GameObject.Find("salt_S").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(.3f);
        yield return new WaitForSeconds(1f);
        GameObject.Find("salt_P").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("salt_S").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("salt"), iTween.Hash("z", 0, "time", 0.3f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(.2f);
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle1").GetComponent<ParticleSystem>().Play();
        count = count + 1;
        Destroy(GameObject.Find("salt"));
    }

    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so a held key goes back once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Loads the scene one build index before the current one.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
        // count is 11 only after every ingredient step. Adding one at the end of this block moves
        // it to 12, so the mixer and spoon are brought in and given Drag once, not on every frame.
        if (count == 11)
        {
            iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("x", -1.9666f, "y", 1.82227f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce));
            // The spoon follows the mixer 0.3 s later and comes to rest on the other side of the
            // bowl.
            iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("x", 1.25f, "y", 1.78f, "time", 0.5f, "delay", 0.3f, "easetype", iTween.EaseType.easeInBounce));
            GameObject.Find("mixer").AddComponent<Drag>();
            GameObject.Find("Spoon").AddComponent<Drag>();
            count = count + 1;

        }
    }

    /// <summary>
    /// Completion handler that Mixing installs on the bowl's animator. The animator and clip passed
    /// by the callback are unused. It lifts Bowl to sorting order 10, removes the mixer's Drag and
    /// moves the mixer away, stops the mixing sound, plays the star effects and shows Next_Btn.
    /// </summary>
    void MixingCmplt_Func(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        GameObject.Find("Bowl").GetComponent<tk2dSprite>().SortingOrder = 10;
        Destroy(GameObject.Find("mixer").GetComponent<Drag>());
        iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("x", 2.844999f, "y", 4.321429f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
        GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle_Star3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Particle_Star4").GetComponent<ParticleSystem>().Play();
        // The Vector2 converts to a Vector3 with z 0, so the button's z scale becomes 0 while x
        // and y become 1.
        GameObject.Find("Next_Btn").transform.localScale = new Vector2(1f, 1f);

    }

    public void Mixing()
    {
        // Assigning AnimationCompleted replaces any handler set before, including one set by
        // Mixing1. Whichever of Mixing and Mixing1 ran last decides what happens when the clip
        // ends.
        GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = MixingCmplt_Func;
        // A paused clip is resumed from where it stopped; otherwise Play starts it. The mixing
        // sound starts in both branches.
        if (GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Paused == true)
        {
            GameObject.Find("Mixing").GetComponent<AudioSource>().Play();
            GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Resume();
        }
        else
        {
            GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Play();
            GameObject.Find("Mixing").GetComponent<AudioSource>().Play();

        }

    }

    /// <summary>
    /// Spoon version of the completion handler. It destroys Spoon instead of moving the mixer and
    /// leaves the bowl's sorting order as it is.
    /// </summary>
    void MixingCmplt_Func1(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        Destroy(GameObject.Find("Spoon"));
        GameObject.Find("Mixing").GetComponent<AudioSource>().Stop();
        GameObject.Find("Particle_S").GetComponent<AudioSource>().Play();
        GameObject.Find("Particle_Star3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Particle_Star4").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Next_Btn").transform.localScale = new Vector2(1f, 1f);

    }

    public void Mixing1()
    {
        // Installs the spoon handler, then resumes or plays the bowl animation exactly as Mixing
        // does.
        GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = MixingCmplt_Func1;
        if (GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Paused == true)
        {
            GameObject.Find("Mixing").GetComponent<AudioSource>().Play();
            GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Resume();
        }
        else
        {
            GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Play();
            GameObject.Find("Mixing").GetComponent<AudioSource>().Play();


        }


    }
    /// <summary>
    /// Plays the click sound, sets the GameManager singleton's LevelValue to 3, then waits half a
    /// second so the click can be heard before it loads the scene named LoadingScreen.
    /// </summary>
    IEnumerator Next_Btn()
    {
        Debug.LogError("zzz11");
        Debug.LogError("zzz3");

        GameObject.Find("Click_S").GetComponent<AudioSource>().Play();
        GameManager.Instance.LevelValue = 3;
        yield return new WaitForSeconds(.5f);
        Application.LoadLevel("LoadingScreen");

    }
}
