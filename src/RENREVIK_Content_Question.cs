/*
 * Runs a five-question quiz through Form_Question while Matter is true. Flow indexes Issue,
 * Solition and Select_Answer alike. YN keeps the current question from being shown again until the
 * DaTi timer, restarted on each answer click, clears it. A correct 1-based answer advances Flow; a
 * wrong one returns with Flow unchanged, so the same question reappears.
 */
using UnityEngine;

public class RENREVIK_Content_Question : MonoBehaviour {
	static Timer DaTi = new Timer(1000 , 1);          //答题时间
	public static bool YN;                 //题目是否打开
	public static int Flow;
	string[][] Solition = new string[][]{
		new string[]{
				"A、550℃","B、550℃±10℃","C、105℃", "D、15005℃±10℃"
			},new string[]{
				"A、马弗炉","B、通风橱","C、恒温烘箱", "D、分析天平"
			},new string[]{
				"A、1h","B、3h","C、依据实际情况而定", "D、30min"
			},new string[]{
				"A、用手戴上线手套","B、温度高时才用坩埚钳","C、用坩埚钳", "D、看试验条件"
			},new string[]{
				"A、30min","B、3h","C、时间到了", "D、没有白烟冒出"
			}
	};
	string[] Issue = new string[]{
				"将一定质量的试样在(   )℃的高温炉中灼烧灼烧完全后余下的残留物质称为灰分。",
				"测定饲料中灰分含量，除了分析天平、瓷质坩埚、托盘外，还需用到（    ）。" ,
				"恒重瓷质坩埚的时间是（   ）。","在整个操作过程中，要（     ）方可接触瓷质坩埚。",
				"待测样本在电炉上炭化的终点是（    ）。"
			};
	int[] Select_Answer = new int[]{
				2 , 1 , 4 , 3 ,4 
			};
	public static int Result;
	public static bool Matter;
	
	// Use this for initialization
	void Start () {
		Matter = false;
		Flow = 0;
		YN = false;
	}
	
	// Update is called once per frame
	void Update () {
		print(Flow);
		if(DaTi.CheckTime()){                  //标准曲线台返回
			YN = false;
		}
		
		if(Matter && YN == false){
			for(int i = 0; i < Solition.Length; i++){
				if(Flow == i){
					Form_Question.ShowWindow(Issue[i] , Solition[i]);
					YN = true;
				}
			}
		}
		if(Input.GetMouseButtonUp(0) && Form_Question.OnButton() != 0){
			if(Form_Question.OnButton() != 0){
				DaTi.OpenTimer();
			}
			for(int i = 0;i < Select_Answer.Length;i ++){
				if(Flow == i){
					Result = Form_Question.OnButton();
					if(Result == Select_Answer[i]){
						Flow ++;
					}else{
						return;
					}
				}
				// After the last correct answer, Flow goes from 4 to 5 to 6 in the same pass. That
				// is past every question index, so no window is shown again.
				if(Flow == 5){
					Flow ++;
				}
			}
		}
	}
}
