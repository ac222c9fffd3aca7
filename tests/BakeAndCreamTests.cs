/*
 * Tests for Scene2, where the cake is baked, and Scene3, where cream and toppings go in. Each test
 * starts a scene, drives it through the player with drags, clicks, waits and direct method calls,
 * and then checks positions, scales, sprites, sounds and which objects are draggable. FillMould,
 * OpenOven and Bake are steps meant to run in that order, so that a test can reach the later oven
 * states. Scene3 tests pour the SceneThreeOrder items one at a time through Pour, and they reach
 * the toppings panel once the first four items are in.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BakeAndCreamTests : GameTest
{
    /// <summary>
    /// Waits until the bowl has gone, then 2 s more, which the first test shows is enough for the
    /// mould and oven to come in.
    /// </summary>
    void FillMould()
    {
        Start("Scene2");
        player.Drag("Bowl", 2, 1);
        WaitUntil(() => Find("Bowl") == null);
        player.Wait(2);
    }

    /// <summary>
    /// Reused after baking, when the same button's ActionUp has been rebound, so a second call
    /// takes the cake out.
    /// </summary>
    void OpenOven()
    {
        player.Click("open_btn");
        player.Wait(1);
    }

    /// <summary>
    /// The start and the end of the timer sound mark the bake; each WaitUntil fails the test after
    /// 10 s.
    /// </summary>
    void Bake()
    {
        player.Drag("mold", 2, 1);
        WaitUntil(() => Sounding("Timer_S"));
        WaitUntil(() => !Sounding("Timer_S"));
    }

    [Fact]
    public void TheBowlTippedIntoTheOvenZoneFillsTheMouldThenMouldAndOvenComeIn()
    {
        Start("Scene2");
        // A drop at (-4, -1) lies outside the oven zone, and the bowl is expected to sit at (-2,
        // 0, 0) afterwards.
        player.Drag("Bowl", -4, -1);
        Assert.Equal(new Vector3(-2, 0, 0), Pos("Bowl"));
        player.Drag("Bowl", 2, 1);
        // At 2.8 s the mixing object still exists; it is gone by the time the bowl disappears.
        player.Wait(2.8f);
        Assert.NotNull(Find("mixing"));
        WaitUntil(() => Find("Bowl") == null);
        Assert.Null(Find("mixing"));
        // Look reports an object that no longer exists as "no mixing here".
        Assert.Equal(new[] { "no mixing here" }, player.Look("mixing"));
        player.Wait(2);
        Assert.Equal(1, Scale("B_mixing"));
        AssertAt("mold", -2.22f, -0.772f);
        // Compared to three decimals, since the oven's tweened x need not be exact.
        Assert.Equal(2.1984f, Pos("oven").x, 3);
        Assert.NotNull(Find("open_btn").GetComponent<iTween>());
    }

    [Fact]
    public void TheOpenButtonOpensTheOvenAndIsReboundToTakeTheCakeOut()
    {
        FillMould();
        OpenOven();
        Assert.Equal("oven-zoom", Sprite("oven").spriteName);
        Assert.True(Draggable("mold"));
        Assert.Equal(0.8f, Scale("indicator1"));
        // After opening, the button names Open_oven1, so its next tap takes the cake out.
        Assert.Equal("Open_oven1", Find("open_btn").GetComponent<tk2dButton>().ActionUp);
    }

    [Fact]
    public void TheMouldBakesInTheOvenThenTheButtonPulsesAndIsEnabledAgain()
    {
        FillMould();
        OpenOven();
        player.Drag("mold", 2, 1);
        // Three seconds after the mould is dropped in, the bake is under way: the handle has
        // turned, the timer sounds, the button is disabled and both sprites are partway through a
        // fade.
        player.Wait(3);
        Assert.NotEqual(0, Find("handle").transform.rotationZ);
        Assert.True(Sounding("Timer_S"));
        Assert.False(Find("open_btn").GetComponent<tk2dButton>().enabled);
        Assert.InRange(Sprite("After_bake").color.a, 0.1f, 0.9f);
        Assert.InRange(Sprite("B_mixing").color.a, 0.1f, 0.9f);
        WaitUntil(() => Find("open_btn").GetComponent<tk2dButton>().enabled);
        // The handle angle is read once the button is enabled again, and it must be the same a
        // second later, so the handle has stopped.
        float handle = Find("handle").transform.rotationZ;
        player.Wait(1);
        Assert.Equal(handle, Find("handle").transform.rotationZ);
        Assert.False(Sounding("Timer_S"));
        Assert.True(Sprite("After_bake").color.a >= 1);
        Assert.NotNull(Find("open_btn").GetComponent<iTween>());
    }

    [Fact]
    public void TheBakedMouldTakenOutLandsAtHalfScaleAndNextOpensSceneThree()
    {
        FillMould();
        OpenOven();
        Bake();
        OpenOven();
        // The baked mould, dropped in the left zone, is at half scale straight away, with no wait.
        player.Drag("mold", -2, -1);
        Assert.Equal(0.5f, Scale("mold"));
        player.Wait(1.1f);
        Assert.True(Sounding("welldone_S") && Sparkling("Particle_Star3"));
        Assert.Equal(1, Scale("Next_Btn"));
        player.Click("Next_Btn");
        player.Wait(1);
        // Level indices run one above the scene numbers (Scene1 is 2 and Scene2 is 3), so level 4
        // is Scene3.
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void TheMouldGoesOnlyIntoTheOvenFirstAndOnlyToTheLeftZoneAfter()
    {
        FillMould();
        OpenOven();
        // Before baking, a drop in the left zone is refused: the mould stays draggable and CheckIn
        // stays false.
        player.Drag("mold", -2, -1);
        Assert.True(Draggable("mold"));
        Assert.False(GameManager.Instance.CheckIn);
        Bake();
        OpenOven();
        Vector3 inOven = Pos("mold");
        // After baking, a drop back toward the oven at (3, 1) leaves the mould where it was and
        // starts no second bake.
        player.Drag("mold", 3, 1);
        player.Wait(2);
        Assert.Equal(inOven, Pos("mold"));
        Assert.True(Draggable("mold"));
        Assert.False(Sounding("Timer_S"));
    }

    [Fact]
    public void SceneThreePoursSevenItemsHandingTheDragOn()
    {
        Start("Scene3");
        // At 3.9 s the first item is not yet draggable; by 4.2 s it is.
        player.Wait(3.9f);
        Assert.False(Draggable("Water_Bottle"));
        player.Wait(0.3f);
        for (int i = 0; i < SceneThreeOrder.Length; i++)
        {
            // Of the items not yet poured, only the one whose turn it has come may be draggable.
            // For example, at i = 2 the items from Vanilla to sugar must filter down to Vanilla
            // alone.
            Assert.Equal(new[] { SceneThreeOrder[i] }, SceneThreeOrder.Skip(i).Where(Draggable));
            Pour(-1.1f, -0.3f, SceneThreeOrder[i]);
        }
        Assert.Equal(1, Scale("B_Water"));
        Assert.Equal(1, Scale("B_cream"));
        Assert.Equal(7, Find("Scene_3").GetComponent<SceneThree>().count);
        Assert.False(Draggable("mixer"));
    }

    [Fact]
    public void TheToppingsPanelOpensAfterTheCreamAndFiveOfOneKindCloseIt()
    {
        Start("Scene3");
        GameObject panel = Find("Panel");
        // The panel opens after the first four pours, Water_Bottle through cream_B, and before
        // plate.
        Pour(-1.1f, -0.3f, SceneThreeOrder.Take(4).ToArray());
        player.Wait(0.1f);
        Assert.True(panel.activeInHierarchy && GameManager.Instance.PanelOn);
        // Two toppings of kind 2 give two children under Fruit; choosing kind 3 next replaces
        // them, leaving one Fruit3 and setting i_isObj to 3.
        player.Call("Scene_3", "Creat_Objs", 2);
        player.Call("Scene_3", "Creat_Objs", 2);
        player.Wait(0.1f);
        Assert.Equal(2, Find("Fruit").transform.childCount);
        player.Call("Scene_3", "Creat_Objs", 3);
        player.Wait(0.1f);
        Assert.Equal(3, GameManager.Instance.i_isObj);
        Assert.Equal(new[] { "Fruit3(Clone)" }, Enumerable.Range(0, Find("Fruit").transform.childCount).Select(i => Find("Fruit").transform.GetChild(i).name));
        // Four toppings of kind 3 keep the panel open, and the fifth closes it within 1.1 s.
        for (int i = 0; i < 3; i++) player.Call("Scene_3", "Creat_Objs", 3);
        player.Wait(0.1f);
        Assert.True(panel.activeInHierarchy);
        player.Call("Scene_3", "Creat_Objs", 3);
        player.Wait(1.1f);
        Assert.False(panel.activeInHierarchy);
        Vector3 landed = Find("Fruit").transform.GetChild(4).position;
        // Where the fifth topping lands is checked as a range, not as one point.
        Assert.InRange(landed.x, -1.48f, -0.52f);
        Assert.InRange(landed.y, -0.73f, -0.36f);
    }

    [Fact]
    public void TheMixerComesAfterSevenPoursAndFiveToppingsAndMixesInTheChosenKind()
    {
        Start("Scene3");
        // The order here is four pours, then five toppings of kind 4 while the panel is open, then
        // the last three pours.
        Pour(-1.1f, -0.3f, SceneThreeOrder.Take(4).ToArray());
        for (int i = 0; i < 5; i++) player.Call("Scene_3", "Creat_Objs", 4);
        Pour(-1.1f, -0.3f, SceneThreeOrder.Skip(4).ToArray());
        player.Wait(1);
        // Holding the mixer over the bowl shows B_fruit as f-m4 for the chosen kind 4, clears the
        // toppings and plays clip F4 on final_layer.
        player.Press("mixer");
        player.Move(-1.1f, -0.3f);
        Assert.Equal("f-m4", Sprite("B_fruit").spriteName);
        Assert.Equal(1, Scale("B_fruit"));
        Assert.Equal(0, Find("Fruit").transform.childCount);
        tk2dSpriteAnimator final = Find("final_layer").GetComponent<tk2dSpriteAnimator>();
        Assert.True(final.Playing);
        Assert.Equal("F4", final.CurrentClip.name);
        player.Wait(2.2f);
        Assert.Null(Find("mixer"));
        Assert.True(Sounding("welldone_S"));
        Assert.Equal(1, Scale("Next_Btn"));
        player.Release();
        player.Click("Next_Btn");
        player.Wait(1);
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void PauseHidesThePanelAndResumeShowsItOnlyOnceItHasOpened()
    {
        Start("Scene3");
        GameObject panel = Find("Panel");
        tk2dButton pause = Find("Paused_Menu").GetComponent<tk2dButton>(), resume = Find("P_Resume_X").GetComponent<tk2dButton>();
        // Resume is tapped before any pause; the checks that follow show that pause and resume
        // still work after it.
        player.Click("P_Resume_X");
        player.Click("Paused_Menu");
        player.Wait(1.1f);
        Assert.Equal(1, Scale("P_Bg"));
        Assert.True(!pause.enabled && resume.enabled);
        player.Click("P_Resume_X");
        player.Wait(1.1f);
        Assert.Equal(0, Scale("P_Bg"));
        Assert.True(pause.enabled && !resume.enabled);
        Assert.False(panel.activeInHierarchy);

        // Once the panel has opened, pause hides it and resume brings it back.
        Pour(-1.1f, -0.3f, SceneThreeOrder.Take(4).ToArray());
        player.Wait(0.1f);
        player.Click("Paused_Menu");
        Assert.False(panel.activeInHierarchy);
        player.Click("P_Resume_X");
        Assert.True(panel.activeInHierarchy);

        // After Scene3 is reloaded the panel has not opened yet, so resume must leave it hidden;
        // the panel is reached through SceneThree.Panel.
        Application.LoadLevel("Scene3");
        player.Wait(0.1f);
        player.Click("Paused_Menu");
        player.Click("P_Resume_X");
        Assert.False(Find("Scene_3").GetComponent<SceneThree>().Panel.activeInHierarchy);
    }

    [Fact]
    public void FillSpoonShowsTheCream()
    {
        Start("Scene3");
        player.Call("Scene_3", "Fill_Spoon");
        Assert.Equal(1, Scale("cream"));
    }
}
