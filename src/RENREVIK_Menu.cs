/*
 * Draws the on-screen menu for four feed-analysis scenes with immediate-mode GUI: a collapsible
 * window that shows the current title and loads any of the scenes, an optional instructions
 * window, and a column of buttons on the right. The quiz, instructions document and title are
 * chosen by comparing Application.loadedLevelName with the scene names Wet_Content, content,
 * Calcium and Phosphorus_Content. The quiz button only raises the static Matter flag of the
 * scene's quiz class, which then does the display. Each window rectangle is written back from
 * GUI.Window every pass so its position persists.
 */
using UnityEngine;

public class RENREVIK_Menu : MonoBehaviour
{
	/// <summary>
	/// Must define the styles up, down, txt and ziti, which are looked up by name below.
	/// </summary>
	public GUISkin MenuSkin;
    private string one;
    private string two;
    private string three;
    private string four;
    private string title;                         //用于时刻显示场景名
    private string Button_name;                   //用于动态改变按钮名
    private bool Window_Switch;                   //用于打开和收回菜单窗口
    private bool OnScreen;                          //用于切换全屏和窗口的判断语句
    string txt;
    private Vector2 Scrollposition = Vector2.zero;  //用于ScrollView滚条的动态
    private Rect WindowRect = new Rect(0,0,200,100);    //用于界面菜单显示栏
    private Rect Windowtxt = new Rect(702, 40, 200, 100);    //用于操作说明显示栏
    private bool Handle;                          //用于打开和收回操作说明窗口
	void Start ()
	{
        Handle = false;
        OnScreen = false;          
	    Window_Switch = false; 
        // Shown by txtWindow while Handle is on; each instruction ends with a newline.
        txt = "1.按住鼠标右键旋转视角" + "\n" + "2.鼠标滚轮缩放" + "\n" + "3.按住鼠标滚轮平移视角" + "\n";
        Button_name = "down";                   //让菜单隐藏时，按钮为下按状态
        //程序名
        one = "饲料的水分含量的测定";
        two = "灰分含量的测定";
        three = "饲料中粗蛋白质含量的测定";
        four = "饲料中磷含量的测定";


	    // The title comes from the loaded scene's name. Any other scene leaves title unset.
	    if (Application.loadedLevelName == "Wet_Content")
	    {
	        title = one;
	    }
	    if (Application.loadedLevelName == "content")
	    {
	        title = two;
	    }
	    if (Application.loadedLevelName == "Calcium")
	    {
	        title = three;
	    }
	    if (Application.loadedLevelName == "Phosphorus_Content")
	    {
	        title = four;
	    }
	}
	
	void Update ()
	{
        
	}
    void OnGUI()  
    {
		GUI.skin = MenuSkin;
		if (Handle)
        {			
			// Window ids must be unique within one OnGUI pass. The menu uses 200 and 201, and
			// RENREVIK_OnGUI uses 1 to 3. The "txt" style must exist in MenuSkin.
			Windowtxt = GUI.Window(201,Windowtxt ,txtWindow,string.Empty,"txt");
		}
        //菜单栏开
        WindowRect = GUI.Window(200,WindowRect,MenuWindow,string.Empty);

        // Buttons sit at x 910 with width 110, ending at 1020, inside a 1024-wide layout. Both
        // Wet_Content and content set the flag on RENREVIK_Choice_Question. The other two scenes
        // use their own quiz classes.
        if (GUI.Button(new Rect(910, 0, 110, 32), ("选择题")))
        {
            if (Application.loadedLevelName == "Wet_Content")
            {
                RENREVIK_Choice_Question.Matter = true;
            }
            if (Application.loadedLevelName == "content")
            {
                RENREVIK_Choice_Question.Matter = true;
            }
            if (Application.loadedLevelName == "Calcium")
            {
                RENREVIK_Choice_Calcium.Matter = true;
            }
            if (Application.loadedLevelName == "Phosphorus_Content")
            {
                RENREVIK_Phosphorus_Content_Calcium.Matter = true;
            }
			
        }
        if (GUI.Button(new Rect(910, 40, 110, 32), ("操作说明")))
        {
			Handle = !Handle;
        }
		// Opens the current scene's instructions document by a relative path under Data and
		// reapplies the matching title; any other scene name does nothing here.
		if (GUI.Button(new Rect(910, 80, 110, 32), ("操作提示")))  
		{
            if (Application.loadedLevelName == "Wet_Content")
            {   
				Application.OpenURL("Data\\水分.docx"); 
                title = one;
            }
            if (Application.loadedLevelName == "content")
            {  
				Application.OpenURL("Data\\灰分.docx"); 
                title = two;
            }
            if (Application.loadedLevelName == "Calcium")
            {
                Application.OpenURL("Data\\粗蛋白.docx"); 
                title = three;
            }
            if (Application.loadedLevelName == "Phosphorus_Content")
            {   
                Application.OpenURL("Data\\磷.docx"); 
                title = four;
            }
		}
        //全屏和窗口的
        if (GUI.Button(new Rect(910, 120, 110, 32), OnScreen ? ("切换窗口") : ("切换全屏")))
        {   
            OnScreen = !OnScreen;
            Screen.fullScreen = !Screen.fullScreen;
        }
        if (GUI.Button(new Rect(910, 160, 110, 32), ("关闭软件")))
        {
            // Application.Quit has no effect when running inside the Unity editor.
            Application.Quit();
        }
    }
    void MenuWindow(int WindowID)
    {

        GUI.Label(new Rect(0, 0, 200, 30),  title);    //软件名显示   

        //菜单打开和收回的按钮
        if (GUI.Button(new Rect(165, 0, 33, 29), string.Empty ,Button_name))
        {
            if (!Window_Switch)
            {
                Button_name = "up";
                Window_Switch = true;
                Scrollposition = Vector2.zero;
            }

            else
            {
                Button_name = "down";
                Window_Switch = false; Scrollposition = Vector2.zero;
            }
        }//End 菜单打开和收回的按钮
        
        
        //菜单按钮
        if (Window_Switch)
        {
            // The 70-high view shows a 136-high content area, so the list scrolls by up to 66; the
            // four 31-high buttons at y 0, 31, 62 and 93 end at 124.
            Scrollposition = GUI.BeginScrollView(new Rect(0, 28, 198, 70), Scrollposition, new Rect(0, 0, 60, 136));
            if (GUI.Button(new Rect(3, 0, 186, 31), one,"button"))                      
            {
                // These scene names must match the ones tested in Start and OnGUI, or the title,
                // quiz and document lookups fail to match.
                Application.LoadLevel("Wet_Content");
                title = one;               
            }
            if (GUI.Button(new Rect(3, 31, 186, 31), two , "button"))        
            {
                Application.LoadLevel("content");
                title = two;         
            }          
            if (GUI.Button(new Rect(3, 62, 186, 31), three, "button"))            
            {
                Application.LoadLevel("Calcium");
                title = three;                    
            }
            if (GUI.Button(new Rect(3, 93, 186, 31), four, "button")) 
            {
                Application.LoadLevel("Phosphorus_Content");
                title = four;              
            }
            GUI.EndScrollView();         
        } 
        //End 菜单按钮    
    }
	void txtWindow(int WindowID)
    { 
		// Draws the instruction text with the ziti style, which must exist in MenuSkin.
		GUI.Label(new Rect(5, 0, 5, 90), txt , "ziti");
	}
}
