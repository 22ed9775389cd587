/*
 * Shows a single multiple-choice window drawn with immediate-mode GUI and reports which option was
 * clicked. Callers pass a question and option strings to the static ShowWindow, then poll OnButton
 * for a 1-based choice. All state is static, so only one question is live at a time. Update drives
 * a fade on WindowColor.a through the Ani_ShowHideWindow timer. ShowWindow starts it fading in, a
 * click calls HideWindow to restart it fading out, and the end of the fade-out clears IsShow.
 */
using UnityEngine;

public class Form_Question : MonoBehaviour {
	
	//--------窗口参数-------
	Rect WindowRect;
	public GUISkin WindowSkin;
	
	//--------公开参数-------
	public static bool IsShow;
	public static string ZQDA;         //玩家选择好的答案
	public static bool XSZQDA;         //是否显示正确答案
	
	//--------内部参数-------
	static string Question;            //问题
	static string[] XuanXiang = null;         //选项
	static int ButtonDownID;           //按下
	
	//---------WF初始化--------
	public Color WindowColor;
	static bool AniFX;
	/// <summary>
	/// Show and hide share this one timer, and AniFX picks the direction on each tick.
	/// </summary>
	static Timer Ani_ShowHideWindow = new Timer(30, -1);        //窗口淡入淡出动画;
	
	public static bool QD;             //确定按钮
	public static bool CW;             //错误
	//------------------------------------------------
	//                    初始化变量
	//------------------------------------------------
	void Start () {
		QD = false;
		XSZQDA = false;
		CW = false;
		ZQDA = "DADASDASDASDASDASDAS";
		WindowRect = new Rect (289 , 261 , 495 , 240);
		IsShow = false;
		Question = string.Empty;
		AniFX = true;
		WindowColor = Color.white;
	}
	void Update () {
		// Each tick moves alpha by 0.1. Fade-in stops once alpha reaches 2 and flips AniFX, so the
		// next OpenTimer fades out. Fade-out stops at 0, hides the window and resets AniFX. From
		// Start's alpha of 1, the first fade-in takes about 10 ticks, and a fade-out from 2 takes
		// about 20.
		if(Ani_ShowHideWindow.CheckTime()){
			if(AniFX){
				if(WindowColor.a <2){
					WindowColor.a += 0.1f;
				}else{
					Ani_ShowHideWindow.StopTimer();
					AniFX = false;
				}
			}else{
				if(WindowColor.a >0){
					WindowColor.a -= 0.1f;
				}else{
					Ani_ShowHideWindow.StopTimer();
					IsShow = false;
					AniFX = true;
				}
			}
		}
	}
	
	//-------------------------------------------------------
	//                 使窗口显示
	//-------------------------------------------------------
	public static void ShowWindow(string SQuestion , string[] SXuanXiang){
		Question = SQuestion;
		XuanXiang = SXuanXiang;
		
		Ani_ShowHideWindow.OpenTimer();
		IsShow = true;
	}
	
	//-------------------------------------------------------
	//                      隐藏提示
	//-------------------------------------------------------
	public static void HideWindow(){
		Ani_ShowHideWindow.OpenTimer();
	}
	
	//-------------------------------------------------------
	//                        鼠标监测
	//-------------------------------------------------------
	public static int OnButton(){
		return ButtonDownID;
	}
	//-------------------------------------------------------
	//                     绘制提示窗口
	//-------------------------------------------------------
	void OnGUI () {
		if(IsShow){
			GUI.skin = WindowSkin;
			GUI.backgroundColor = WindowColor;
			WindowRect = GUI.Window(60,WindowRect,DrawWindow,"");
		}
	}
	
	void DrawWindow(int windowID){
		bool XZ = false;
		GUI.Label(new Rect(145 , 40 , 345 , 70),Question);            //题目
		
		// With no options only the question is drawn, and ButtonDownID keeps its last value.
		if(XuanXiang == null){
			return;
		}
		// ButtonDownID is rewritten on every pass: the 1-based index of the clicked button, or 0.
		// XZ stops later buttons in the loop from clearing a click already recorded, and clicks
		// are ignored while a fade is running.
		for (int i = 0;i < XuanXiang.Length;i ++){
			if(GUI.Button(new Rect(140 , 90 + i * 32 , 340 , 30),XuanXiang[i])){
				if(!Ani_ShowHideWindow.IsOpenTimer){
					ButtonDownID = i+1;
					XZ = true;
					HideWindow();
				}
			}else{
				if(XZ != true){
					ButtonDownID = 0;
				}
			}
		}
	}
}
