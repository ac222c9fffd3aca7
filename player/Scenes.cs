/*
 * Builds the objects of one scene, by build-list name, when Engine.LoadLevel calls the builder
 * that Player hooks to Engine.buildScene. Each case makes the scene's script object first, so
 * Button can point at it, then its sprites, sounds, particles and buttons. Parents are found with
 * GameObject.Find, so each case creates a parent before its children. A hidden object has zero
 * scale, which Player.Hit treats as not hittable, for that object and for everything under it.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The build list and what each scene holds, built as Unity would load its scene files. Art is
/// missing, so a sprite is only its name. "Off screen" is outside every drop zone of the scene.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Array position is the build index: Player's constructor and Application.LoadLevel(string)
    /// find names with Array.IndexOf, and LoadingScreen loads by LevelValue index, so "Scene1" must
    /// stay at index 2.
    /// </summary>
    public static readonly string[] BuildList = { "MainMenu", "LoadingScreen", "Scene1", "Scene2", "Scene3", "Scene4", "Scene5", "Scene6", "Scene7" };
    /// <summary>
    /// Every item placed at OffX, OffY shares this one point; Player.Hit chooses by name, not by
    /// position, so the shared spot does not matter for hitting.
    /// </summary>
    const float OffX = 0, OffY = 8;

    public static void Build(string scene)
    {
        // The printed line marks each scene change in the player's output; a name with no case
        // prints it and builds nothing.
        Console.WriteLine("scene " + scene);
        switch (scene)
        {
            case "MainMenu":
                // The tap sends "Play_Btn" to Main_Menu, whose MainMenu coroutine of that name
                // plays Click_S, so Click_S is made in the same scene.
                Button("Play_Btn", "Play_Btn", Script<MainMenu>("Main_Menu"));
                Sounds("Click_S");
                GameObject music = Sound("BgSound");
                // The music is already playing before BgSoundScript's Start, which runs in the
                // next frame.
                music.GetComponent<AudioSource>().Play();
                music.AddComponent<BgSoundScript>();
                break;
            case "LoadingScreen":
                Script<LoadingScreen>("Loading");
                break;
            case "Scene1":
                SceneOne one = Script<SceneOne>("Scene_1");
                Sprites("Flour plate cream_B Vanilla salt sugar Egg1 Egg2 Baking_pow milk_Bottle Water_Bottle mixer Spoon", OffX, OffY, "Scene1_Item");
                // Clips must come after Sprites, because it finds its object by name.
                Clips("cream_B", 1, "pour");
                Clips("Water_Bottle", 1, "pour");
                // Children default to x = y = 0, so they sit at their parent's point.
                Sprites("milk_Cap", parent: "milk_Bottle");
                Sprites("butter2 butter3", parent: "plate");
                Sprite("Bowl", -0.8f, 0.3f);
                Clips("Bowl", 2, "mixing");
                // Zero scale, so none of these layers can be pressed.
                Sprites("B_Water B_milk B_Vanilla B_flour B_cream B_egg B_egg1 B_baking", parent: "Bowl", hidden: true);
                Sounds("milk_S Particle_S Flour_S Egg_S salt_S Mixing Blender_S Click_S");
                Particles("Particle1 milk_P Vanilla_P Flour_P cream_P Baking_P sugar_P salt_P Particle_Star Particle_Star1 Particle_Star3 Particle_Star4 Bubble_particle");
                Button("Next_Btn", "Next_Btn", one, hidden: true);
                break;
            case "Scene2":
                SceneTwo two = Script<SceneTwo>("Scene_2");
                // Sprite leaves the tag "Untagged", so the tag is set on the returned object.
                Sprite("Bowl", -2, 0).tag = "Scene2_Item";
                Sprites("mixing", parent: "Bowl");
                Sprite("mold", OffX, OffY);
                Sprites("B_mixing", parent: "mold", hidden: true);
                Sprites("After_bake", parent: "mold", alpha: 0);
                Sprite("oven", OffX, OffY);
                Sprites("handle", parent: "oven");
                Sprites("indicator");
                Sprites("indicator1 indicator2", hidden: true);
                // The object's name and its action differ: pressing open_btn sends Oven_Open.
                Button("open_btn", "Oven_Open", two);
                Sounds("cream_S Click_S oven_open Timer_S welldone_S Particle_Sound");
                Particles("mixing_P Particle_Star Oven_particle Particle_Star3 Particle_Star4");
                Button("Next_Btn", "Next_Btn", two, hidden: true);
                break;
            case "Scene3":
                SceneThree three = Script<SceneThree>("Scene_3");
                Sprites("Water_Bottle milk_Bottle Vanilla cream_B plate salt sugar mixer", OffX, OffY, "Scene3_Item");
                Clips("Water_Bottle", 1, "pour");
                Clips("Vanilla", 1, "pour");
                Clips("cream_B", 1, "pour");
                Sprites("milk_Cap", parent: "milk_Bottle");
                Sprites("butter2 butter3", parent: "plate");
                Sprite("Bowl", -1.1f, -0.3f);
                Sprites("B_Water B_milk B_Vanilla B_cream B_fruit", parent: "Bowl", hidden: true);
                Sprites("final_layer");
                Clips("final_layer", 2, "F1", "F2", "F3", "F4");
                Sprites("cream", hidden: true);
                // A plain object with no sprite, so Look prints only its transform.
                new GameObject("Fruit");
                three.Panel = Sprite("Panel", 0, 0);
                // Range(1, 4) gives Fruit1 to Fruit4, kept out of the scene.
                three.M_Objts = Enumerable.Range(1, 4).Select(Prefab).ToArray();
                Sounds("milk_S Flour_S salt_S Blender_S Mixing_S welldone_S Particle_Sound Click_S");
                Particles("Particle1 milk_P Vanilla_P cream_P salt_P sugar_P Particle_Star Bubble_particle Particle_Star3 Particle_Star4");
                PauseMenu(three);
                Button("Next_Btn", "Next_Btn", three, hidden: true);
                break;
            case "Scene4":
                SceneFour four = Script<SceneFour>("Scene_4");
                Sprite("Spoon", OffX, OffY).tag = "Scene4_Item";
                Sprites("color", parent: "Spoon");
                Sprite("Bowl", OffX, OffY);
                Sprites("cream", parent: "Bowl");
                // Setting the color directly gives alpha 0, as the alpha argument of Sprites
                // would.
                Sprite("cake_color", 2, 0).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                Sprites("indicator", hidden: true);
                Sounds("Click_S Particle_Sound");
                Particles("Particle_Star Particle_Star3 Particle_Star4");
                Button("Next_Btn", "Next_Btn", four, hidden: true);
                break;
            case "Scene5":
                SceneFive five = Script<SceneFive>("Scene_5");
                Sprites("Cake Doll");
                five.Panel = Sprite("Panel", 0, 0);
                ChoiceScene(five);
                break;
            case "Scene6":
                SceneSix six = Script<SceneSix>("Scene_6");
                Sprites("Cake Doll Skirt");
                six.Panel = Sprite("Panel", 0, 0);
                ChoiceScene(six);
                break;
            case "Scene7":
                SceneSeven seven = Script<SceneSeven>("Scene_7");
                Sprites("Doll Skirt Bg");
                // EatScript parents each bite under Mask.
                new GameObject("Mask");
                Button("Text", "TapToEat", seven);
                // The four end buttons start at the off-screen point.
                Button("Eat_Btn", "EatAgain_Btn", seven, OffX, OffY);
                Button("Home_Btn", "Home_Btn", seven, OffX, OffY);
                Button("Replay_Btn", "Replay_Btn", seven, OffX, OffY);
                Button("RateUs_Btn", "RateUs_Btn", seven, OffX, OffY);
                Sounds("Click_S");
                break;
        }
    }

    static T Script<T>(string name) where T : MonoBehaviour
    {
        // The script's Start runs in the first Engine.Frame after the build, because AddComponent
        // queues it in Engine.starting.
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject Sprite(string name, float x, float y, string parent = null, bool hidden = false, float alpha = 1)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<tk2dSprite>().SetSprite(name);
        o.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
        // Find sees only active objects, so a missing or inactive parent gives null here and a
        // NullReferenceException.
        if (parent != null) o.transform.parent = GameObject.Find(parent).transform;
        // Set after parenting, so x and y are relative to the parent.
        o.transform.localPosition = new Vector3(x, y, 0);
        if (hidden) o.transform.localScale = new Vector3(0, 0, 0);
        return o;
    }

    static void Sprites(string names, float x = 0, float y = 0, string tag = "Untagged", string parent = null, bool hidden = false, float alpha = 1)
    {
        // Split on single spaces: a double space would make an object with an empty name.
        foreach (string name in names.Split(' ')) Sprite(name, x, y, parent, hidden, alpha).tag = tag;
    }

    /// <summary>A prefab is not in the scene: Find does not see it.</summary>
    static GameObject Prefab(int kind)
    {
        GameObject prefab = Sprite("Fruit" + kind, 0, 0);
        // Taken out of Engine.objects, so Find, Hit and Look miss it, while Instantiate can still
        // copy it.
        Engine.objects.Remove(prefab);
        return prefab;
    }

    static void Clips(string name, float length, params string[] clips)
    {
        // Each clip gets the same length in seconds.
        GameObject.Find(name).AddComponent<tk2dSpriteAnimator>().clips = clips.Select(c => new tk2dSpriteAnimationClip { name = c, length = length }).ToArray();
    }

    static GameObject Sound(string name)
    {
        GameObject o = new GameObject(name);
        // A new AudioSource is silent until Play.
        o.AddComponent<AudioSource>();
        return o;
    }

    static void Sounds(string names)
    {
        foreach (string name in names.Split(' ')) Sound(name);
    }

    static void Particles(string names)
    {
        foreach (string name in names.Split(' ')) new GameObject(name).AddComponent<ParticleSystem>();
    }

    /// <summary>A button's tap sends its action to the scene's script object.</summary>
    static tk2dButton Button(string name, string action, MonoBehaviour target, float x = 0, float y = 0, bool hidden = false)
    {
        // A button is a sprite too, so hidden buttons cannot be hit until scaled up.
        tk2dButton button = Sprite(name, x, y, hidden: hidden).AddComponent<tk2dButton>();
        button.targetObject = target.gameObject;
        // The action name, sent to the scene script's object, is what reaches the script.
        button.ActionUp = action;
        return button;
    }

    static void PauseMenu(MonoBehaviour script)
    {
        Button("Paused_Menu", "Paused_Fun", script);
        // Only the button component is disabled: Player.Hit checks activity and scale, not
        // enabled, so the object can still be hit.
        Button("P_Resume_X", "Resume_Fun", script).enabled = false;
        Sprites("P_Bg", hidden: true);
    }

    /// <summary>
    /// Scene5 and Scene6 share this pause menu, sounds, particle and hidden Next button.
    /// </summary>
    static void ChoiceScene(MonoBehaviour script)
    {
        PauseMenu(script);
        Sounds("Click_S Particle_Sound");
        Particles("Particle_Star");
        Button("Next_Btn", "Next_Btn", script, hidden: true);
    }
}
