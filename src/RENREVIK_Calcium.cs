/*
 * Runs a step-by-step lab procedure where the static Flow counter holds the current step. On each
 * frame the mouse is held, a raycast from the cursor picks a collider, and Flow advances only when
 * that collider's name matches the step expected for the current Flow value; many steps also wait
 * until a named object's animation has stopped playing. Some steps advance without a click. Update
 * reacts to finished animations at Flow 4 and 5, and timers turn the anniu5 knob, start and stop
 * particles, and then set Flow to 17 or 19. While ToolName is non-empty, the named object follows
 * the cursor until a matching drop target is clicked.
 */
using UnityEngine;

public class RENREVIK_Calcium : MonoBehaviour {
	/// <summary>
	/// Names the object that follows the cursor. When it is empty, Update returns before the follow
	/// code runs.
	/// </summary>
	string ToolName;
	/// <summary>
	/// Holds the current step. Flow 25 moves straight to 27, and Flow 34 is the last value set
	/// here.
	/// </summary>
	public static int Flow;
	public GameObject shui; 
	/// <summary>
	/// Start hides these eight objects, and a click on rongQi039 at Flow 34 shows them again. Both
	/// loops index 0 to 7, so every slot must hold an object.
	/// </summary>
	public GameObject[] moxing = new GameObject[8];
	/// <summary>
	/// Sets the knob direction. False makes RotationX count up past 350, and true makes it count
	/// down below 270.
	/// </summary>
	bool Switch;
	/// <summary>
	/// Holds the X angle of anniu5 in degrees. It moves one degree per Pressure_regulating tick.
	/// </summary>
	float RotationX;
	/// <summary>
	/// Counts Particle_System ticks, starting at 1. The first tick makes it 2 and the second makes
	/// it 3, so the third tick stops the particles.
	/// </summary>
	int particle;
	/// <summary>
	/// Sets the tween target for kaiguanchanshu: true moves it toward 1 and false toward 0.
	/// </summary>
	bool kaiguan;
	bool Delay;
	/// <summary>
	/// Holds a blend factor from 0 to 1 that sets danBaiZhi013's Y rotation to 90 times its value.
	/// A value of 1 gives 90 degrees and 0 gives 0.
	/// </summary>
	float kaiguanchanshu;
	
	/// <summary>
	/// These are static timers, polled through CheckTime in Update. Defer is also read through
	/// IsOpenTimer in the Flow 28 to 31 steps.
	/// </summary>
	public static Timer Pressure_regulating = new Timer(5, -1);
	public static Timer Particle_System = new Timer (1000, 5);
	public static Timer Defer = new Timer (1000, 3);

		void Start () {
		// Covers Sphere1 through Sphere9, since i + 1 gives one-based names. If any of them is
		// missing, GameObject.Find returns null and the particleSystem access throws.
		for(int i = 0; i < 9; i++)
		GameObject.Find ("Sphere" + (i + 1)).particleSystem.Stop();

		Delay = false;

		for(int i = 0; i < 8; i++) 
		moxing[i].SetActive(false);

		kaiguan = true;
		kaiguanchanshu = 1;
		particle = 1;
		Switch = false;
		ToolName = string.Empty;
		Flow = 1;
		RotationX = 270;
		// Cube2 is passed to TCollName again at Flow 16, and Cylinder002 to TModName once Flow is
		// 24.
		RENREVIK_ModHide.FCollName(new string[]{"Cube2"});
		RENREVIK_ModHide.FModName(new string[]{"Cylinder002"});
	}

