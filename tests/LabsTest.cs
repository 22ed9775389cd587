/*
 * Plays each of the four lab scenes through a recorded walkthrough and checks the step counter and
 * the scene's state at the end. It then checks that out-of-step or blocked clicks leave the step
 * unchanged and that a held tool tracks the cursor. Walk builds a Player for a level and feeds it
 * every line of the matching walkthrough file. Later tests drive a Player directly with click,
 * wait and gui commands. Results are read from the static Flow fields of the lab scripts and from
 * objects found by name.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LabsTest
{
    /// <summary>Starts the level in the player and runs the clicks and waits of tests/walkthroughs/LEVEL.txt.</summary>
    private static Player Walk(string level)
    {
        Player player = new Player(level);
        // The walkthrough lives beside the test binaries, under walkthroughs/LEVEL.txt. Its lines
        // are passed to Run unchanged and in file order, so each line must be a command Run
        // accepts.
        foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "walkthroughs", level + ".txt")))
            player.Run(line);
        return player;
    }

    /// <summary>
    /// Reads only the renderer's enabled flag of the object found by name, so it reports
    /// visibility, not whether the object exists.
    /// </summary>
    private static bool Shown(string name) { return GameObject.Find(name).renderer.enabled; }

    [Fact]
    public void MoistureLabRunsFromStep1To48()
    {
        Walk("Wet_Content");
        // Flow holds the step reached, so 48 here means the walkthrough got through every step of
        // the moisture lab.
        Assert.Equal(48, RENREVIK_Operation.Flow);
        Assert.Equal(new Vector3(-3f, -7f, 0f), GameObject.Find("beaker_one").transform.position);
        // At the end rongQi001 must be both visible and clickable, while beizi1 and zhi002 must be
        // hidden.
        Assert.True(Shown("rongQi001") && Shown("rongQi036") && GameObject.Find("rongQi001").collider.enabled);
        Assert.False(Shown("beizi1") || Shown("zhi002"));
        Assert.True(GameObject.Find("Electronic_says").animation.IsPlaying("C2"));
    }

    [Fact]
    public void AshLabRunsFromStep1To61()
    {
        Walk("content");
        Assert.Equal(61, RENREVIK_Content.Flow);
        Assert.Equal(Quaternion.Euler(270f, 180f, 180f), GameObject.Find("rongQi004").transform.localRotation);
        // The checked colour sits on the material at index 1, not on the first material.
        Assert.Equal(new Color(0.36862746f, 0.25882354f, 0.105882354f), GameObject.Find("rongQi003").renderer.materials[1].color);
        Assert.False(Shown("rongQi037") || Shown("beizi1") || GameObject.Find("Point light").light.enabled);
        // At the end the custom cursor script is switched off and the system cursor is shown
        // again.
        Assert.False(Camera.main.GetComponent<RENREVIK_The_Mouse>().enabled);
        Assert.True(Screen.showCursor);
    }

    [Fact]
    public void ProteinLabRunsFromStep1To34AndShowsTheModels()
    {
        Walk("Calcium");
        Assert.Equal(34, RENREVIK_Calcium.Flow);
        for (int i = 1; i <= 8; i++)
            Assert.NotNull(GameObject.Find("moxing" + i));
        Assert.NotNull(GameObject.Find("shui"));
        Assert.True(RENREVIK_Shake.Switch);
        Assert.Equal(new Vector3(10.23f, -0.14f, -9.86f), GameObject.Find("Conical_flask").transform.position);
        Assert.Equal(new Vector3(0.01395f, 0.01395f, 0.06916f), GameObject.Find("Cylinder002").transform.localScale);
    }

    [Fact]
    public void PhosphorusLabRunsFromStepMinus2To39AndItsVideoPanelCloses()
    {
        Player player = Walk("Phosphorus_Content");
        Assert.Equal(39, RENREVIK_Phosphorus_Content.Flow);
        Assert.Equal(new Vector3(8.0872f, 5.06768f, 25.209f), GameObject.Find("bi se bei005").transform.localPosition);
        Assert.Equal(new Vector3(8.0877f, 5.06768f, 24.1522f), GameObject.Find("bi se bei004").transform.localPosition);
        // The short wait lets a frame draw the video panel. The press at (765,120) is the centre
        // of the close button drawn at (745,100,40,40): 745 + 20 and 100 + 20.
        player.Run("wait 0.1");
        Assert.Contains("texture (300,100,485,625) mov", Engine.Drawn);
        player.Run("gui 765 120");
        Assert.DoesNotContain("texture (300,100,485,625) mov", Engine.Drawn);
        Assert.DoesNotContain("button (745,100,40,40) 关闭", Engine.Drawn);
    }

    [Fact]
    public void ClicksOutOfStepOnACollidersOffOrDuringTheAwaitedAnimationChangeNothing()
    {
        Player player = new Player("Wet_Content");
        // Clicking rongQi001 first is out of order, so Flow stays 1. hongGanXiang024 is ignored
        // while FCollName has its collider off, and only moves Flow to 2 once TCollName turns it
        // back on.
        player.Run("click rongQi001");
        Assert.Equal(1, RENREVIK_Operation.Flow);
        RENREVIK_ModHide.FCollName("hongGanXiang024");
        player.Run("click hongGanXiang024");
        Assert.Equal(1, RENREVIK_Operation.Flow);
        RENREVIK_ModHide.TCollName("hongGanXiang024");
        player.Run("click hongGanXiang024");
        Assert.Equal(2, RENREVIK_Operation.Flow);

        player = new Player("Phosphorus_Content");
        // The click on rrr takes Flow from -2 to -1. A click on shi_guan_2 during the animation
        // that follows changes nothing, and the same click after a 2 s wait moves Flow to 0.
        player.Run("click rrr");
        player.Run("click shi_guan_2");
        Assert.Equal(-1, RENREVIK_Phosphorus_Content.Flow);
        player.Run("wait 2");
        player.Run("click shi_guan_2");
        Assert.Equal(0, RENREVIK_Phosphorus_Content.Flow);
    }

    [Fact]
    public void TheHeldToolFollowsTheCursor()
    {
        Player player = new Player("Wet_Content");
        player.Run("click hongGanXiang024");
        player.Run("click rongQi001");
        player.Run("gui 300 500");
        Camera camera = Camera.main;
        // The expected point comes from the camera rather than being written out. (302, 270) is 2
        // px right of the press at x 300, and on a 768 px tall screen it is 768 - 500 + 2 up from
        // the bottom.
        Assert.Equal(camera.ScreenToWorldPoint(new Vector3(302, 270, camera.nearClipPlane + 2)), GameObject.Find("beizi1").transform.position);
        Assert.True(Shown("beizi1"));
    }
}
