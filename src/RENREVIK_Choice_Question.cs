/*
 * Runs a five-question multiple-choice quiz from the parallel arrays Issue, Solition and
 * Select_Answer, all indexed by the static Flow. Another script opens it by setting the static
 * Matter. Update then shows question Flow through Form_Question.ShowWindow and sets YN so the
 * question is not shown again every frame. A mouse release while Form_Question.OnButton() is
 * nonzero is graded against Select_Answer, and a match advances Flow.
 */
using UnityEngine;
public class RENREVIK_Choice_Question : MonoBehaviour
{
    /// <summary>
    /// True while the current question is on screen; only a passing DaTi.CheckTime() clears it,
    /// which lets the question be shown again.
    /// </summary>
    public static bool YN = false;
    public static int Flow = 0;
    public static int Result;
    public static bool Matter  = false;
    private string[][] Solition = new string[][]{new string[]{"A、550℃" , "B、550℃±10℃" , "C、105℃", "D、15005℃±10℃"} ,
                                                 new string[]{"A、马弗炉" , "B、通风橱" , "C、恒温烘箱" , "D、分析天平"} ,
                                                 new string[]{"A、1h" , "B、3h" , "C、依据实际情况而定" , "D、30min"} ,
                                                 new string[]{"A、用手戴上线手套" , "B、温度高时才用坩埚钳" , "C、用坩埚钳" , "D、看试验条件"} ,
                                                 new string[]{"A、30min" , "B、3h" , "C、时间到了", "D、没有白烟冒出"}};
    private string[] Issue = new string[]{"将一定质量的试样在(    )℃的高温炉中灼烧灼烧完全后余下的残留物质称为灰分。",
                                         "测定饲料中灰分含量，除了分析天平、瓷质坩埚、托盘外，还需用到（    ）。" ,
                                         "恒重瓷质坩埚的时间是（    ）。" ,
                                         "在整个操作过程中，要（     ）方可接触瓷质坩埚。",
                                         "待测样本在电炉上炭化的终点是（     ）。"};      //问题
    /// <summary>
    /// Entry k is the key for Issue[k], compared directly with Form_Question.OnButton(); the click
    /// check excludes 0, so keys are nonzero.
    /// </summary>
    private int[] Select_Answer = new int[]{2,1,4,3,4};
    private static Timer DaTi = new Timer(1000,1);
    void Start ()
    {
        // Static fields keep their values across scene loads, so each Start resets the quiz state.
        Matter =   false;
        Flow = 0;
        YN = false;
    }

    void Update ()
    {
        print(Flow);
        if (DaTi.CheckTime())
        {
            YN = false;
        }
        if(Matter == true && YN == false)
        {
            for(int a = 0 ; a<Solition.Length ;a++)
            {
                if(Flow == a)
                {
                    Form_Question.ShowWindow(Issue[a] , Solition[a]);
                    YN = true;
                }
            }

        }

        if(Input.GetMouseButtonUp(0) && Form_Question.OnButton()!= 0)
        {
            if(Form_Question.OnButton()!= 0)
            {
                DaTi.OpenTimer();                                                   //计时器的关和开，用于桌面问题选项下拉时解决一次点击多次执行点击事件
            }
            for(int j = 0 ; j<Select_Answer.Length ;j++)
            {
                if(Flow == j)
                {
                    Result = Form_Question.OnButton();
                    if(Result == Select_Answer[j])                                       //判断选择操作
                    {
                        Flow = Flow + 1;
                    }
                    else
                    {
                        // A wrong answer exits without advancing Flow, so the same question stays
                        // current.
                        return;
                    }
                }
                // After the fifth correct answer Flow goes from 5 to 6; no Solition index matches
                // 6, so no further question is shown.
                if (Flow == 5)
                {
                    Flow = Flow + 1;
                }


            }
        }





    }
}
