/*
 * Runs the same quiz flow as RENREVIK_Content_Question, with six questions. While Matter is true,
 * the question at index Flow is shown through Form_Question. Each answer click restarts DaTi,
 * whose tick clears YN so the window can be shown again, and a correct 1-based answer advances
 * Flow.
 */
using UnityEngine;

public class RENREVIK_Phosphorus_Content_Calcium : MonoBehaviour {
	static Timer DaTi = new Timer(1000, 1);           //返回上一题的时间
	public static bool YN;                 //题目是否打开
	public static int Flow;
	string[][] Solition = new string[][]{
			new string[]{
				"A、待测饲料样本","B、盐酸","C、硝酸", "D、测定粗灰分的残渣"
			},new string[]{
				"A、400nm","B、50nm","C、40nm", "D、500nm"
			},new string[]{
				"A、1","B、 0","C、2", "D、5"
			},new string[]{
				"A、100μg/mL","B、50mg/mL","C、100mg/mL", "D、50μg/mL"
			},new string[]{
				"A、吸光度","B、溶液浓度","C、磷含量", "D、磷标准溶液"
			},new string[]{
				"A、吸光度","B、溶液浓度","C、磷含量", "D、磷标准溶液"
			}
		};
		string[] Issue = new string[]{
				"该试验中的显色剂是（     ）。","该试验中测定吸光度用的波长是（    ）。" ,
				"该试验中测定吸光度时以（    ）mL溶液为参比。","林标准溶液中，磷的含量是（   ）。",
				"绘制标准曲线以（    ）为横坐标。",
				"绘制标准曲线以（    ）为纵坐标。"
			};
		int[] Select_Answer = new int[]{
				4 , 1 , 2 , 4 ,3 , 1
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
					Form_Question.ShowWindow(Issue[i], Solition[i]);
					YN = true;
				}
			}
		}
		if(Input.GetMouseButtonUp(0) && Form_Question.OnButton() != 0){
			if(Form_Question.OnButton() != 0){
				DaTi.OpenTimer();
			}
			// A wrong answer returns with Flow unchanged, so the same question reappears. After
			// the sixth correct answer Flow is 6, beyond the last Issue index, and no further
			// window opens.
			for(int i = 0;i < Select_Answer.Length;i ++){
				if(Flow == i){
					Result = Form_Question.OnButton();
					if(Result == Select_Answer[i]){
						Flow ++;
					}else{
						return;
					}
				}
			}
		}
	}
}
