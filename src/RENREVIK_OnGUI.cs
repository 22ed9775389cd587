/*
 * Draws three IMGUI windows with ids 1 to 3 using OnGUISkin and writes each returned rectangle
 * back so the window positions persist.
 */
using UnityEngine;
public class RENREVIK_OnGUI : MonoBehaviour
{
    public GUISkin OnGUISkin;
    /// <summary>
    /// At y 691 with height 77 the bar ends at 768 and spans the full 1024 width.
    /// </summary>
    Rect WindowRect = new Rect(0, 691, 1024, 77);           //用于底部
    Rect WindowRect1 = new Rect(50, 50, 50, 50);            //用于右侧仪器
    Rect WindowRect2 = new Rect(50, 50, 50, 50);            //用于右侧试剂
    void Start()
    {

    }

    void Update()
    {

    }

    void OnGUI()
    {
        GUI.skin = OnGUISkin;
        WindowRect = GUI.Window(1, WindowRect, OperationWindow, string.Empty);//操作
        WindowRect1 = GUI.Window(2, WindowRect1, InstrumentWindow, string.Empty);  //仪器
        WindowRect2 = GUI.Window(3, WindowRect2, SolutionWindow, string.Empty);   //试剂
    }

    void OperationWindow(int WindowID)
    {    
           GUI.Label(new Rect(0, 0, 100, 100), ("aaaaaaaaaaaaaaa"));
    }

    void InstrumentWindow(int WindowID)
    {

    }

    void SolutionWindow(int WindowID)
    {

    }
}
