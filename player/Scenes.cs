/*
 * Builds a level's scene into the engine once Engine.Load has emptied it, through the
 * Engine.BuildLevel hook that the Player points here. Each level starts as one object named Main
 * Camera with a Camera, because Camera.main looks for that name. The level's scripts are then
 * added to that object as components, and Engine.Frame runs their messages in the order they were
 * added. Lab levels add the shared scripts through Lab after their own. Texture fields get 32 by
 * 32 blanks named after the field, and the GUI records show them by that name.
 */
using System;
using UnityEngine;

/// <summary>
/// The scene table: what each level's scene holds, as the engine's scene files would. The camera
/// carries the level's scripts; the inspector fields get blank placeholders.
/// </summary>
public static class Scenes
{
    public const string First = "Loading";

    public static void Build(string level)
    {
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        switch (level)
        {
            case First:
                RENREVIK_Plan plan = camera.AddComponent<RENREVIK_Plan>();
                plan.tupian = Blank("tupian");
                plan.Background = Blank("Background");
                break;
            case "KaoSiTi":
                camera.AddComponent<RENREVIK_Menu>();
                break;
            case "Wet_Content":
                camera.AddComponent<RENREVIK_Operation>();
                Lab<RENREVIK_Choice_Question>(camera);
                break;
            case "content":
                camera.AddComponent<RENREVIK_Content>();
                camera.AddComponent<RENREVIK_The_Mouse>().mouseTexture = Blank("mouseTexture");
                Lab<RENREVIK_Choice_Question>(camera);
                break;
            case "Calcium":
                RENREVIK_Calcium calcium = camera.AddComponent<RENREVIK_Calcium>();
                // shui is made inactive at once, so GameObject.Find("shui") gives null while it
                // stays inactive, rather than a new placeholder, because an object of that name
                // exists.
                calcium.shui = new GameObject("shui");
                calcium.shui.SetActive(false);
                for (int i = 0; i < calcium.moxing.Length; i++)
                    calcium.moxing[i] = new GameObject("moxing" + (i + 1));
                Lab<RENREVIK_Choice_Calcium>(camera);
                GameObject flask = new GameObject("flask");
                flask.AddComponent<MeshFilter>().mesh = new Mesh();
                flask.AddComponent<MeshMorpher>().states = new[] { new Mesh(), new Mesh(), new Mesh() };
                flask.AddComponent<RENREVIK_Shake>();
                break;
            case "Phosphorus_Content":
                camera.AddComponent<RENREVIK_Phosphorus_Content>().mov = new MovieTexture { name = "mov" };
                Lab<RENREVIK_Phosphorus_Content_Calcium>(camera);
                break;
            default:
                // An unknown name leaves only the camera, which carries no scripts, so each frame
                // sends no messages.
                Console.WriteLine("level " + level + " is not in the player's table: an empty scene");
                break;
        }
    }

    /// <summary>The scripts that every lab scene carries beside its own: the menu, the quiz, its window and the panels.</summary>
    private static void Lab<TQuiz>(GameObject camera) where TQuiz : Component, new()
    {
        camera.AddComponent<RENREVIK_Menu>();
        camera.AddComponent<TQuiz>();
        camera.AddComponent<Form_Question>();
        camera.AddComponent<RENREVIK_OnGUI>();
    }

    private static Texture2D Blank(string name)
    {
        return new Texture2D(32, 32) { name = name };
    }
}
