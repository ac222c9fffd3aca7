/*
 * Tests for Scenes 4 to 7: colouring the cake with the dipped spoon, choosing a doll and a skirt,
 * taking bites, and the end buttons, along with Escape in Scenes 4 and 5 and one run through the
 * whole game. The choices made in earlier scenes are set straight on GameManager.Instance right
 * after Start, so that each scene shows the matching sprites. The last test builds one script of
 * player commands, runs it line by line, and then checks the captured console output for the order
 * of the scenes and for the sprites that the look commands report.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DecorateAndEatTests : GameTest
{
    [Fact]
    public void SceneFourColoursTheCakeOnlyFromTheDippedSpoon()
    {
        Start("Scene4");
        // Kind 3 is set before any wait, so the sprites checked below are expected to be c3,
        // spoon3 and cake3.
        GameManager.Instance.i_isObj = 3;
        player.Wait(1.6f);
        // At 1.6 s the spoon is in place but the indicator is hidden; by 2.5 s the cream shows c3
        // and the indicator is at full size.
        AssertAt("Spoon", -0.256f, 1.6404f);
        Assert.Equal(0, Scale("indicator"));
        player.Wait(0.9f);
        Assert.Equal("c3", Sprite("cream").spriteName);
        Assert.Equal(1, Scale("indicator"));
        Vector3 home = Pos("Spoon");
        player.Press("Spoon");
        // Stirring over the cake before the spoon is dipped leaves cake_color fully transparent.
        player.Move(2, 0);
        player.Wait(0.5f);
        Assert.Equal(0, Sprite("cake_color").color.a);
        // Moving to x -3 dips the spoon. On release it returns home and takes the kind-3 sprites,
        // and the cream's y scale falls to 0.8.
        player.Move(-3, 0);
        player.Release();
        Assert.Equal(home, Pos("Spoon"));
        Assert.Equal("spoon3", Sprite("color").spriteName);
        Assert.Equal("cake3", Sprite("cake_color").spriteName);
        Assert.Equal(0.8f, Find("cream").transform.localScale.y);
        player.Press("Spoon");
        player.Move(2, 0);
        // After 4 s over the cake the colouring is about halfway: cake_color's alpha is between
        // 0.3 and 0.7 and the spoon's colour is fading.
        player.Wait(4);
        Assert.InRange(Sprite("cake_color").color.a, 0.3f, 0.7f);
        Assert.True(Sprite("color").color.a < 1);
        // Five seconds later the spoon has gone, and the finish sound, the stars and the Next
        // button show.
        player.Wait(5);
        Assert.Null(Find("Spoon"));
        Assert.True(Sounding("Particle_Sound") && Sparkling("Particle_Star3"));
        Assert.Equal(1, Scale("Next_Btn"));
    }

    [Fact]
    public void SceneFiveShowsTheChosenDollAndItsPauseMenuHidesThePanel()
    {
        Start("Scene5");
        GameManager.Instance.i_isObj = 2;
        GameObject panel = Find("Panel");
        player.Wait(0.1f);
        Assert.Equal("cake2", Sprite("Cake").spriteName);
        // Doll_Change 3 shows d3 and the finish effects at once, with no wait.
        player.Call("Scene_5", "Doll_Change", 3);
        Assert.Equal("d3", Sprite("Doll").spriteName);
        Assert.True(Sounding("Particle_Sound") && Sparkling("Particle_Star"));
        Assert.Equal(1, Scale("Next_Btn"));
        player.Click("Paused_Menu");
        Assert.False(panel.activeInHierarchy);
        player.Click("P_Resume_X");
        Assert.True(panel.activeInHierarchy);
    }

    [Fact]
    public void SceneSixShowsTheChosenSkirtAndEmptiesTheCake()
    {
        Start("Scene6");
        GameManager.Instance.i_Doll = 2;
        GameManager.Instance.i_isObj = 1;
        GameObject panel = Find("Panel");
        player.Wait(0.1f);
        Assert.Equal("d2", Sprite("Doll").spriteName);
        Assert.Equal("cake1", Sprite("Cake").spriteName);
        player.Call("Scene_6", "Skirt_Change", 4);
        Assert.Equal("c4", Sprite("Skirt").spriteName);
        // Choosing a skirt also changes the cake sprite to Empty_Obj.
        Assert.Equal("Empty_Obj", Sprite("Cake").spriteName);
        Assert.Equal(1, Scale("Next_Btn"));
        player.Click("Paused_Menu");
        Assert.False(panel.activeInHierarchy);
        player.Click("P_Resume_X");
        Assert.True(panel.activeInHierarchy);
    }

    /// <summary>
    /// A press and release on Bg counts as one bite once the Text hint has been tapped.
    /// </summary>
    void Bite()
    {
        player.Press("Bg");
        player.Release();
    }

    [Fact]
    public void SceneSevenBitesOnlyOnceTappedAndEightBitesBringTheEndButtons()
    {
        Start("Scene7");
        GameManager.Instance.i_Doll = 2;
        GameManager.Instance.i_Skirt = 3;
        Transform mask = Find("Mask").transform;
        player.Wait(0.1f);
        Assert.Equal("d2", Sprite("Doll").spriteName);
        Assert.Equal("c3", Sprite("Skirt").spriteName);
        // A bite before the hint is tapped leaves Mask with no child.
        Bite();
        Assert.Equal(0, mask.childCount);
        player.Click("Text");
        player.Wait(0.6f);
        Assert.Null(Find("Text"));
        // Seven bites bring EatCount to 7, and the first bite mark sits at Bg's position.
        for (int i = 0; i < 7; i++) Bite();
        Assert.Equal(7, GameManager.Instance.EatCount);
        Assert.Equal(Pos("Bg"), mask.GetChild(0).position);
        player.Wait(2);
        // Home_Btn waits off screen at y 8 until the eighth bite.
        Assert.Equal(8, Pos("Home_Btn").y);
        // The eighth bite brings Home and RateUs in within 2 s, and Eat 2 s after that.
        Bite();
        player.Wait(2);
        AssertAt("Home_Btn", 3.18f, 2.0116f);
        AssertAt("RateUs_Btn", -3.18f, 0.9452f);
        player.Wait(2);
        AssertAt("Eat_Btn", -3.18f, 2.0116f);
        // A single tween on Home_Btn shows that its tweens do not pile up.
        Assert.Single(Find("Home_Btn").GetComponents<iTween>());
        // Eat clears the bite marks so that eating starts over.
        player.Click("Eat_Btn");
        player.Wait(0.6f);
        Assert.Equal(0, mask.childCount);
    }

    [Fact]
    public void SceneSevenEndButtonsRateGoHomeAndReplay()
    {
        Start("Scene7");
        player.Click("RateUs_Btn");
        player.Wait(0.6f);
        // Start has pointed the console at output, so the rate button's open line can be read from
        // there.
        Assert.Contains("open https://", output.ToString());
        player.Click("Home_Btn");
        player.Wait(0.6f);
        Assert.Equal(0, Application.loadedLevel);
        // Scene7 is started again so that Replay runs from a fresh scene; it leads to level 2,
        // which is Scene1.
        Start("Scene7");
        player.Click("Replay_Btn");
        player.Wait(0.6f);
        Assert.Equal(2, Application.loadedLevel);
    }

    /// <summary>
    /// Escape steps back one level: from Scene4 to level 4 (Scene3), and from Scene5 to level 5
    /// (Scene4).
    /// </summary>
    [Fact]
    public void EscapeGoesBackOneStepInScenesFourAndFive()
    {
        Start("Scene4");
        HoldEscape();
        Assert.Equal(4, Application.loadedLevel);
        Start("Scene5");
        HoldEscape();
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void TheWholeGameRunsFromTheMenuThroughEveryStepAndHome()
    {
        Start("MainMenu");
        // Each pour becomes a drag line followed by a 5 s wait; toppings is five Creat_Objs calls
        // for kind 2.
        string pours1 = string.Join("\n", SceneOneOrder.Select(item => "drag " + item + " -0.8 0.3\nwait 5"));
        string pours3 = string.Join("\n", SceneThreeOrder.Select(item => "drag " + item + " -1.1 -0.3\nwait 5"));
        string toppings = string.Concat(Enumerable.Repeat("call Scene_3 Creat_Objs 2\n", 5));
        // Each line of this string is one player command. The toppings are placed just before
        // plate, the fifth Scene3 item, because the panel opens after the first four pours.
        string script = $@"click Play_Btn
wait 5
{pours1}
wait 1
press Spoon
move -0.8 0.3
wait 2.5
release
click Next_Btn
wait 1
drag Bowl 2 1
wait 6
click open_btn
wait 1
drag mold 2 1
wait 6.5
click open_btn
wait 1
drag mold -2 -1
wait 1.5
click Next_Btn
wait 5
{pours3.Replace("drag plate", toppings + "drag plate")}
wait 1
press mixer
move -1.1 -0.3
wait 2.5
release
click Next_Btn
wait 3.5
look cream
press Spoon
move -3 0
move 2 0
wait 9
release
click Next_Btn
wait 1
look Cake
call Scene_5 Doll_Change 3
click Next_Btn
wait 1
call Scene_6 Skirt_Change 4
click Next_Btn
wait 1
look Doll Skirt
click Text
wait 1
{string.Concat(Enumerable.Repeat("press Bg\nrelease\n", 8))}
wait 2
click Home_Btn
wait 1";
        foreach (string line in script.Split('\n')) player.Run(line);
        // The trailing \r is removed because console lines may end in \r\n.
        string[] seen = output.ToString().Split('\n').Select(line => line.TrimEnd('\r')).ToArray();
        // LoadingScreen is left out because it appears between scene loads.
        string[] scenes = seen.Where(line => line.StartsWith("scene ") && line != "scene LoadingScreen").ToArray();
        Assert.Equal(new[] { "MainMenu", "Scene1", "Scene2", "Scene3", "Scene4", "Scene5", "Scene6", "Scene7", "MainMenu" }.Select(s => "scene " + s), scenes);
        // The look lines must show the choices made along the way: c2 and cake2 from the kind-2
        // toppings, d3 from Doll_Change 3 and c4 from Skirt_Change 4.
        Assert.Contains(seen, line => line.StartsWith("cream ") && line.Contains(" sprite c2 "));
        Assert.Contains(seen, line => line.StartsWith("Cake ") && line.Contains(" sprite cake2 "));
        Assert.Contains(seen, line => line.StartsWith("Doll ") && line.Contains(" sprite d3 "));
        Assert.Contains(seen, line => line.StartsWith("Skirt ") && line.Contains(" sprite c4 "));
        Assert.Equal(0, Application.loadedLevel);
        // Exactly one BgSound remains after the menu loads again, and it still plays, so the music
        // object is not duplicated.
        Assert.Single(Engine.objects, o => o.name == "BgSound");
        Assert.True(Sounding("BgSound"));
    }
}
