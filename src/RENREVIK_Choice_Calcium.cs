/*
 * Shows a series of multiple-choice questions through Form_Question. While Matter is true and YN
 * is false, Update shows question number Flow and sets YN so that it is not shown again until DaTi
 * reports. When the mouse is released and Form_Question.OnButton returns a nonzero value, DaTi
 * starts and that value is compared with Select_Answer[Flow]. A match moves Flow on to the next
 * question, and a miss leaves Flow unchanged.
 */
using UnityEngine;

public class RENREVIK_Choice_Calcium : MonoBehaviour {
	public static bool YN;
	string[][] Solition = new string[][]{ 
		new string[] { "A、浓硫酸", "B、硫酸铜", "C、硫酸钠", "D、硫酸铜和硫酸钠的混合物"},
		new string[] { "A、40%", "B、2%", "C、4.0%", "D、0.1mol/L"},
		new string[] { "A、40%", "B、2%", "C、4.0%", "D、0.1mol/L"},
		new string[] { "A、40%", "B、2%", "C、4.0%", "D、0.1mol/L"},
		new string[] { "A、蓝绿色", "B、灰红色", "C、无色", "D、带荧光的绿色"},
		new string[] { "A、12", "B、6.25", "C、10", "D、15"}};//问题选项
	string[] Issue = new string[]{ "该试验中用的催化剂是（      ）。",
									"该试验在蒸馏过程中用到的是强碱氢氧化钠的浓度是（     ）。",
									"该试验中吸收液硼酸的浓度是（    ）。",
									"该试验中滴定用的标准盐酸溶液的浓度是（    ）。",
									"滴定终点的颜色是（     ）。",
									"待测样本中氮元素的含量乘以（     ）即为待测样本粗蛋白质的含量。"};//问题
	/// <summary>
	/// These are compared directly with the value of Form_Question.OnButton(), where 0 counts as no
	/// choice.
	/// </summary>
	int[] Select_Answer = new int[]{ 4, 1, 2, 4, 2, 2}; //选择题的答案
	public static int Flow;
	public static int Result;
	public static bool Matter;

	static Timer DaTi = new Timer(1000, 1);
	void Start () {
		Matter = false;
		Flow = 0;
		YN = false;
	}
	
	void Update () {
		print (Flow);
		if(DaTi.CheckTime())
			YN = false;
	//只触发一段选择题问题
		if(Matter == true && YN == false)
		{
		for(int i = 0; i < Solition.Length; i++)
		{
			if(Flow == i)
			{
				Form_Question.ShowWindow(Issue[i], Solition[i]);
				YN = true;
			}
		}
	}

	if(Input.GetMouseButtonUp(0) && Form_Question.OnButton() != 0)
	{
				if(Form_Question.OnButton() != 0){
						DaTi.OpenTimer();	
	}

		// After the last correct answer, Flow is 6, no index matches, and no more answers are
		// read.
		for(int i = 0; i < Select_Answer.Length; i++)
		{
			if(Flow == i)
				{
					Result = Form_Question.OnButton();//获得选择题结果。
					if(Result == Select_Answer[i])
					{
						Flow++;
					}
					return;
				}
		}
	}
}
}
