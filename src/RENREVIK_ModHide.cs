/*
 * Shows and hides named scene objects by switching the Renderer and the Collider on the same
 * object, finding each one with GameObject.Find. Each call also appends the names it handled to
 * one of the static ArrayLists, which are shared by all instances and never cleared here.
 */
using UnityEngine;
using System.Collections;
public class RENREVIK_ModHide : MonoBehaviour
{
    static ArrayList Modfalse = new ArrayList();//定义一个动态数组
    static ArrayList Modtrue = new ArrayList();//定义一个动态数组
    static ArrayList CollModflase = new ArrayList();//定义一个动态数组
    static ArrayList CollModtrue = new ArrayList();//定义一个动态数组
    static ArrayList FAllMod = new ArrayList();
    static ArrayList TAllMod = new ArrayList();
    void Start()
    {      
      

    }
    void Update()
    {
	    
    }
    //模型隐藏和显示的控制
    public static void FAMod(params string[] Model)
    {
        for (int a = 0; a < Model.Length; a++)
        {
            Modfalse.Add(Model[a]);
            // Only the renderer is switched off, so the object stays active and GameObject.Find,
            // which returns only active objects, can still locate it for the matching show call.
            GameObject.Find(Model[a]).renderer.enabled = false;
            GameObject.Find(Model[a]).renderer.collider.enabled = false;
        }
    }
    public static void TAMod(params string[] Model)
    {
        for (int a = 0; a < Model.Length; a++)
        {
            Modfalse.Add(Model[a]);
            GameObject.Find(Model[a]).renderer.enabled = true;
            GameObject.Find(Model[a]).renderer.collider.enabled = true;
        }
    }
    //单模型隐藏和显示控制
    public static void FModName(params string[] Model)
    {
        for (int a = 0; a < Model.Length; a++)
        {
            Modfalse.Add(Model[a]);
            GameObject.Find(Model[a]).renderer.enabled = false;
        }

    }
    public static void TModName(params string[] Model)
    {
        for (int a = 0; a < Model.Length; a++)
        {
            Modtrue.Add(Model[a]);
            GameObject.Find(Model[a]).renderer.enabled = true;
        }
    }

    //碰撞体隐藏和显示的控制                     
    public static void FCollName(params string[] CollModel)
    {
        for (int a = 0; a < CollModel.Length; a++)
        {
            CollModflase.Add(CollModel[a]);        //碰撞体添加隐藏项
            GameObject.Find(CollModel[a]).renderer.collider.enabled = false;
        }
    }

    public static void TCollName(params string[] CollModel)
    {
        for (int a = 0; a < CollModel.Length; a++)
        {
            CollModtrue.Add(CollModel[a]);        //碰撞体添加显示项
            GameObject.Find(CollModel[a]).renderer.collider.enabled = true;
        }
    }
}
