/*
 * Drives the KaoSiTi menu and the labs' side buttons with gui presses and wheel input, checking
 * what Engine.Drawn records and what reaches the console. The first test opens the scene list,
 * scrolls the phosphorus entry into view, loads that scene and checks its title label. The second
 * test points the working directory at the folder holding Data so the help button's document can
 * be opened and searched. A finally block then restores the directory and Console.Out. The test
 * ends with the instructions window, the full-screen toggle and the quit press.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

public class MenuTest
{
    [Fact]
    public void TheListOpensScrollsAndLoadsTheSceneWhoseTitleThenShows()
    {
        Player player = new Player("KaoSiTi");
        player.Run("wait 0.1");
        player.Run("gui 181 14");
        Assert.Contains("    button (3,28,186,31) 饲料的水分含量的测定 [button]", Engine.Drawn);
        Assert.DoesNotContain(Engine.Drawn, line => line.Contains("饲料中磷含量的测定"));
        // A wheel step of 100 at (100,60) brings the phosphorus entry to y 55, so the press at y
        // 70 falls inside its 31 px tall button, which spans 55 to 86.
        player.Run("wheel 100 60 100");
        Assert.Contains("    button (3,55,186,31) 饲料中磷含量的测定 [button]", Engine.Drawn);
        player.Run("gui 100 70");
        Assert.Equal("Phosphorus_Content", Application.loadedLevelName);
        player.Run("wait 0.1");
        Assert.Contains("  label (0,0,200,30) 饲料中磷含量的测定", Engine.Drawn);
    }

    [Fact]
    public void HintDocumentsInstructionsFullScreenAndQuit()
    {
        string root = AppContext.BaseDirectory;
        // Walks up from the test binaries one parent per pass until it reaches a folder that
        // contains Data.
        while (!Directory.Exists(Path.Combine(root, "Data")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        string folder = Directory.GetCurrentDirectory();
        TextWriter console = Console.Out;
        try
        {
            Directory.SetCurrentDirectory(root);
            foreach ((string level, string document, string title) in new[] {
                ("Wet_Content", "水分", "饲料的水分含量的测定"), ("content", "灰分", "灰分含量的测定"),
                ("Calcium", "粗蛋白", "饲料中粗蛋白质含量的测定"), ("Phosphorus_Content", "磷", "饲料中磷含量的测定") })
            {
                Player scene = new Player(level);
                scene.Run("wait 0.1");
                StringWriter output = new StringWriter();
                // Output is captured only around the help press, so the assertion sees just what
                // that press wrote.
                Console.SetOut(output);
                scene.Run("gui 965 96");
                Console.SetOut(console);
                // The expected line pairs the backslash path handed to OpenURL with a note that
                // the forward-slash path exists. The .docx is then opened as a zip so its body
                // text can be searched for the scene's title.
                Assert.Contains("OpenURL Data\\" + document + ".docx: Data/" + document + ".docx is there", output.ToString());
                using ZipArchive docx = ZipFile.OpenRead("Data/" + document + ".docx");
                Assert.Contains(title, new StreamReader(docx.GetEntry("word/document.xml").Open()).ReadToEnd());
            }
        }
        finally
        {
            Console.SetOut(console);
            Directory.SetCurrentDirectory(folder);
        }

        Player player = new Player("Wet_Content");
        // The press at (965,56) opens instructions window 201, and a second press at the same
        // point shuts it.
        player.Run("gui 965 56");
        Assert.Contains("window 201 (702,40,200,100) ", Engine.Drawn);
        player.Run("gui 965 56");
        Assert.DoesNotContain("window 201 (702,40,200,100) ", Engine.Drawn);

        bool fullScreen = Screen.fullScreen;
        // The press at (965,136) flips Screen.fullScreen and swaps its button label; a second
        // press restores both.
        player.Run("gui 965 136");
        Assert.Equal(!fullScreen, Screen.fullScreen);
        Assert.Contains("button (910,120,110,32) 切换窗口", Engine.Drawn);
        player.Run("gui 965 136");
        Assert.Equal(fullScreen, Screen.fullScreen);
        Assert.Contains("button (910,120,110,32) 切换全屏", Engine.Drawn);

        // The quit press is expected to make Run return false.
        Assert.False(player.Run("gui 965 176"));
    }
}
