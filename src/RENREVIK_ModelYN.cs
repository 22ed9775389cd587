/*
 * Switches renderers, and in some methods colliders, on the children of objects found by name,
 * leaving the named parent itself unchanged. SetGameObjectCillider and SetGameObject go down one
 * level. SetChildList and CSetChildList recurse by looking each child up again with
 * GameObject.Find on its name.
 */
using UnityEngine;
public class RENREVIK_ModelYN : MonoBehaviour
{
    // 模型显示隐藏库
    void Start()
    {     
        
    }

    void Update()
    {
	    
    }

    // 模型的显示和隐藏控制 
    public static void SetGameObjectCillider(bool IS, params string[] obj)//是否开关  /*游戏物体名字列表*/
    {
        for (int a = 0; a < obj.Length; a++)
        {
            Transform tr = GameObject.Find(obj[a]).transform;
            int count = tr.childCount;                            //获得父物体的子物体数量
            for (int i = 0; i < count; i++)                       //遍历子物体
            {
                if (tr.GetChild(i).childCount > 0)
                {
                    if (tr.GetChild(i).renderer != null)          //是否附带网格渲染器
                    {
                        tr.GetChild(i).renderer.enabled = IS;      //开启或关闭该子物体的网格渲染器
                        tr.GetChild(i).renderer.collider.enabled = IS;      //开启或关闭该子物体的碰撞体
                    }
                }
                else
                {
                    tr.GetChild(i).renderer.enabled = IS;          //开启或关闭该子物体的网格渲染器
                    tr.GetChild(i).renderer.collider.enabled = IS; //开启或关闭该子物体的碰撞体
                }

            }
        }
    }

    /// <summary>
    /// Same one-level walk as SetGameObjectCillider, but colliders keep their state.
    /// </summary>
    public static void SetGameObject(bool IS, params string[] obj)//是否开关  /*游戏物体名字列表*/
    {
        for (int a = 0; a < obj.Length; a++)
        {
            Transform tr = GameObject.Find(obj[a]).transform;
            int count = tr.childCount;                            //获得父物体的子物体数量
            for (int i = 0; i < count; i++)                       //遍历子物体
            {
                if (tr.GetChild(i).childCount > 0)
                {
                    if (tr.GetChild(i).renderer != null)          //是否附带网格渲染器
                    {
                        tr.GetChild(i).renderer.enabled = IS;      //开启或关闭该子物体的网格渲染器
                    }                    
                }
                else
                {
                    tr.GetChild(i).renderer.enabled = IS;          //开启或关闭该子物体的网格渲染器
                }

            }
        }
    }

    /// <summary>
    /// Recursion looks up each child again by name with GameObject.Find. With duplicate names it
    /// descends the first active match, which may not be this child. An inactive child is not
    /// found, so the lookup fails.
    /// </summary>
    public static void SetChildList(string TN, bool IS)
    {
        Transform tr = GameObject.Find(TN).transform;
        int count = tr.childCount;                                            //获得当前Transform中所有的孩子的数量
        for (int i = 0; i < count; i++)                                  //迭代这个孩子数组
        {
            //如果这个孩子下面还有孩子.则递归方式调用
            if (tr.GetChild(i).childCount > 0)
            {
                if (tr.GetChild(i).renderer != null)                               //如果有渲染器组件
                 tr.GetChild(i).renderer.enabled = IS;                       //隐藏这个渲染器 
                SetChildList(tr.GetChild(i).name, IS);            //递归调用        
            }
            //否则设置当前孩子为不显示
            else
            {
             // Leaf children must have a renderer.
             tr.GetChild(i).renderer.enabled = IS;
            }
        }
    }
    public static void CSetChildList(string TN, bool IS)
    {
        Transform tr = GameObject.Find(TN).transform;
        int count = tr.childCount;                                            //获得当前Transform中所有的孩子的数量
        for (int i = 0; i < count; i++)                                  //迭代这个孩子数组
        {
            //如果这个孩子下面还有孩子.则递归方式调用
            if (tr.GetChild(i).childCount > 0)
            {
                if (tr.GetChild(i).renderer != null)                               
                {
                    tr.GetChild(i).renderer.enabled = IS;//隐藏这个渲染器 
                    tr.GetChild(i).collider.enabled = IS;//隐藏这个碰撞体 
                }
                // Deeper levels go through SetChildList, so colliders change only on the first
                // level below TN; grandchildren change renderers only.
                SetChildList(tr.GetChild(i).name, IS);            //递归调用        
            }
            //否则设置当前孩子为不显示
            else
            {
                tr.GetChild(i).renderer.enabled = IS;
                tr.GetChild(i).collider.enabled = IS;
            }
        }
    }
}
