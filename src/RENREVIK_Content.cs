/*
 * Runs a scripted lab procedure as a linear state machine held in the static Flow counter, with
 * NewFlow as a sub-counter around steps 33 to 35. Each Update first advances three timer-paced
 * motions: the smoke countdown, the rotation of wanYongLu002 and the lid path of rongQi004. Then,
 * while the left button is held, it raycasts from the main camera. The block matching the hit
 * collider's name and the current Flow plays an animation, swaps models through RENREVIK_ModHide
 * or places beaker_two. Polling blocks then advance Flow when a started animation ends, and any
 * carried tool follows the cursor.
 */
using UnityEngine;

public class RENREVIK_Content : MonoBehaviour {
	
	/// <summary>
	/// Current step, set to 1 in Start and raised up to 61, where no block reacts any more. Being
	/// public static, it is shared by all instances and reachable as RENREVIK_Content.Flow.
	/// </summary>
	public static int Flow;
	/// <summary>
	/// Name of the object moved to the cursor at the end of Update; empty means nothing is carried.
	/// Each drop block checks it, so a target only accepts a click while the matching tool is held.
	/// </summary>
	string ToolName;
	/// <summary>
	/// These timers are static with field initialisers, so Start does not reset them. Update only
	/// acts when CheckTime() returns true, and later steps wait on IsOpenTimer turning false.
	/// </summary>
	public static Timer OpenTime=new Timer(5,-1);
	public static Timer StopTime=new Timer(5,-1);
	public static Timer smog=new Timer(1000,5);
	public static Timer WYL_Switch=new Timer(5,-1);
	public static Timer Granule=new Timer(1000,-1);
	/// <summary>
	/// Working copy of rongQi004's local position, read in Start. Each lid tick writes it back
	/// before stepping it, so the shown position trails these values by one tick.
	/// </summary>
	float litx;
	float lity;
	float litz;
	/// <summary>
	/// Z angle for wanYongLu002, starting at the field default 0 and raised by 0.8 on each
	/// WYL_Switch tick.
	/// </summary>
	float RotationZ;
	/// <summary>
	/// Counts smog ticks. Start sets it to 1, and the smog block fires on the tick that finds it at
	/// 3, which is the third tick.
	/// </summary>
	int particle;
	/// <summary>
	/// Phase of rongQi004's lid path, shared by OpenTime (1 to 2 to 3) and StopTime (3 to 2 to 1 to
	/// 0). StopTime only moves the lid if OpenTime has left it at 3.
	/// </summary>
	int Control;
	/// <summary>
	/// Sub-step while Flow is 33 to 35: 1 after the balance C2, 2 after rrr, 3 when the smoke ends,
	/// 4 after resetting wanYongLu002, 5 once the beaker is picked up.
	/// </summary>
	int NewFlow;
	// Use this for initialization

	void Start () {
		NewFlow=0;
		particle=1;
		GameObject.Find("Point light").light.enabled=false;
		// Opens WYL_Switch at load, so wanYongLu002 starts turning from RotationZ 0 right away.
		WYL_Switch.OpenTimer();
		Control=1;
		ToolName=string.Empty;
		Flow=1;
		// Stays off until a step's animation ends. The polling blocks turn it on and hide the
		// cursor while the user picks up and carries a tool, and each drop turns it off again.
		GetComponent<RENREVIK_The_Mouse>().enabled=false;
		// GameObject.Find only returns active objects, so rongQi004 must be active at load for
		// these three reads to work.
		litx=GameObject.Find("rongQi004").transform.localPosition.x;
		lity=GameObject.Find("rongQi004").transform.localPosition.y;
		litz=GameObject.Find("rongQi004").transform.localPosition.z;
		// The particles stay stopped until step 34 plays them.
		GameObject.Find("rongQi037").particleSystem.Stop();
		
	}
	
