using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts a level's scene and runs the engine's frames between the commands that it reads, one a line.
/// </summary>
public class Player
{
    /// <summary>Where a click on a scene object puts the cursor: a screen point that no GUI control of the scripts covers.</summary>
    private const float FreeX = 600, FreeY = 600;

    public Player(string level)
    {
        Engine.BuildLevel = Scenes.Build;
        Engine.Start(level);
    }

    public static void Main(string[] args)
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Player player = new Player(args.Length > 0 ? args[0] : Scenes.First);
        string line;
        while ((line = Console.ReadLine()) != null && player.Run(line))
        {
        }
    }

    /// <summary>Runs one command; false once the player ends.</summary>
    public bool Run(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.Length == 0 ? string.Empty : words[0])
        {
            case "":
                break;
            case "click":
                Engine.UnderCursor = GameObject.Find(line.Trim().Substring("click".Length).Trim());
                Press(FreeX, FreeY);
                Engine.UnderCursor = null;
                break;
            case "gui":
                Press(Number(words[1]), Number(words[2]));
                break;
            case "wheel":
                Engine.Wheel(Number(words[1]), Number(words[2]), Number(words[3]));
                Engine.Frame();
                break;
            case "wait":
                for (int frames = (int)Math.Round(Number(words[1]) * 60); frames > 0 && !Engine.HasQuit; frames--)
                    Engine.Frame();
                break;
            case "screen":
                Console.WriteLine("level " + Application.loadedLevelName + ":");
                foreach (string drawn in Engine.Drawn)
                    Console.WriteLine("  " + drawn);
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("unknown command: " + line.Trim() + " (click NAME, gui X Y, wheel X Y DY, wait SECONDS, screen, quit)");
                break;
        }
        return !Engine.HasQuit;
    }

    /// <summary>The left button pressed for one frame at a screen point and released the next.</summary>
    private static void Press(float x, float y)
    {
        Engine.Mouse(x, y, true);
        Engine.Frame();
        Engine.Mouse(x, y, false);
        if (!Engine.HasQuit)
            Engine.Frame();
    }

    private static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}
