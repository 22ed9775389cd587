/*
 * Drives a click-through lab procedure. While the left button is held, each frame raycasts from
 * the main camera and compares the hit collider's name and the static Flow step against a long
 * chain of checks; a step fires only when both match. Steps play legacy animation clips C1 or C2,
 * move beaker_one to fixed positions, or set ToolName so the end of Update makes that object
 * follow the cursor. Two static timers move rongQi002 along a three-leg path. Later steps wait
 * until those timers stop or until a clip has finished.
 */
using UnityEngine;

/// <summary>
/// Flow and both timers are static, so every instance shares them and they keep their values across
/// scene loads. Start resets Flow and Control but leaves the timers' running state unchanged.
/// OpenTime and StopTime use a 5 ms period and loop count -1, which Timer.CheckTime never counts
/// down to 1. Once opened, they fire on each frame until their run calls StopTimer.
/// </summary>
public class RENREVIK_Operation : MonoBehaviour {

	//盒子开启计时器
	public static Timer OpenTime = new Timer (5, -1);
	//盒子停止计时器
	public static Timer StopTime = new Timer (5, -1);
	//放缩工具名字
	private string ToolName;
	//第几步流程
	public static int Flow;
	/// <summary>
	/// Name of the collider hit by the latest ray; it is only read inside the hit branch of the
	/// same frame.
	/// </summary>
	private string gamename;
	//盒子轨迹
	private float litx;
	private float lity;
	private float litz;
	//盒子开启轨迹
	private int Control;

