/*
 * Tests for the main menu and Scene1, where the items are poured into the bowl in SceneOneOrder
 * and then mixed with either the mixer or the spoon. They also cover moving between scenes through
 * Next, the loading screen and Escape. Each test starts a scene, drives it through the player, and
 * checks draggability, positions, scales, sounds and the loaded level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartAndMixTests : GameTest
{
    [Fact]
    public void MainMenuPlaysMusicAndItsPlayButtonOpensSceneOne()
    {
        Start("MainMenu");
        player.Wait(0.1f);
        Assert.True(Sounding("BgSound"));
        player.Click("Play_Btn");
        // At 0.4 s after Play the menu is still there; by 1 s, level 2 (Scene1) has loaded.
        player.Wait(0.4f);
        Assert.NotNull(Find("Main_Menu"));
        player.Wait(0.6f);
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotNull(Find("Scene_1"));
    }

    [Fact]
    public void SceneOneHandsTheDragOnInPourOrderThenBringsTheMixerAndSpoon()
    {
        Start("Scene1");
        // At 4.2 s the first item is draggable and carries a tween.
        player.Wait(4.2f);
        Assert.NotNull(Find("Water_Bottle").GetComponent<iTween>());
        for (int i = 0; i < SceneOneOrder.Length; i++)
        {
            // Only the item whose turn it is may be draggable. For example, at i = 0 all eleven
            // items must filter down to Water_Bottle alone.
            Assert.Equal(new[] { SceneOneOrder[i] }, SceneOneOrder.Skip(i).Where(Draggable));
            Pour(-0.8f, 0.3f, SceneOneOrder[i]);
        }
        Assert.Equal(1, Scale("B_Water"));
        Assert.Equal(1, Scale("B_baking"));
        // After the pours, butter2 ends up as a child of Bowl.
        Assert.Equal("Bowl", Find("butter2").transform.parent.name);
        player.Wait(1);
        Assert.True(Draggable("mixer") && Draggable("Spoon"));
        AssertAt("Spoon", 1.25f, 1.78f);
    }

    [Fact]
    public void AnItemDroppedOutsideTheBowlGoesBackAndShakesWhileOneNotYetDueStaysPut()
    {
        Start("Scene1");
        player.Wait(4.2f);
        Vector3 home = Pos("Water_Bottle");
        // Dropped at (-4, 2), outside the bowl, the bottle returns to its exact start, keeps its
        // capped sprite and gets a tween.
        player.Drag("Water_Bottle", -4, 2);
        Assert.Equal(home, Pos("Water_Bottle"));
        Assert.Equal("water-bottle-with-cap", Sprite("Water_Bottle").spriteName);
        Assert.NotNull(Find("Water_Bottle").GetComponent<iTween>());

        // milk_Bottle's turn has not come, so dropped on the bowl it stays put and B_milk stays at
        // scale 0.
        Vector3 milk = Pos("milk_Bottle");
        player.Drag("milk_Bottle", -0.8f, 0.3f);
        player.Wait(3);
        Assert.Equal(milk, Pos("milk_Bottle"));
        Assert.Equal(0, Scale("B_milk"));
    }

    [Fact]
    public void TheBowlTakesAnItemOnlyInsideItsOpenEdges()
    {
        Start("Scene1");
        player.Wait(4.2f);
        // Coming up into the bowl from below at x 0.43 is refused and the item stays draggable; at
        // x 0.42 it is taken, so the open edge lies between these two values.
        player.Press("Water_Bottle");
        player.Move(-2.557f, -3);
        player.Move(0.43f, -3);
        player.Move(0.43f, 0.3f);
        player.Release();
        Assert.True(Draggable("Water_Bottle"));
        player.Press("Water_Bottle");
        player.Move(-2.557f, -3);
        player.Move(0.42f, -3);
        player.Move(0.42f, 0.3f);
        player.Release();
        Assert.False(Draggable("Water_Bottle"));
    }

    [Fact]
    public void TheMixerMixesWhileInTheBowlPausesOutsideAndFliesOffWhenDone()
    {
        Start("Scene1");
        Pour(-0.8f, 0.3f, SceneOneOrder);
        player.Wait(1);
        tk2dSpriteAnimator bowl = Find("Bowl").GetComponent<tk2dSpriteAnimator>();
        // Bringing the mixer onto the bowl removes the spoon, starts the bowl animation and the
        // blender sound, and begins fading B_Water.
        player.Press("mixer");
        player.Move(-0.8f, 0.3f);
        Assert.Null(Find("Spoon"));
        Assert.True(bowl.Playing && Sounding("Blender_S"));
        Assert.True(Sprite("B_Water").color.a < 1);
        player.Wait(1);
        // Moving away pauses the bowl, and 2 s away does not finish the mix; coming back resumes
        // it.
        player.Move(3, 3);
        Assert.True(bowl.Paused);
        player.Wait(2);
        Assert.Equal(0, Scale("Next_Btn"));
        player.Move(-0.8f, 0.3f);
        Assert.False(bowl.Paused);
        player.Wait(1);
        // About 2 s over the bowl in all finishes the mix: the Next button shows, the stars play
        // and the mixer flies off to (2.845, 4.321).
        player.Release();
        player.Wait(0.5f);
        Assert.Equal(1, Scale("Next_Btn"));
        Assert.True(Sparkling("Particle_Star3"));
        Assert.False(Draggable("mixer"));
        AssertAt("mixer", 2.845f, 4.321f);
    }

    [Fact]
    public void TheSpoonMixesInsteadAndGoesWhenDone()
    {
        Start("Scene1");
        Pour(-0.8f, 0.3f, SceneOneOrder);
        player.Wait(1);
        player.Press("Spoon");
        player.Move(-0.8f, 0.3f);
        // Choosing the spoon removes the mixer, and 2.2 s of mixing is enough for the spoon to go.
        Assert.Null(Find("mixer"));
        Assert.True(Sounding("Mixing"));
        player.Wait(2.2f);
        Assert.Null(Find("Spoon"));
        Assert.Equal(1, Scale("Next_Btn"));
    }

    [Fact]
    public void SceneOneNextOpensSceneTwoThroughTheLoadingScreen()
    {
        Start("Scene1");
        // Calling Next directly sets LevelValue to 3, and within 1 s LoadingScreen and then Scene2
        // (level 3) load; the \r is removed before the two scene lines are compared.
        player.Call("Scene_1", "Next_Btn");
        Assert.Equal(3, GameManager.Instance.LevelValue);
        player.Wait(1);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Contains("scene LoadingScreen\nscene Scene2", output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void EscapeInSceneTwoGoesBackToSceneOne()
    {
        Start("Scene2");
        HoldEscape();
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotNull(Find("Scene_1"));
    }

    [Fact]
    public void TheMusicGoesOnAcrossSceneLoads()
    {
        Start("MainMenu");
        player.Click("Play_Btn");
        player.Wait(1);
        player.Call("Scene_1", "Next_Btn");
        player.Wait(1);
        Assert.Equal(3, Application.loadedLevel);
        // After the menu, Scene1 and Scene2 have loaded, the music is still playing.
        Assert.True(Sounding("BgSound"));
    }
}