			void Update () {

		// With accTime 1, the value changes by Time.deltaTime each frame, so a full swing between
		// 0 and 1 takes about one second.
		TweenValue01(ref kaiguanchanshu, 1, kaiguan);
		GameObject.Find("danBaiZhi013").transform.localRotation = Quaternion.Euler(270,90*kaiguanchanshu,0);

		if(Defer.CheckTime()){

				}
		if(Particle_System.CheckTime ())
		{
			// The third tick stops all nine particle systems, moves Flow to 17 and stops this
			// timer.
			if(particle == 3)	
			{
				for(int i = 0; i < 9; i++)
				{
					GameObject.Find ("Sphere" + (i + 1)).particleSystem.Stop();
					Flow = 17; //这里会修改流程。反应开始了，粒子停止。准备冷却。
				}
				Particle_System.StopTimer();  
			}
			particle++;//Particle Control
		}

		// Each tick applies the current angle and then moves it by one degree. Going forward from
		// 270, the stop happens on the tick where RotationX is 351, which is 81 ticks later, and
		// the angle still increments once more afterwards.
		if(Pressure_regulating.CheckTime())
		{
			GameObject.Find ("anniu5").transform.localRotation = Quaternion.Euler(RotationX, 0, 90);
			if( Switch == false )
			{
				if(RotationX > 350)
				{
					Pressure_regulating.StopTimer();	
					for(int i = 0; i < 9; i++)
					{
						// This starts the particles together with Particle_System, whose third
						// tick ends the forward phase by setting Flow to 17.
						GameObject.Find ("Sphere" + (i + 1)).particleSystem.Play();
						Particle_System.OpenTimer();
					}
				}
				RotationX += 1;
			}
			if(Switch == true)
			{
				// The reverse run ends once RotationX drops below 270, and at that point Flow
				// becomes 19.
				if(RotationX < 270)
				{
					Pressure_regulating.StopTimer();
					Flow = 19;
				}
				RotationX -= 1;
			}
		}
		print (Flow);

		// GetMouseButton stays true on every frame the button is held. The branches are tested in
		// order, so a step that changes Flow can let a later branch match in the same or the next
		// frame. The IsPlaying checks on a clip that has just started keep those follow-on steps
		// waiting.
		if(Input.GetMouseButton(0))
		{
			RaycastHit R = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if(Physics.Raycast(ray, out R ))
			{	

				if(R.collider.name == "tianpingbashou" && Flow == 1)
				{
					Animation ("Electronic_says", "C1");
					Flow = 2;
				}
				// Picking up sets ToolName, so the object follows the cursor. The drop below
				// requires that same ToolName.
				if(R.collider.name == "zhi005" && Flow == 2)
				{
					ToolName = "Fzhi";
					RENREVIK_ModHide.FAMod(new string[]{"zhi005","zhi006"});//两张折叠支持纸提取（T），原来隐藏（F）。
					RENREVIK_ModHide.TModName(new string[]{"Fzhi"});//支持纸粉末提取（T），支持纸粉末隐藏（F）。
				}
				if(R.collider.name == "tianpingdibu" && Flow == 2 && ToolName == "Fzhi")
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"zhi005"});
					RENREVIK_ModHide.FModName(new string[]{"Fzhi"});
					// This places the object at a fixed world position, not one relative to the
					// drop target.
					GameObject.Find("Vegetable_parchment_1").transform.position = new Vector3(9.94f,-0.30f,12.21f);
					Flow = 3;
				}
				if(R.collider.name == "spoon" && Flow == 3)
				{
					ToolName = "saozi";
					RENREVIK_ModHide.FAMod(new string[]{"spoon"});
					RENREVIK_ModHide.TModName(new string[]{"saozi"});
				}
				if(R.collider.name == "zhi001" && Flow == 3 && ToolName == "saozi")
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"spoon"});
					RENREVIK_ModHide.FModName(new string[]{"saozi"});
					Animation ("spoon", "C1");
					Flow = 4;
				}

				// The handle is clicked twice: Flow 6 plays C2, and Flow 7 plays C1 only after C2
				// has finished.
				if(R.collider.name == "tianpingbashou" && Flow == 6)
				{
					Animation ("Electronic_says", "C2");
					Flow = 7;
				}
				if(R.collider.name == "tianpingbashou" && Flow == 7 && IsPlaying("Electronic_says") == false)
				{
					Animation ("Electronic_says", "C1");
					Flow = 8;
				}

				// This is the same pickup as at Flow 2, with Fyao added to the objects passed to
				// TModName.
				if(R.collider.name == "zhi005" || R.collider.name == "zhi006")
				{
					if(Flow == 8 && IsPlaying("Electronic_says") == false)
					{
						ToolName = "Fzhi";
						RENREVIK_ModHide.FAMod(new string[]{"zhi005","zhi006"});//两张折叠支持纸提取（T），原来隐藏（F）。
						RENREVIK_ModHide.TModName(new string[]{"Fzhi","Fyao"});//支持纸粉末提取（T），支持纸粉末隐藏（F），Fyao覆盖平皿上的粉末
					}
				}
				if(R.collider.name == "tray" && Flow == 8 && ToolName == "Fzhi")
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"zhi005","zhi006"});
					RENREVIK_ModHide.FModName(new string[]{"Fzhi","Fyao"});
					GameObject.Find("Vegetable_parchment_1").transform.position = new Vector3(0f,0.039f,0f);//平皿上的粉末
					Flow = 9;
				}

				if(R.collider.name == "tianpingbashou" && Flow == 9)
				{
					Animation ("Electronic_says", "C2");
					Flow = 10;
				}
				if(R.collider.name == "Sphere002" && Flow == 10 && IsPlaying("Electronic_says") == false)
				{
					Animation ("Digest_the_furnace", "C1");
					Flow = 11;
				}

				if(R.collider.name == "zhi005" || R.collider.name == "zhi006")
				{
					if(Flow == 11 && IsPlaying("Digest_the_furnace") == false )
					{
						Animation ("Vegetable_parchment_1", "C1");//粉末的灰化
						Flow = 12;
					}
				}

				if(R.collider.name == "test_tube1" && Flow == 12 && IsPlaying("Vegetable_parchment_1") == false)
				{
					Animation ("test_tube1", "C1");//添加浓硝酸
					Flow = 13;
				}

				if(R.collider.name == "zhi003" || R.collider.name == "zhi004")
				{
					if(Flow == 13 && IsPlaying("test_tube1") == false)
					{
						Animation ("Vegetable_parchment_2", "C1");//消煮
						Flow = 14;
					}
				}

				if(R.collider.name == "Sphere002" && Flow == 14 && IsPlaying("Vegetable_parchment_2") == false)
				{
					Animation ("Digest_the_furnace", "C2");
					Flow = 15;
				}

				if(R.collider.name == "anniu1" && Flow == 15)
				{
					GameObject.Find("anniu1").transform.localRotation = Quaternion.Euler(270, 90, 0);
					Flow = 16;
				}

				// Flow is not changed here. The knob timer and then the particle timer take it on
				// to 17.
				if(R.collider.name == "anniu5" && Flow == 16)
				{
					RENREVIK_ModHide.TCollName(new string[]{"Cube2"});
					Pressure_regulating.OpenTimer();
					Switch = false;//True逆时针转动。
				}

				if(R.collider.name == "anniu1" && Flow == 17)
				{
					GameObject.Find("anniu1").transform.localRotation = Quaternion.Euler(290, 270, 180);
					Flow = 18;
				}

				// This runs the knob backward, and the timer then sets Flow to 19.
				if(R.collider.name == "anniu5" && Flow == 18)
				{
					RENREVIK_ModHide.FCollName(new string[]{"Cube2"});
					Pressure_regulating.OpenTimer();
					Switch = true;//True逆时针转动。
				}
				if(R.collider.name == "test_tube2" && Flow == 19)
				{
					Animation ("test_tube2", "C1");
					Flow = 20;
				}
				if(R.collider.name == "rongQi032" && Flow == 20 && IsPlaying("test_tube2") == false)
				{
					Animation ("Mixed_indicator", "C1");
					Flow = 21;
				}
				if(R.collider.name == "rongQi007" && Flow == 21 && IsPlaying("Mixed_indicator") == false)
				{
					Animation ("Conical_flask", "C1");
					Flow = 22;
				}

				if(R.collider.name == "Sphere002" && Flow == 22 && IsPlaying("Conical_flask") == false)
				{
					Animation ("Digest_the_furnace", "C1");
					Flow = 23;
				}
				if(R.collider.name == "The_digestive_tube" && Flow == 23 && IsPlaying("Digest_the_furnace") == false)
				{
					Animation("The_digestive_tube", "C1");
					Flow = 24;
				}
				if(R.collider.name == "danBaiZhi013" && Flow == 24 && IsPlaying("The_digestive_tube") == false)
				{
					// With kaiguan false, the tween in Update brings danBaiZhi013's rotation from
					// 90 to 0 degrees over about a second.
					kaiguan = false;
					Flow = 25;
				}
				if(R.collider.name == "______034" && Flow == 25)
				{
					Animation ("table2","C1");
					Flow = 27;
				}
				if(R.collider.name == "danBaiZhi018" && Flow == 27 && IsPlaying("table2") == false)
				{
					// Dividing by 255 turns byte color channels into the 0 to 1 range that Color
					// expects.
					GameObject.Find("danBaiZhi018").renderer.material.color = new Color(13f/255,84f/255,3f/255);
					Flow = 28;
				}

				// Each step from Flow 28 to 30 calls Defer.OpenTimer, and the next step is taken
				// only while Defer.IsOpenTimer is false.
				if(R.collider.name == "danBaiZhi022" && Flow == 28 && Defer.IsOpenTimer == false)
				{
					Defer.OpenTimer();
					GameObject.Find("danBaiZhi022").transform.localRotation = Quaternion.Euler(7.48234f,90,-4.30552f);
					Flow = 29;
				}
				if(R.collider.name == "danBaiZhi022" && Flow == 29 && Defer.IsOpenTimer == false)
				{
					Defer.OpenTimer();
					GameObject.Find("danBaiZhi022").transform.localRotation = Quaternion.Euler(355,90,0);
					GameObject.Find ("Cylinder002").transform.localScale = new Vector3(0.01395f,0.01395f,0.02939f);
					Flow = 30;
				}
				if(R.collider.name == "danBaiZhi016" && Flow == 30 && Defer.IsOpenTimer == false)
				{
					Defer.OpenTimer();
					GameObject.Find("danBaiZhi016").transform.localRotation = Quaternion.Euler(6.9904f,90,-2.1504f);
					GameObject.Find ("Cylinder002").renderer.material.color = new Color(124f/255,99f/255,19f/255);
					Flow = 31;
				}
				if(R.collider.name == "danBaiZhi016" && Flow == 31 && Defer.IsOpenTimer == false)
				{
					GameObject.Find("danBaiZhi016").transform.localRotation = Quaternion.Euler(355,90,-1.7437f);
					GameObject.Find ("Cylinder002").transform.localScale = new Vector3(0.01395f,0.01395f,0.06916f);
					Flow = 32;
				}
				if(R.collider.name == "danBaiZhi018" && Flow ==32)
				{
					GameObject.Find("danBaiZhi018").renderer.material.color = new Color(5f/255,23f/255,0);
					// This starts the mesh shaking handled in RENREVIK_Shake.
					RENREVIK_Shake.Switch = true;
					Flow = 33;
				}
				if(R.collider.name == "rongQi007" && Flow == 33)
				{
					ToolName = "FrongQi007";
					RENREVIK_ModHide.FAMod(new string[]{"______036","rongQi007"});
					RENREVIK_ModHide.TModName(new string[]{"FrongQi007","F036"});
				}
				if(R.collider.name == "zuixingpingpengzhuang" && Flow == 33 && ToolName == "FrongQi007")
				{
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"______036","rongQi007"});//模型能碰，模型不能碰。
					RENREVIK_ModHide.FModName(new string[]{"FrongQi007","F036"});//模型不看见，模型看见
					GameObject.Find("Conical_flask").transform.position = new Vector3(10.23f,-0.14f,-9.86f);
					Flow = 34;
				}

				// This is the last step, and Flow stays at 34.
				if(R.collider.name == "rongQi039" && Flow == 34)
				{
					for(int i = 0; i < 8; i++) 
						moxing[i].SetActive(true);
				}
			}
		}

		// These steps need no click. When spoon's C1 ends at Flow 4, C2 and powder's C1 start, and
		// once spoon stops again at Flow 5 the objects are toggled and Flow becomes 6.
		if(IsPlaying("spoon") == false && Flow == 4)
		{
			Animation ("spoon", "C2");
			Animation ("powder", "C1");
			Flow = 5;
		}
		if(IsPlaying("spoon") == false && Flow == 5)
		{
			RENREVIK_ModHide.TAMod(new string[]{"zhi006"});
			RENREVIK_ModHide.FModName(new string[]{"zhi002"});
			Flow = 6;
		}

		// This reapplies the same position on every frame while Flow is 13 and test_tube1 is idle.
		if(IsPlaying("test_tube1") == false && Flow == 13)
		{
			GameObject.Find("test_tube1").transform.position = new Vector3(7.478f,5.637f,25.345f); 
		}

	//观察沉淀的过程
		if(IsPlaying("The_digestive_tube") == false && Flow == 24)
		{
			RENREVIK_ModHide.TModName(new string[]{"Cylinder002"});
		}
		// This runs every frame whatever the Flow value. While test_tube1's C1 time is inside this
		// window, the clip plays at 0.03 speed and shui is shown; outside the window the speed
		// goes back to 1.
		if(GameObject.Find("test_tube1").animation["C1"].time>=1.220557f && GameObject.Find("test_tube1").animation["C1"].time<=1.401948f)
		{
			shui.SetActive(true);
			GameObject.Find("test_tube1").animation["C1"].speed = 0.03f;
		}
		else GameObject.Find("test_tube1").animation["C1"].speed = 1;

		if(ToolName == string.Empty)
			return;
		// This uses the camera component on this object, so the script must sit on an object that
		// has one.
		Vector3 pos = camera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x+2, Input.mousePosition.y+2, camera.nearClipPlane+2));//跟随鼠标的实际位置动做（+2可以消除射线检测的影响）
		GameObject.Find(ToolName).transform.position = pos;
	}

	void FixedUpdate()
	{

	}

		/// <summary>
		/// GameObject.Find returns null for a missing name, and the animation access then throws.
		/// </summary>
		public static void Animation(string Name, string AnimationName)
	{
		GameObject.Find (Name).transform.animation.Play (AnimationName);
	}
	
	/// <summary>
	/// Returns true while any clip on the named object is playing.
	/// </summary>
	public static bool IsPlaying(string Name)
	{
		return GameObject.Find (Name).animation.isPlaying;
	}
	
	/// <summary>
	/// 变量渐变:切换函数
	/// </summary>
	/// <param name="val"> 引用的变量,可以改变原引用变量值</param>
	/// <param name="accTime">渐变时间</param>
	/// <param name="switchValue">切换的布尔值</param>
	protected void TweenValue01(ref float val, float accTime, bool switchValue)
	{
		// For example, with deltaTime 0.02 and accTime 1, the value changes by 0.02 per frame.
		// Clamp01 keeps it between 0 and 1 even on a long frame.
		if(switchValue){
			val += Time.deltaTime*1/accTime;
		}else{
			val -= Time.deltaTime*1/accTime;
		}
		val = Mathf.Clamp01(val);
	}
}