	// Use this for initialization
	void Start () 
	{	
		// Control selects the leg of the rongQi002 path: 1 moves y, 2 moves x, 3 moves y on the
		// other side, and 0 means the closing run has finished.
		Control = 1;
		Flow = 1;
		ToolName = string.Empty;
		// Caches the starting local position of rongQi002; litz is never changed later, so the
		// path keeps a fixed local z.
		litx = GameObject.Find ("rongQi002").transform.localPosition.x;
		lity = GameObject.Find ("rongQi002").transform.localPosition.y;
		litz = GameObject.Find ("rongQi002").transform.localPosition.z;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Opening run. The position is written before the step, so each frame shows the value
		// computed on the previous frame. Leg 1 tests y against 6.01 before adding 0.05, so y
		// still takes one more step in the switching frame. Because the ifs are sequential, that
		// frame also runs leg 2 once. Leg 2 lowers x to 2.06 the same way. Leg 3 lowers y until it
		// is at most 4.048 and stops the timer, leaving Control at 3.
		if(OpenTime.CheckTime ())
		{
			GameObject.Find ("rongQi002").transform.localPosition = new Vector3 (litx,lity,litz);
			if(Control==1)
			{
				if(lity>=6.01f)
					Control = 2;
				lity = lity + 0.05f;
			}
			if(Control==2)
			{
				if(litx<=2.06f)
					Control = 3;
				litx = litx - 0.05f;
			}
			if(Control==3)
			{
				lity = lity - 0.05f;
				if(lity<=4.048f)
				{
					OpenTime.StopTimer();
					
				}
			}
		}
		// Closing run, the opening legs in reverse starting from Control 3, the value the opening
		// run leaves. y rises to 6.00999, x rises to 6.46, then y falls to 5.202. At that point
		// Control becomes 0 and the timer stops.
		if(StopTime.CheckTime ())
		{
			GameObject.Find ("rongQi002").transform.localPosition = new Vector3 (litx,lity,litz);
			if(Control==3)
			{
				lity = lity + 0.05f;
				if(lity>=6.00999f)
				{Control=2;}
			}
			if(Control==2)
			{
				litx = litx + 0.05f;
				if(litx>=6.46f)
					Control = 1;
			}
			if(Control==1)
			{
				lity = lity - 0.05f;
				if(lity<=5.202f)
				{
					Control = 0;
					StopTime.StopTimer();
				}
			}
		}
		// GetMouseButton is true on every frame the button is held, so these checks run repeatedly
		// during one press. Where two steps in a row use the same object, an IsPlaying test on the
		// clip just started keeps one press from running both.
		if(Input.GetMouseButton(0))
		{
			RaycastHit hit = new RaycastHit();
			Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray,out hit))
			{
				gamename = hit.collider.name;
				//开关烤箱操作
				if(gamename =="hongGanXiang024" && Flow == 1)
				{
					// C1 and C2 are legacy Animation clips. The procedure alternates them on
					// Drying_oven, Cooling_the_beaker and Electronic_says.
					GameObject.Find ("Drying_oven").transform.animation.Play("C1");
					Flow = 2;
				}
				//选择烤箱内的水杯
				if((gamename == "rongQi001"||gamename =="rongQi002"))
				{
					if(Flow == 2)
					{
						// Pick-up. A non-empty ToolName makes the end of Update move that object
						// to the cursor each frame. The RENREVIK_ModHide calls here are mirrored
						// by FModName/TAMod on the same names at the put-down step.
						ToolName = "beizi1";
						RENREVIK_ModHide.TModName(new string[] {"beizi1","beizi2"});
						RENREVIK_ModHide.FAMod(new string[] {"rongQi001","rongQi002"});
						Flow = 3;
					}
				}
				//将水杯放进烤箱中
				if(gamename == "hongGanXiang012" || gamename == "hongGanXiang008")
				{
					if(ToolName == "beizi1" && Flow == 3)
					{
						ToolName = string.Empty;
						RENREVIK_ModHide.FModName (new string[] {"beizi1","beizi2"});
						RENREVIK_ModHide.TAMod (new string[] {"rongQi001","rongQi002"});
						// beaker_one goes to fixed world positions tied to each place: this one
						// for the oven, (-3,-7,0) for zuozi, (0.84,-6.47,-3.06) for ganZaoQi001
						// and (7.444,-7.22,14.51) for tianping_Collider.
						GameObject.Find ("beaker_one").transform.position = new Vector3(22.1f,-4.27f,8.22f);
						Flow = 4;
					}
					
				}
				//关闭烤箱
				if(gamename =="hongGanXiang024" && Flow ==4)
				{
					GameObject.Find ("Drying_oven").transform.animation.Play("C2");
					Flow = 5;
				}
				// hongganxiang_Set only advances Flow; it triggers nothing else here.
				if(gamename == "hongganxiang_Set" && Flow == 5)
				{
					Flow = 6;
				}
				if(gamename =="hongGanXiang024" && Flow == 6)
				{
					GameObject.Find ("Drying_oven").transform.animation.Play("C1");
					Flow =7;
				}
				//选择烤箱内的水杯
				if(gamename == "rongQi001"||gamename =="rongQi002")
				{
					if(Flow == 7)
					{
						ToolName = "beizi1";
						RENREVIK_ModHide.TModName(new string[] {"beizi1","beizi2"});
						RENREVIK_ModHide.FAMod(new string[] {"rongQi001","rongQi002"});
						Flow = 8;
					}
				}
				//放在左托盘里
				if(gamename == "zuozi" && ToolName == "beizi1" && Flow == 8)
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.FModName (new string[] {"beizi1","beizi2"});
					RENREVIK_ModHide.TAMod (new string[] {"rongQi001","rongQi002"});
					GameObject.Find ("beaker_one").transform.position = new Vector3(-3f,-7f,0f);
					Flow = 9;
				}
				if(gamename =="hongGanXiang024" && Flow == 9)
				{
					GameObject.Find ("Drying_oven").transform.animation.Play("C2");
					Flow = 10;
				}
				//选择冷却杯
				if(gamename =="ganZaoQi002" && Flow == 10)
				{
					GameObject.Find("Cooling_the_beaker").transform.animation.Play ("C1");
					Flow = 11;
				}
				if(gamename == "rongQi001"||gamename =="rongQi002")
				{
					// From Flow 11 on, pick-up leaves Flow unchanged and only the put-down
					// advances it, so the cup can be clicked again before it is placed; at Flow 2
					// and 7 the pick-up itself advances Flow.
					if(Flow == 11)
					{
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod (new string[] {"rongQi001","rongQi002"});
						RENREVIK_ModHide.TModName(new string[] {"beizi1","beizi2"});
					}
				}
				//将冷却杯放置于托盘中
				if(gamename == "ganZaoQi001" && ToolName == "beizi1" && Flow == 11)
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[] {"rongQi001","rongQi002"});
					RENREVIK_ModHide.FModName (new string[] {"beizi1","beizi2"});
					GameObject.Find ("beaker_one").transform.position = new Vector3(0.84f,-6.47f,-3.06f);
					Flow = 12;
				}
				if(gamename == "ganZaoQi002" && Flow == 12)
				{
					GameObject.Find("Cooling_the_beaker").transform.animation.Play ("C2");
					Flow = 13;
				}
				// Same object as the step above: since C2 was just started, IsPlaying keeps that
				// press from also starting C1, so this needs a click after C2 ends.
				if(gamename == "ganZaoQi002" && Flow ==13 && ! GameObject.Find("Cooling_the_beaker").transform.animation.IsPlaying("C2") )
				{
					GameObject.Find ("Cooling_the_beaker").transform.animation.Play("C1");
					Flow = 14;
				}
				if(gamename == "rongQi001"||gamename =="rongQi002")
				{
					if(Flow == 14)
					{
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod(new string[] {"rongQi001","rongQi002"});
						RENREVIK_ModHide.TModName (new string[] {"beizi1","beizi2"});
					}
				}
				if(gamename == "zuozi" && ToolName == "beizi1" && Flow == 14)
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[] {"rongQi001","rongQi002"});
					RENREVIK_ModHide.FModName (new string[] {"beizi1","beizi2"});
					GameObject.Find ("beaker_one").transform.position = new Vector3(-3f,-7f,0f);
					Flow = 15;
				}
				if(gamename == "ganZaoQi002" && Flow ==15)
				{
					GameObject.Find ("Cooling_the_beaker").transform.animation.Play("C2");
					Flow = 16;
				}
				if(gamename =="tianpinglamen" && Flow == 16)
				{
					GameObject.Find ("Electronic_says").transform.animation.Play("C1");
					Flow = 17;
				}
				
				if(gamename == "rongQi001"||gamename =="rongQi002")
				{
					if(Flow ==17)
					{
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod(new string[] {"rongQi001","rongQi002"});
						RENREVIK_ModHide.TModName (new string[] {"beizi1","beizi2"});
					}
				}
				
				if(gamename == "tianping_Collider" && ToolName == "beizi1" && Flow == 17)
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[] {"rongQi001","rongQi002"});
					RENREVIK_ModHide.FModName(new string[] {"beizi1","beizi2"});
					GameObject.Find ("beaker_one").transform.position = new Vector3(7.444f,-7.22f,14.51f);
					Flow = 18;
				}
				
				if(gamename =="tianpinglamen" && Flow == 18)
				{
					GameObject.Find ("Electronic_says").transform.animation.Play("C2");
					Flow = 19;
				}
				if(gamename =="tianpinglamen" && Flow == 19 && ! GameObject.Find ("Electronic_says").transform.animation.IsPlaying("C2"))
				{
					GameObject.Find ("Electronic_says").transform.animation.Play("C1");
					Flow = 20;
				}
				//开关盒子操作开始
				if(gamename =="rongQi002" && Flow == 20)
				{
					// Starts the opening run of rongQi002; the Flow 21 spoon pick-up waits until
					// OpenTime has stopped itself at the end of leg 3.
					OpenTime.OpenTimer();
					Flow = 21;
					
				}
				if(gamename == "spoon" && !OpenTime.IsOpenTimer && Flow == 21)
				{
					// shaozi becomes the carried object, and zhi001 is the place it is put down.
					ToolName = "shaozi";
					RENREVIK_ModHide.TModName (new string[] {"shaozi"});
					RENREVIK_ModHide.FAMod(new string[] {"spoon"});
				}
				//取勺子的方法
				if(gamename == "zhi001" && ToolName == "shaozi" && Flow == 21)
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.FModName(new string[] {"shaozi"});
					RENREVIK_ModHide.TAMod (new string[] {"spoon"});
					// Flow 22 and 23 have no click step; the checks after the click branch advance
					// them once the spoon clips end.
					GameObject.Find("spoon").animation.Play("C1");
					Flow = 22;
				}

				


				// Flow 24 is set by those frame checks after the spoon's C2 clip ends; this click
				// starts the closing run.
				if(gamename =="rongQi002" && Flow == 24)
				{
					StopTime.OpenTimer();
					Flow = 25;
				}
				// Waits until StopTime has stopped itself, that is, the closing run has reached
				// Control 0.
				if(gamename == "tianpinglamen"&& ! StopTime.IsOpenTimer && Flow == 25)
				{
					GameObject.Find ("Electronic_says").transform.animation.Play("C2");
					Flow = 26;
				}
				if(Flow == 26 && gamename =="tianpinglamen" && ! GameObject.Find ("Electronic_says").transform.animation.IsPlaying("C2"))
				{
					GameObject.Find ("Electronic_says").transform.animation.Play("C1");
					Flow = 27;
				}
				if(gamename == "rongQi001" ||gamename == "rongQi002") 
				{
					// From Flow 27 on, pick-up also waits for the named clip to finish and calls
					// FModName on rongQi036, and the matching put-down calls TModName on it.
					if(! GameObject.Find ("Electronic_says").transform.animation.IsPlaying ("C1") && Flow ==27)
					{
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod (new string[] {"rongQi001","rongQi002"});
						RENREVIK_ModHide.FModName (new string[] {"rongQi036"});
						RENREVIK_ModHide.TModName (new string[] {"beizi1","beizi2"});
					}
				}
				//退烧杯操作
				if(gamename =="zuozi" && ToolName == "beizi1" && Flow == 27)
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[] {"rongQi001","rongQi002"});
					RENREVIK_ModHide.TModName(new string[] {"rongQi036"});
					RENREVIK_ModHide.FModName(new string[] {"beizi1","beizi2"});
					GameObject.Find ("beaker_one").transform.position = new Vector3(-3f,-7f,0f);
					Flow = 28;
				}
				//放入烤箱操作
				if(gamename =="tianpinglamen" && Flow == 28)
				{
					GameObject.Find ("Electronic_says").transform.animation.Play("C2");
					Flow = 29;
				}
				if(gamename == "hongGanXiang024" && ! GameObject.Find ("Electronic_says").transform.animation.IsPlaying("C2") && Flow == 29)
				{
					GameObject.Find ("Drying_oven").transform.animation.Play("C1");
					Flow = 30;
				}
				if(gamename =="rongQi001"||gamename == "rongQi002")
				{
					if(! GameObject.Find ("Drying_oven").transform.animation.IsPlaying ("C1") && Flow ==30)
					{
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod (new string[] {"rongQi001","rongQi002"});
						RENREVIK_ModHide.FModName (new string[] {"rongQi036"});
						RENREVIK_ModHide.TModName (new string[] {"beizi1","beizi2"});
					}
				}
				//退出水杯
				if(gamename == "hongGanXiang008"||gamename =="hongGanXiang012")
				{
					if(ToolName == "beizi1" && Flow == 30)
					{
						ToolName = string.Empty;
						RENREVIK_ModHide.TAMod(new string[] {"rongQi001","rongQi002"});
						RENREVIK_ModHide.TModName(new string[] {"rongQi036"});
						RENREVIK_ModHide.FModName(new string[] {"beizi1","beizi2"});
						GameObject.Find ("beaker_one").transform.position = new Vector3(22.1f,-4.27f,8.22f);
						Flow = 31;
					}
				}
				//电子测量
				if(gamename == "hongGanXiang024" && Flow == 31)
				{
					GameObject.Find("Drying_oven").transform.animation.Play("C2");
					Flow = 32;
				}
				//电子测量
				if(gamename == "hongganxiang_Set" && Flow == 32)
				{
					Flow = 33;
				}
				//电子测量复位
				if(gamename == "hongGanXiang024" && Flow == 33 && ! GameObject.Find("Drying_oven").transform.animation.IsPlaying("C2"))
				{
					GameObject.Find("Drying_oven").transform.animation.Play("C1");
					Flow = 34;
				}
				if(gamename =="rongQi001"||gamename == "rongQi002")
				{
					if(Flow == 34 && ! GameObject.Find ("Drying_oven").transform.animation.IsPlaying("C1"))
					{
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod (new string[] {"rongQi001","rongQi002"});
						RENREVIK_ModHide.FModName (new string[] {"rongQi036"});
						RENREVIK_ModHide.TModName (new string[] {"beizi1","beizi2"});
					}
				}
				if(gamename == "zuozi" && ToolName == "beizi1" && Flow == 34)
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[] {"rongQi001","rongQi002"});
					RENREVIK_ModHide.TModName(new string[] {"rongQi036"});
					RENREVIK_ModHide.FModName(new string[] {"beizi1","beizi2"});
					GameObject.Find ("beaker_one").transform.position = new Vector3(-3f,-7f,0f);
					Flow = 35;
				}
				if(gamename == "hongGanXiang024" && Flow == 35)
				{
					GameObject.Find("Drying_oven").transform.animation.Play("C2");
					Flow = 36;
				}
				if(gamename =="ganZaoQi002" && Flow == 36 && !GameObject.Find("Drying_oven").transform.animation.IsPlaying("C2"))
				{
					GameObject.Find("Cooling_the_beaker").transform.animation.Play("C1");
					Flow = 37;
				}
				if(gamename == "rongQi001"||gamename =="rongQi002")
				{
					if(Flow == 37 && ! GameObject.Find("Cooling_the_beaker").transform.animation.IsPlaying("C1"))
					{
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod (new string[] {"rongQi001","rongQi002"});
						RENREVIK_ModHide.FModName (new string[] {"rongQi036"});
						RENREVIK_ModHide.TModName (new string[] {"beizi1","beizi2"});
					}
				}
				if(gamename == "ganZaoQi001" && ToolName == "beizi1" && Flow == 37)
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[] {"rongQi001","rongQi002"});
					RENREVIK_ModHide.TModName(new string[] {"rongQi036"});
					RENREVIK_ModHide.FModName(new string[] {"beizi1","beizi2"});
					GameObject.Find ("beaker_one").transform.position = new Vector3(0.84f,-6.47f,-3.06f);
					Flow = 38;
				}
				if(gamename == "ganZaoQi002" && Flow ==38)
				{
					GameObject.Find ("Cooling_the_beaker").transform.animation.Play("C2");
					Flow = 39;
				}
				if(gamename == "ganZaoQi002" && Flow ==39 && ! GameObject.Find("Cooling_the_beaker").transform.animation .IsPlaying("C2"))
				{
					GameObject.Find ("Cooling_the_beaker").transform.animation.Play("C1");
					Flow = 40;
				}
				if(gamename == "rongQi001" || gamename =="rongQi002")
				{
					if(Flow == 40)
					{
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod(new string[] {"rongQi001","rongQi002"});
						RENREVIK_ModHide.FModName (new string[] {"rongQi036"});
						RENREVIK_ModHide.TModName (new string[] {"beizi1","beizi2"});
					}
				}
				if(gamename == "zuozi" && ToolName == "beizi1" && Flow == 40)
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[] {"rongQi001","rongQi002"});
					RENREVIK_ModHide.TModName(new string[] {"rongQi036"});
					RENREVIK_ModHide.FModName(new string[] {"beizi1","beizi2"});
					GameObject.Find ("beaker_one").transform.position = new Vector3(-3f,-7f,0f);
					Flow = 41;
				}
				if(gamename == "ganZaoQi002" && Flow == 41)
				{
					GameObject.Find ("Cooling_the_beaker").transform.animation.Play("C2");
					Flow = 42;
				}
				//电子称测量
				if(gamename == "tianpinglamen" && Flow == 42)
				{
					GameObject.Find("Electronic_says").transform.animation.Play("C1");
					Flow = 43;
				}
				if(gamename == "rongQi001" || gamename =="rongQi002")
				{
					if(Flow == 43 && !GameObject.Find("Electronic_says").transform.animation.IsPlaying("C1"))
					{
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod(new string[] {"rongQi001","rongQi002"});
						RENREVIK_ModHide.FModName (new string[] {"rongQi036"});
						RENREVIK_ModHide.TModName (new string[] {"beizi1","beizi2"});
					}
				}
				if(gamename == "tianping_Collider" && Flow == 43 && ToolName == "beizi1")
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[] {"rongQi001","rongQi002"});
					RENREVIK_ModHide.TModName(new string[] {"rongQi036"});
					RENREVIK_ModHide.FModName(new string[] {"beizi1","beizi2"});
					GameObject.Find ("beaker_one").transform.position = new Vector3(7.444f,-7.22f,14.51f);
					Flow = 44;
				}
				if(gamename == "tianpinglamen" && Flow == 44)
				{
					GameObject.Find ("Electronic_says").transform.animation.Play("C2");
					Flow = 45;
				}
				if(gamename == "tianpinglamen" && Flow == 45 && ! GameObject.Find ("Electronic_says").transform.animation.IsPlaying("C2"))
				{
					GameObject.Find ("Electronic_says").transform.animation.Play("C1");
					Flow = 46;
				}
				if(gamename == "rongQi001" || gamename =="rongQi002")
				{
					if(Flow == 46 && !GameObject.Find("Electronic_says").transform.animation.IsPlaying("C1"))
					{
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod(new string[] {"rongQi001","rongQi002"});
						RENREVIK_ModHide.FModName (new string[] {"rongQi036"});
						RENREVIK_ModHide.TModName (new string[] {"beizi1","beizi2"});
					}
				}
				if(gamename == "zuozi" && ToolName == "beizi1" && Flow == 46)
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[] {"rongQi001","rongQi002"});
					RENREVIK_ModHide.TModName(new string[] {"rongQi036"});
					RENREVIK_ModHide.FModName(new string[] {"beizi1","beizi2"});
					GameObject.Find ("beaker_one").transform.position = new Vector3(-3f,-7f,0f);
					Flow = 47;
				}
				if(gamename == "tianpinglamen" && Flow == 47)
				{
					GameObject.Find ("Electronic_says").transform.animation.Play("C2");
					// Flow 48 is the last value set; no check handles it, so later clicks change
					// nothing, and ToolName is already empty from the put-down before.
					Flow = 48;
				}
			}
		}
		// Runs every frame outside the click branch. In the frame Flow becomes 22, C1 has just
		// started, so this waits until it ends. It then starts spoon C2 and powder C1 together.
		if(! GameObject.Find("spoon").animation.IsPlaying("C1") && Flow == 22)
		{
			GameObject.Find("spoon").animation.Play("C2");
			GameObject.Find("powder").animation.Play("C1");
			Flow = 23;
		}
		// Waits for the spoon's C2 clip just started above, then makes the rongQi036/zhi002 calls
		// and sets Flow 24.
		if(! GameObject.Find ("spoon").animation.IsPlaying("C2")  && Flow == 23)
		{
			RENREVIK_ModHide.TModName(new string[] {"rongQi036"});
			RENREVIK_ModHide.FModName(new string[] {"zhi002"});
			Flow = 24;
		}
		// Nothing is carried, so the cursor-follow below is skipped.
		if(ToolName == string.Empty)
		{
			return;
		}
		// camera is the Camera on this same GameObject, not Camera.main used for the raycast. The
		// carried object is placed 2 pixels right of and above the pointer, at nearClipPlane + 2
		// units in front of that camera. GameObject.Find looks it up by ToolName each frame.
		Vector3 pos = camera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x + 2,Input.mousePosition.y + 2,camera.nearClipPlane + 2));
		GameObject.Find(ToolName).transform.position = pos;
	}
	
	public void OpenLid()
	{
	}

	void OnGUI()
	{
	}
}