	// Update is called once per frame
	void Update () {
		// Logs Flow and NewFlow every frame.
		print(Flow+","+NewFlow);
		// With particle starting at 1, the first two ticks only count it up to 3. The third tick
		// stops the particles, passes rongQi037 to FModName, recolours rongQi003's second material
		// and sets NewFlow to 3, which unlocks the wanYongLu002 click.
		if(smog.CheckTime()){
			if(particle==3)
			{
				GameObject.Find("rongQi037").particleSystem.Stop();
				RENREVIK_ModHide.FModName(	new string[]{"rongQi037"});
				GameObject.Find("rongQi003").renderer.materials[1].color=new Color(0.36862746f,0.25882354f,0.105882354f);
				// Flow is already 35 here, set when the smoke started, so the change that matters
				// is NewFlow.
				Flow=35;
				NewFlow=3;
				smog.StopTimer();
			}
			particle++;
		}
		
		// The angle is applied before the check, so the tick that applies about 33.6 (after 42
		// steps of 0.8 from 0) is the one that stops the timer.
		if(WYL_Switch.CheckTime()){
			GameObject.Find("wanYongLu002").transform.localRotation=Quaternion.Euler(0,0,RotationZ);
			if(RotationZ>=33.24339f){
				WYL_Switch.StopTimer();
				
			}
			RotationZ+=0.8f;
		}
		// Opening path: up in Y to 6.01, then down in X to 4.89, then down in Y to 4.278. The
		// phases are separate ifs and the first two test before stepping. So each overshoots by
		// one 0.05 step, and the tick that switches phase also runs the next phase's move.
		if(OpenTime.CheckTime()){
			GameObject.Find("rongQi004").transform.localPosition=new Vector3(litx,lity,litz);
			if(Control==1){
				if(lity>=6.0099998f){
					Control=2;
				}
				lity+=0.05f;
			}
			if(Control==2){
				if(litx<=4.89f){
					Control=3;
				}
				litx-=0.05f;
			}
			if(Control==3){
				lity-=0.05f;
				if(lity<=4.278f){
					OpenTime.StopTimer();
				}
			}
			
		}
		
		// Closing path, the reverse of the opening path: up in Y to 6.01, up in X to 8.9306, then
		// down in Y to 5.4198, ending at Control 0. Here each phase steps before it tests.
		if(StopTime.CheckTime()){
			GameObject.Find("rongQi004").transform.localPosition=new Vector3(litx,lity,litz);
			if(Control==3){
				lity+=0.05f;
				if(lity>=6.00999f){
					Control=2;
				}
			}
			if(Control==2){
				litx+=0.05f;
				if(litx>=8.9306f){
					Control=1;
				}
			}
			if(Control==1){
				lity-=0.05f;
				if(lity<=5.4198f){
					Control=0;
					StopTime.StopTimer();
				}
				
			}
			
		}
		// GetMouseButton is true on every frame the button is down, so a held click re-runs these
		// checks each frame. All blocks are separate ifs on the same hit, so a Flow set by one
		// block is seen by the blocks below it in the same frame. The !IsPlaying guards after a
		// just-started animation keep one press from running two steps in a row.
		if(Input.GetMouseButton(0)){
			RaycastHit hit=new RaycastHit();
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray,out hit)){
				// Step 1 starts dryer C1; the polling block below moves Flow to 3 once it ends.
				if(hit.collider.name=="dianLu017"&&Flow==1){
					Animation("dryer","C1");
					Flow=2;	
				}
				// Pick-up pattern used throughout: it sets ToolName and swaps the beaker for
				// beizi1/beizi2 without changing Flow, so it can repeat until the drop.
				if(hit.collider.name=="rongQi004"||hit.collider.name=="rongQi003"){
					if(Flow==3){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				// Drop pattern: it reverses the swap, puts beaker_two at a fixed point, hands
				// control back to the cursor and advances Flow.
				if(hit.collider.name=="wendukongzhiqi"&&ToolName=="beizi1"&&Flow==3){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GameObject.Find("beaker_two").transform.position=new Vector3(0.14f,1.22f,11.46f);
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
					Flow=4;
				}
				if(hit.collider.name=="dianLu017"&&Flow==4){
					Animation("dryer","C2");
					Flow=5;
				}
				// dianluSET plays no animation; it only advances Flow, and only once dryer C2 has
				// ended.
				if(hit.collider.name=="dianluSET"&&Flow==5&&!IsPlaying("dryer")){
					Flow=6;
				}
				if(hit.collider.name=="dianLu017"&&!IsPlaying("dryer")&&Flow==6){
					Animation("dryer","C1");
					Flow=7;
				}
				if(hit.collider.name=="rongQi004"||hit.collider.name=="rongQi003"){
					if(Flow==8&&!IsPlaying("dryer")){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				if(hit.collider.name=="zuozi"&&ToolName=="beizi1"&&Flow==8){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GameObject.Find("beaker_two").transform.position=new Vector3(0,0,0);
					Flow=9;
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
				}
				if(hit.collider.name=="dianLu017"&&Flow==9){
					Animation("dryer","C2");
					Flow=10;
				}
				if(hit.collider.name=="ganZaoQi002"&&Flow==10&&!IsPlaying("dryer")){
					Animation("Cooling_the_beaker","C1");
					Flow=11;
				}
				if(hit.collider.name=="rongQi003"||hit.collider.name=="rongQi004"){
					if(Flow==12){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				if(hit.collider.name=="ganZaoQi001"&&Flow==12&&ToolName=="beizi1"){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GameObject.Find("beaker_two").transform.position=new Vector3(1.58f,0.47f,-5.09f);
					Flow=13;
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
				}
				if(hit.collider.name=="ganZaoQi002"&&Flow==13){
					Animation("Cooling_the_beaker","C2");
					Flow=14;
				}
				
				if(hit.collider.name=="ganZaoQi002"&&Flow==14&&!IsPlaying("Cooling_the_beaker")){
					Animation("Cooling_the_beaker","C1");
					Flow=15;
				}
				if(hit.collider.name=="rongQi003"||hit.collider.name=="rongQi004"){
					if(Flow==16&&!IsPlaying("Cooling_the_beaker")){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				if(hit.collider.name=="zuozi"&&Flow==16&&ToolName=="beizi1"){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					Flow=17;
					GameObject.Find("beaker_two").transform.position=new Vector3(0,0,0);
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
				}
				if(hit.collider.name=="ganZaoQi002"&&Flow==17){
					Animation("Cooling_the_beaker","C2");
					Flow=18;
				}
				if(hit.collider.name=="tianpingbashou"&&Flow==18&&!IsPlaying("Cooling_the_beaker")){
					Animation("Electronic_says","C1");
					Flow=19;
				}
				if(hit.collider.name=="rongQi004"||hit.collider.name=="rongQi003"){
					if(Flow==20&&!IsPlaying("Electronic_says")){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				if(hit.collider.name=="tianpingdibu"&&ToolName=="beizi1"&&Flow==20){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
					GameObject.Find("beaker_two").transform.position=new Vector3(7.92f,-0.3f,12.27f);
					Flow=21;
				}
				if(hit.collider.name=="tianpingbashou"&&Flow==21){
					Animation("Electronic_says","C2");
					Flow=22;
				}
				if(hit.collider.name=="tianpingbashou"&&Flow==22&&!IsPlaying("Electronic_says")){
					Animation("Electronic_says","C1");
					Flow=23;
				}
				// Starts the lid-opening motion; the spoon cannot be taken until OpenTime has
				// stopped.
				if(hit.collider.name=="rongQi004"&&Flow==23){
					OpenTime.OpenTimer();
					Flow=24;
				}
				// Same swap pattern with spoon and saozi. Dropping on zhi001 plays spoon C1, and
				// polling blocks then take Flow through 25 to 27 with no clicks.
				if(hit.collider.name=="spoon"&&Flow==24&&!OpenTime.IsOpenTimer){
					ToolName="saozi";
					RENREVIK_ModHide.FAMod(new string[]{"spoon"});
					RENREVIK_ModHide.TModName(new string[]{"saozi"});
				}
				if(hit.collider.name=="zhi001"&&ToolName=="saozi"&&Flow==24){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"spoon"});
					RENREVIK_ModHide.FModName(new string[]{"saozi"});
					Animation("spoon","C1");
					Flow=25;
				}
				// Starts the lid-closing motion; the balance step waits for StopTime to finish.
				if(hit.collider.name=="rongQi004"&&Flow==27){
					StopTime.OpenTimer();
					Flow=28;
					
				}
				if(hit.collider.name=="tianpingbashou"&&Flow==28&&!StopTime.IsOpenTimer){
					Animation("Electronic_says","C2");
					Flow=29;
				}
				if(hit.collider.name=="tianpingbashou"&&Flow==29&&!IsPlaying("Electronic_says")){
					Animation("Electronic_says","C1");
					Flow=30;
				}
				if(hit.collider.name=="rongQi004"||hit.collider.name=="rongQi003"){
					if(Flow==31&&!IsPlaying("Electronic_says")){
						ToolName="beizi1";
						// rongQi037, passed to TModName at step 26, is part of this swap and its
						// reversal.
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003","rongQi037"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				if(hit.collider.name=="lubi"&&ToolName=="beizi1"&&Flow==31){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003","rongQi037"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GameObject.Find("beaker_two").transform.position=new Vector3(-3.75f,0.48f,-28.15f);
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
					Flow=32;
				}
				// Enters the NewFlow sub-sequence: Flow stays at 33 until rrr and then
				// wanYongLu002 have been clicked in that order.
				if(hit.collider.name=="tianpingbashou"&&Flow==32){
					Animation("Electronic_says","C2");
					Flow=33;
					NewFlow=1;
				}
				if(hit.collider.name=="rrr"&&NewFlow==1&&Flow==33){
					Animation("tong_feng_gui","C1");
					NewFlow=2;
				}
				// Restarts WYL_Switch; the polling block for Flow 34 waits for it to stop.
				if(hit.collider.name=="wanYongLu002"&&Flow==33&&!IsPlaying("Electronic_says")){
					if(NewFlow==2){
						WYL_Switch.OpenTimer();
						Flow=34;
					}
					
				}
				// After the smoke ends (NewFlow 3), resets wanYongLu002's rotation, turns the
				// light off and hands over to RENREVIK_The_Mouse.
				if(hit.collider.name=="wanYongLu002"&&Flow==35){
					if(NewFlow==3){
						GameObject.Find("wanYongLu002").transform.localRotation=Quaternion.Euler(0,0,0);
						GameObject.Find("Point light").light.enabled=false;
						GetComponent<RENREVIK_The_Mouse>().enabled=true;
						Screen.showCursor=false;
						NewFlow=4;
					}
				}
				if(hit.collider.name=="rongQi003"||hit.collider.name=="rongQi004"){
					// Requires the smoke timer to have stopped. Moving NewFlow to 5 makes this the
					// only pick-up allowed at Flow 35.
					if(Flow==35&&!smog.IsOpenTimer&&NewFlow==4){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
						NewFlow=5;
					}
				}
				if(hit.collider.name=="zuozi"&&ToolName=="beizi1"&&Flow==35&&NewFlow==5){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GameObject.Find("beaker_two").transform.position=new Vector3(0,0,0);
					// Also restores rongQi004 from the tilt applied at step 34.
					GameObject.Find("rongQi004").transform.localRotation=Quaternion.Euler(270f,180f,180f);
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
					Flow=36;
				}
				// Steps 36 to 60 follow the same dryer, cooling and balance sequence, targets and
				// positions as steps 1 to 22. They then add one more drop on zuozi and an
				// Electronic_says C2, ending at 61.
				if(hit.collider.name=="dianLu017"&&Flow==36){
					Animation("dryer","C1");
					Flow=37;
				}
				if(hit.collider.name=="rongQi004"||hit.collider.name=="rongQi003"){
					if(Flow==38){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				if(hit.collider.name=="wendukongzhiqi"&&Flow==38&&ToolName=="beizi1"){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GameObject.Find("beaker_two").transform.position=new Vector3(0.14f,1.22f,11.46f);
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
					Flow=39;
				}
				if(hit.collider.name=="dianLu017"&&Flow==39){
					Animation("dryer","C2");
					Flow=40;
				}
				if(hit.collider.name=="dianluSET"&&Flow==40&&!IsPlaying("dryer")){
					Flow=41;
				}
				if(hit.collider.name=="dianLu017"&&Flow==41){
					Animation("dryer","C1");
					Flow=42;
				}
				if(hit.collider.name=="rongQi004"||hit.collider.name=="rongQi003"){
					if(Flow==43){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				if(hit.collider.name=="zuozi"&&ToolName=="beizi1"&&Flow==43){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GameObject.Find("beaker_two").transform.position=new Vector3(0,0,0);
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
					Flow=44;
				}
				if(hit.collider.name=="dianLu017"&&Flow==44){
					Animation("dryer","C2");
					Flow=45;
				}
				if(hit.collider.name=="ganZaoQi002"&&Flow==45&&!IsPlaying("dryer")){
					Animation("Cooling_the_beaker","C1");
					Flow=46;
				}
				if(hit.collider.name=="rongQi003"||hit.collider.name=="rongQi004"){
					if(Flow==47){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				if(hit.collider.name=="ganZaoQi001"&&Flow==47&&ToolName=="beizi1"){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GameObject.Find("beaker_two").transform.position=new Vector3(1.58f,0.47f,-5.09f);
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
					Flow=48;
				}
				if(hit.collider.name=="ganZaoQi002"&&Flow==48){
					Animation("Cooling_the_beaker","C2");
					Flow=49;
				}
				
				if(hit.collider.name=="ganZaoQi002"&&Flow==49&&!IsPlaying("Cooling_the_beaker")){
					Animation("Cooling_the_beaker","C1");
					Flow=50;
				}
				if(hit.collider.name=="rongQi003"||hit.collider.name=="rongQi004"){
					if(Flow==51){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				if(hit.collider.name=="zuozi"&&ToolName=="beizi1"&&Flow==51){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GameObject.Find("beaker_two").transform.position=new Vector3(0,0,0);
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
					Flow=52;
				}
				if(hit.collider.name=="ganZaoQi002"&&Flow==52){
					Animation("Cooling_the_beaker","C2");
					Flow=53;
				}
				if(hit.collider.name=="tianpingbashou"&&Flow==53&&!IsPlaying("Cooling_the_beaker")){
					Animation("Electronic_says","C1");
					Flow=54;
				}
				if(hit.collider.name=="rongQi004"||hit.collider.name=="rongQi003"){
					if(Flow==55){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				if(hit.collider.name=="tianpingdibu"&&ToolName=="beizi1"&&Flow==55){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GameObject.Find("beaker_two").transform.position=new Vector3(7.92f,-0.3f,12.27f);
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
					Flow=56;
				}
				if(hit.collider.name=="tianpingbashou"&&Flow==56){
					Animation("Electronic_says","C2");
					Flow=57;
				}
				if(hit.collider.name=="tianpingbashou"&&Flow==57&&!IsPlaying("Electronic_says")){
					Animation("Electronic_says","C1");
					Flow=58;
				}
				if(hit.collider.name=="rongQi004"||hit.collider.name=="rongQi003"){
					if(Flow==59){
						ToolName="beizi1";
						RENREVIK_ModHide.FAMod(new string[]{"rongQi004","rongQi003"});
						RENREVIK_ModHide.TModName(new string[]{"beizi1","beizi2"});
					}
				}
				if(hit.collider.name=="zuozi"&&ToolName=="beizi1"&&Flow==59){
					ToolName=string.Empty;
					RENREVIK_ModHide.TAMod(new string[]{"rongQi004","rongQi003"});
					RENREVIK_ModHide.FModName(new string[]{"beizi1","beizi2"});
					GameObject.Find("beaker_two").transform.position=new Vector3(0,0,0);
					GetComponent<RENREVIK_The_Mouse>().enabled=false;
					Screen.showCursor=true;
					Flow=60;
				}
				if(hit.collider.name=="tianpingbashou"&&Flow==60){
					Animation("Electronic_says","C2");
					Flow=61;
				}
				
			}
		}
		// Each of these blocks runs once per frame outside the click handling. When the animation
		// a step started has ended, it re-enables RENREVIK_The_Mouse, hides the cursor and opens
		// the next clickable step.
		if(!IsPlaying("dryer")&&Flow==2){
			// Unlike the other polls, this 2 to 3 step leaves the cursor visibility as it is.
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Flow=3;
		}
		if(!IsPlaying("dryer")&&Flow==7){
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Screen.showCursor=false;
			Flow=8;
		}
		if(!IsPlaying("Cooling_the_beaker")&&Flow==11){
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Screen.showCursor=false;
			Flow=12;
		}
		if(!IsPlaying("Cooling_the_beaker")&&Flow==15){
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Screen.showCursor=false;
			Flow=16;
		}
		
		if(!IsPlaying("Electronic_says")&&Flow==19){
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Screen.showCursor=false;
			Flow=20;
		}
		// When spoon C1 ends, spoon C2 and powder C1 start. The next block then waits for spoon C2
		// to end before passing zhi002 to FModName and rongQi037 to TModName.
		if(!IsPlaying("spoon")&&Flow==25){
			Animation("spoon","C2");
			Animation("powder","C1");
			Flow=26;
		}
		if(!IsPlaying("spoon")&&Flow==26){
			RENREVIK_ModHide.FModName(new string[]{"zhi002"});
			RENREVIK_ModHide.TModName(new string[]{"rongQi037"});
			Flow=27;
		}
		if(!IsPlaying("Electronic_says")&&Flow==30){
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Screen.showCursor=false;
			Flow=31;
		}
		// Runs once WYL_Switch has stopped: lights the point light, tilts rongQi004, plays the
		// rongQi037 particles and starts the smog countdown.
		if(Flow==34&&!WYL_Switch.IsOpenTimer){
			GameObject.Find("Point light").light.enabled=true;
			GameObject.Find("rongQi004").transform.localRotation=Quaternion.Euler(292.0132f,180f,180f);
			GameObject.Find("rongQi037").particleSystem.Play();
			smog.OpenTimer();
			Flow=35;
		}
		if(Flow==37&&!IsPlaying("dryer")){
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Screen.showCursor=false;
			Flow=38;
		}
		if(Flow==42&&!IsPlaying("dryer")){
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Screen.showCursor=false;
			Flow=43;
		}
		if(Flow==46&&!IsPlaying("Cooling_the_beaker")){
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Screen.showCursor=false;
			Flow=47;
		}
		if(Flow==50&&!IsPlaying("Cooling_the_beaker")){
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Screen.showCursor=false;
			Flow=51;
		}
		if(Flow==54&&!IsPlaying("Electronic_says")){
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Screen.showCursor=false;
			Flow=55;
		}
		if(Flow==58&&!IsPlaying("Electronic_says")){
			GetComponent<RENREVIK_The_Mouse>().enabled=true;
			Screen.showCursor=false;
			Flow=59;
		}
		// With no tool carried there is nothing more to do. Otherwise the tool is placed 2 pixels
		// up and right of the cursor and 2 units beyond the near plane of this object's own
		// camera.
		if(ToolName==string.Empty)return;
		Vector3 pos =camera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x+2,Input.mousePosition.y+2,camera.nearClipPlane+2));
		GameObject.Find(ToolName).transform.position=pos;
	}
	/// <summary>
	/// Plays the clip AnimationName on the Animation of the object named Name; that object must be
	/// active for GameObject.Find to return it.
	/// </summary>
	static public void Animation(string Name,string AnimationName)//方法
	{
		GameObject.Find(Name).transform.animation.Play(AnimationName);
		
	}
	/// <summary>
	/// True while any clip on the named object's Animation is playing, so the polls wait for
	/// whichever clip was started last.
	/// </summary>
	static public bool IsPlaying(string Name)
	{
		return GameObject.Find(Name).animation.isPlaying;
	}
	/// <summary>
	/// Plays dryer C1, then plays C2 only if C1 is found not playing when checked right afterwards.
	/// </summary>
	static public void Electric_Stove_Open()
	{
		Animation("dryer","C1");
		if(!GameObject.Find("dryer").animation.IsPlaying("C1")){
		Animation("dryer","C2");
		}
		
		
		
	}
}
