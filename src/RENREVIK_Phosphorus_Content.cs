/*
 * Drives a clicked-through lab procedure as a state machine on the static Flow, starting at -2.
 * While the left button is held, a ray from Camera.main picks a collider by name. Each matching
 * name-and-Flow check then plays a legacy Animation clip, moves objects or picks up a tool, and
 * sets the next Flow. Some steps advance without a click in the second half of Update, which
 * watches clip times and IsPlaying to pause one clip, play another and resume the first. ToolName
 * names the object carried under the cursor. WYL_Switch runs the plate rotation, shipin stops the
 * video, and NewFlow splits Flow 5 into sub-steps.
 */
using UnityEngine;

public class RENREVIK_Phosphorus_Content : MonoBehaviour {
	
	public GUISkin Phosphorus_Content_Skin; 
	string ToolName;        //正在操作的工具名称
	public static Timer WYL_Switch = new Timer(5 , -1);         //碟片开关的动画时间
	public static int Flow;
	/// <summary>
	/// Degrees about Z for wanYongLu002. It starts at 0 and is never reset, so it is left at about
	/// 34.4 after the rotation ends.
	/// </summary>
	float RotationZ;           //新建一个变量存储旋转角度
	public MovieTexture mov; 
	bool Switch_move;          //视频播放开关
	static Timer shipin = new Timer(1000 , 9);
	int VideoTime;
	/// <summary>
	/// NewFlow is 1 once the plate has finished turning and 2 after the plate is clicked back to 0;
	/// the Flow 5 steps check it.
	/// </summary>
	int NewFlow;
	// Use this for initialization
	void Start () {
		VideoTime = 0;
		NewFlow = 0;
		Switch_move = false;
		// The standard-solution bottles and cuvettes start hidden and are passed to SetGameObject
		// again with true at Flow 17 and Flow 22.
		RENREVIK_ModelYN.SetGameObject(false, new string[]{
			"ping zi2","ping zi3","ping zi4",
			"ping zi5","ping zi6"
		});
		RENREVIK_ModelYN.SetGameObject(false, new string[]{
			"bi se bei002","bi se bei003","bi se bei004",
			"bi se bei005","bi se bei006"
		});
		
		GameObject.Find("rongQi040").particleSystem.Stop();
		GameObject.Find("Point light").transform.light.enabled = false;
		ToolName = string.Empty;
		// The first step waits for a click on rrr.
		Flow = -2;
		// C2 runs at half speed until the Flow 21 step sets its speed to 1.
		GameObject.Find("rong_liang_ping_2").animation["C2"].speed = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		//------------------------------------------------------
		print(GameObject.Find("rong_liang_ping_2").animation["C2"].time);
		print(Flow);
		// Counts shipin ticks in VideoTime, which is never reset. The ninth tick stops the timer
		// and pauses mov.
		if(shipin.CheckTime()){
			VideoTime ++;
			if(VideoTime == 9){
				shipin.StopTimer();
				mov.Pause();
			}
		}
		
		//##########################################################
		//##############   碟片子所在的转盘动画
		//##########################################################
		if(WYL_Switch.CheckTime()){                //碟片转
			// Each tick applies RotationZ and then adds 0.8. The check first passes on the 43rd
			// tick, when RotationZ is about 33.6 (42 × 0.8), the first value at or above 33.24339.
			// That tick turns on the light, starts the particles and sets Flow 5 with NewFlow 1.
			GameObject.Find("wanYongLu002").transform.localRotation = Quaternion.Euler(0, 0, RotationZ);
			if(RotationZ >= 33.24339f){
				GameObject.Find("Point light").transform.light.enabled = true;
				GameObject.Find("rongQi040").particleSystem.Play();
				Flow = 5;
				NewFlow = 1;
				WYL_Switch.StopTimer();
			}
			RotationZ += 0.8f;
		}
		
		//			实例操作
		if(Input.GetMouseButton(0)){
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray,out hit)){
				// All checks run in order within one frame. A step that starts an animation makes
				// the next step's IsPlaying guard fail, which stops one click from advancing two
				// steps.
				if(hit.collider.name == "rrr" && Flow == -2){
					Animation("tong_feng_gui","C1");
					Flow = -1;
				}
				if(hit.collider.name == "shi_guan_2" && Flow == -1 && !IsPlaying("tong_feng_gui")){
					Animation("shi_guan_2","C1");
					Flow = 0;
				}
				if(hit.collider.name == "shi_guan_1" && Flow == 1 && !IsPlaying("shi_guan_2")){
					Animation("shi_guan_1","C1");
					Flow = 2;	
				}
				// Pick-up step: setting ToolName makes the end of Update keep beizi1 under the
				// cursor. The FAMod/TModName calls are mirrored by TAMod/FModName on the same
				// names when it is dropped, and Flow stays 3 until then.
				if(hit.collider.name == "bei_ju" || hit.collider.name == "rongQi040"){
					if(Flow == 3 && !IsPlaying("shi_guan_1")){
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod(new string[]{
							"bei_ju","rongQi040"
						});
						RENREVIK_ModHide.TModName(new string[]{
							"beizi1","beizi2"
						});
					}
				}
				// Dropping on dianreluti clears ToolName, which ends the cursor tracking, and puts
				// bei_ju at a fixed position before moving to Flow 4.
				if(hit.collider.name == "dianreluti" && Flow == 3 && ToolName == "beizi1"){
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{
						"bei_ju","rongQi040"
					});
					RENREVIK_ModHide.FModName(new string[]{
						"beizi1","beizi2"
					});
					GameObject.Find("bei_ju").transform.position = new Vector3(5.105f , 5.411f , -0.527f);
					Flow = 4;
				}
				// Only starts the rotation; Flow changes when the timer step above reaches the end
				// angle.
				if(hit.collider.name == "wanYongLu002" && Flow == 4){
					WYL_Switch.OpenTimer();
				}
				// A second click on the plate after it has turned sets it back to 0, stops the
				// particles and light, and opens the Flow 5 bo_li_bang steps through NewFlow 2.
				if(hit.collider.name == "wanYongLu002" && NewFlow == 1 && Flow == 5){
					GameObject.Find("wanYongLu002").transform.localRotation = Quaternion.Euler(0, 0, 0);
					GameObject.Find("rongQi040").particleSystem.Stop();
					GameObject.Find("Point light").transform.light.enabled = false;
					NewFlow = 2;
				}
				if(hit.collider.name == "bo_li_bang" && Flow == 5 && NewFlow == 2){
					ToolName = "Fbolibang";
					RENREVIK_ModHide.FAMod(new string[]{
						"bo_li_bang"
					});
					RENREVIK_ModHide.TModName(new string[]{
						"Fbolibang"
					});
				}
				if(hit.collider.name == "rongQi047" && Flow == 5 && ToolName == "Fbolibang" && NewFlow == 2){
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{
						"bo_li_bang"
					});
					RENREVIK_ModHide.FModName(new string[]{
						"Fbolibang"
					});
					Animation("bo_li_bang","C1");
					Flow = 6;
				}
				if(hit.collider.name == "bei_ju" || hit.collider.name == "rongQi040"){
					// Same pick-up as at Flow 3, but this one waits for the plate timer to be
					// stopped.
					if(Flow == 6 && !WYL_Switch.IsOpenTimer){
						ToolName = "beizi1";
						RENREVIK_ModHide.FAMod(new string[]{
							"bei_ju","rongQi040"
						});
						RENREVIK_ModHide.TModName(new string[]{
							"beizi1","beizi2"
						});
					}
				}	
				
				if(hit.collider.name == "rongQi047" && Flow == 6 && ToolName == "beizi1"){
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{
						"bei_ju","rongQi040"
					});
					RENREVIK_ModHide.FModName(new string[]{
						"beizi1","beizi2"
					});
					Animation("bei_ju","C1");
					Flow = 7;
				}
				// Only starts the clip. The move from Flow 7 to 8 happens below, once this clip
				// reaches time 0.666666.
				if(hit.collider.name == "zheng_liu_shui_1" && !IsPlaying("bei_ju") && Flow == 7){
					Animation("zheng_liu_shui_1","C1");
				}
				if(hit.collider.name == "bo_li_bang" && Flow == 9 && !IsPlaying("zheng_liu_shui_1")){
					Animation("bo_li_bang","C2");
					Flow = 10;
				}
				if(hit.collider.name == "rongQi048" && Flow == 10 && !IsPlaying("bo_li_bang")){
					Animation("rong_liang_ping_1","C2");
					Flow = 11;
				}
				if(hit.collider.name == "rongQi047" && Flow == 11 && !IsPlaying("rong_liang_ping_1")){
					Animation("rong_liang_ping_1","C3");
					Flow = 12;
				}
				if(hit.collider.name == "rongQi047" && Flow == 12 && !IsPlaying("rong_liang_ping_1")){
					Animation("rong_liang_ping_1","C4");
					Flow = 13;
				}
				if(hit.collider.name == "rongQi013" && Flow == 13 && !IsPlaying("rong_liang_ping_1")){
					ToolName = "huangseyaoji";
					RENREVIK_ModHide.FAMod(new string[]{
						"rongQi013"
					});
					RENREVIK_ModHide.TModName(new string[]{
						"huangseyaoji"
					});
				}
				// Dropping huangseyaoji on rongQi035 undoes its pick-up calls and plays xi_qu_an,
				// which the Flow 14 step then waits on.
				if(hit.collider.name == "rongQi035" && Flow == 13 && ToolName == "huangseyaoji"){
					ToolName = string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{
						"rongQi013"
					});
					RENREVIK_ModHide.FModName(new string[]{
						"huangseyaoji"
					});
					Animation("xi_qu_an", "C1");
					Flow = 14;
				}
				if(hit.collider.name == "zheng_liu_shui_2" && Flow == 14 && !IsPlaying("xi_qu_an")){
					Animation("zheng_liu_shui_2","C1");
					Flow = 15;
				}
				
				// Flow 18 is set by the automatic step that runs after zheng_liu_shui_2 ends.
				if(hit.collider.name == "guangDuJi005" && Flow == 18){
					Animation("jian_ce_ji","C1");
					Flow = 19;
				}
				if(hit.collider.name == "rongQi056" && Flow == 19 && !IsPlaying("jian_ce_ji")){
					Animation("rong_liang_ping_2","C2");
					Flow = 20;
				}
				// Flow 23 comes from the automatic step that shows the cuvettes once
				// rong_liang_ping_2 stops.
				if(hit.collider.name == "guangDuJi002" && Flow == 23 && !IsPlaying("rong_liang_ping_2")){
					Animation("jian_ce_ji","C2");
					Flow = 24;
				}
				// Flow 25 is finished below once bi_se_bei's clip stops, which lays out three
				// cuvettes.
				if(hit.collider.name == "guangDuJi003"
					|| hit.collider.name == "shui1111"){
					if(Flow == 24){
						Animation("bi_se_bei","C2");
						Flow = 25;
					}
				}
				// Flow 26 to 30 play the jian_ce_ji clips C3, C4, C5 and C2, and each later click
				// waits for the previous clip to end.
				if(hit.collider.name == "guangDuJi002" && Flow == 26){
					Animation("jian_ce_ji","C3");
					Flow = 27;
				}
				if(hit.collider.name == "guangDuJi001" && Flow == 27 && !IsPlaying("jian_ce_ji")){
					Animation("jian_ce_ji","C4");
					Flow = 28;
				}
				if(hit.collider.name == "guangDuJi001" && Flow == 28 && !IsPlaying("jian_ce_ji")){
					Animation("jian_ce_ji","C5");
					Flow = 29;
				}
				if(hit.collider.name == "guangDuJi002" && Flow == 29 && !IsPlaying("jian_ce_ji")){
					Animation("jian_ce_ji","C2");
					Flow = 30;
				}
				// Flow 31 is set by the automatic step after the C2 clip ends; this click moves
				// cuvettes 005 and 006 to fixed local positions.
				if(hit.collider.name == "guangDuJi017"
					|| hit.collider.name == "guangDuJi018"){
					if(Flow == 31){
							GameObject.Find("bi se bei005").transform.localPosition = 
								new Vector3(8.0872f , 5.655f , 17.592f);
							GameObject.Find("bi se bei006").transform.localPosition = 
								new Vector3(8.2553f , 5.655f , 17.592f);
							Flow = 32;
					}
				}
				// Flow 32 to 36 repeat the C3, C4, C5, C2 sequence.
				if(hit.collider.name == "guangDuJi002" && Flow == 32){
					Animation("jian_ce_ji","C3");
					Flow = 33;
				}
				if(hit.collider.name == "guangDuJi001" && Flow == 33 && !IsPlaying("jian_ce_ji")){
					Animation("jian_ce_ji","C4");
					Flow = 34;
				}
				if(hit.collider.name == "guangDuJi001" && Flow == 34 && !IsPlaying("jian_ce_ji")){
					Animation("jian_ce_ji","C5");
					Flow = 35;
				}
				if(hit.collider.name == "guangDuJi002" && Flow == 35 && !IsPlaying("jian_ce_ji")){
					Animation("jian_ce_ji","C2");
					Flow = 36;
				}
				if(hit.collider.name == "guangDuJi017"
					|| hit.collider.name == "guangDuJi018"){
					// Puts 005 and 006 at the same x and y as the row where the Flow 30 step
					// placed 002 to 004, continuing its z values at 25.209 and 26.4377.
					if(Flow == 36 && !IsPlaying("jian_ce_ji")){
							GameObject.Find("bi se bei005").transform.localPosition = 
								new Vector3(8.0872f , 5.06768f , 25.209f);
							GameObject.Find("bi se bei006").transform.localPosition = 
								new Vector3(8.08778f , 5.06768f , 26.4377f);
							Flow = 37;
					}
				}
				if(hit.collider.name == "guangDuJi002" && Flow == 37){
					Animation("jian_ce_ji","C3");
					Flow = 38;
				}
				// Last step: starts mov, the shipin count and the on-screen video. No check
				// matches Flow 39.
				if(hit.collider.name == "Plane" && Flow == 38){
					mov.Play();
					shipin.OpenTimer();
					Switch_move = true;
					Flow = 39;
				}
			}
		}
		// Automatic steps, run on every frame whether or not the button is held.
		if(!IsPlaying("shi_guan_2") && Flow == 0){
			RENREVIK_ModHide.FModName(new string[]{"yeti12"});
			Flow = 1;
		}
		if(!IsPlaying("shi_guan_1") && Flow == 2){
			RENREVIK_ModHide.FModName(new string[]{"yeti11"});
			Flow = 3;
		}
		// Pause-and-hand-off pattern: once zheng_liu_shui_1's C1 passes 0.666666, its speed is set
		// to 0 and rong_liang_ping_1 C1 plays. A paused clip still counts as playing, so the next
		// check can wait for rong_liang_ping_1 to end and then resume the first clip at speed 1.
		if(GameObject.Find("zheng_liu_shui_1").animation["C1"].time >= 0.666666 && Flow == 7){
			GameObject.Find("zheng_liu_shui_1").animation["C1"].speed = 0;
			Animation("rong_liang_ping_1","C1");
			Flow = 8;
		}
		if(!IsPlaying("rong_liang_ping_1")&& IsPlaying("zheng_liu_shui_1")&& Flow == 8){
			GameObject.Find("zheng_liu_shui_1").animation["C1"].speed = 1;
			Flow = 9;
		}
		//---------------------------------------------------------
		if(GameObject.Find("zheng_liu_shui_2").animation["C1"].time >= 0.6718f && Flow == 15){
			GameObject.Find("zheng_liu_shui_2").animation["C1"].speed = 0;
			Animation("rong_liang_ping_2","C1");
			Flow = 16;
		}
		if(!IsPlaying("rong_liang_ping_2")&& IsPlaying("zheng_liu_shui_2")&& Flow == 16){
			GameObject.Find("zheng_liu_shui_2").animation["C1"].speed = 1;
			Flow = 17;
		}
		//---------------------------------------------------------
		if(!IsPlaying("zheng_liu_shui_2")&& Flow == 17){
			RENREVIK_ModelYN.SetGameObject(true, new string[]{
				"ping zi2","ping zi3","ping zi4",
				"ping zi5","ping zi6"
			});                //磷标准溶液
			Flow = 18;
		}
		//---------------------------------------------------------
		if(GameObject.Find("rong_liang_ping_2").animation["C2"].time >= 0.73210792f && Flow == 20){
			GameObject.Find("rong_liang_ping_2").animation["C2"].speed = 0;
			Animation("bi_se_bei","C1");
			Flow = 21;
		}
		if(!IsPlaying("bi_se_bei")&& IsPlaying("rong_liang_ping_2")&& Flow == 21){
			GameObject.Find("rong_liang_ping_2").animation["C2"].speed = 1;
			Flow = 22;
		}
		
		if(!IsPlaying("rong_liang_ping_2") && Flow == 22){
			RENREVIK_ModelYN.SetGameObject(true, new string[]{
				"bi se bei002","bi se bei003","bi se bei004",
				"bi se bei005","bi se bei006"
			});									//比色杯
			Flow = 23;
		}
		//-------------------------------
		if(!IsPlaying("bi_se_bei") && Flow == 25){
			GameObject.Find("bi se bei002").transform.localPosition = 
				new Vector3(8.259f , 5.655f , 17.588f);
			GameObject.Find("bi se bei003").transform.localPosition = 
				new Vector3(8.437f , 5.655f , 17.588f);
			GameObject.Find("bi se bei004").transform.localPosition = 
				new Vector3(8.6139f , 5.655f , 17.588f);
			Flow = 26;
		}
		//------------------------------
		if(!IsPlaying("jian_ce_ji") && Flow == 30){
			// C1 is given a near-zero time and speed 0 before Play, so the clip does not advance
			// once played.
			GameObject.Find("bi_se_bei").animation["C1"].time = 0.0001f;
			GameObject.Find("bi_se_bei").animation["C1"].speed = 0;
			Animation("bi_se_bei","C1");
			GameObject.Find("bi se bei002").transform.localPosition = 
				new Vector3(8.0877f , 5.06768f , 22.0386f);
			GameObject.Find("bi se bei003").transform.localPosition = 
				new Vector3(8.0877f , 5.06768f , 23.0954f);
			GameObject.Find("bi se bei004").transform.localPosition = 
				new Vector3(8.0877f , 5.06768f , 24.1522f);
			Flow = 31;
		}
		
		//-------------移动试剂到鼠标下-------------
		if(ToolName == string.Empty){
			return ;
		}
		Vector3 mousePos2 = new Vector3(Input.mousePosition.x + 2 , Input.mousePosition.y + 2 , 
										camera.nearClipPlane + 2);
		Vector3 pos = camera.ScreenToWorldPoint(mousePos2);
		GameObject.Find(ToolName).transform.position = pos;
	}
	
	//--------------------------------------------
	//                 动画
	//--------------------------------------------
	public static void Animation(string Name, string AnimationName){
		// GameObject.Find returns only active objects, so an inactive or missing name makes this
		// line throw a NullReferenceException.
		GameObject.Find(Name).transform.animation.Play(AnimationName);
	}
	
	//--------------------------------------------
	//         判断当前播放的动画是否播放完成
	//--------------------------------------------
	public static bool IsPlaying(string Name){
		// Returns true while the object's animation is still playing.
		return GameObject.Find(Name).animation.isPlaying;
	}
	
//----------------------------------------
//               显示界面
//----------------------------------------
	void OnGUI(){
		GUI.skin = Phosphorus_Content_Skin;
		// Closing only hides the texture; mov keeps playing until the shipin count pauses it.
		if(Switch_move){
			GUI.DrawTexture(new Rect(300 , 100 , 485 , 625), mov, ScaleMode.StretchToFill);	
			if(GUI.Button(new Rect(745 , 100 , 40 , 40) , "关闭")){
				Switch_move = false;
			}
		}
	}
}
