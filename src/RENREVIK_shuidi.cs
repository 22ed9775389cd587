/*
 * Shows this object's renderer once it is between heights 5.2459 and 6.464, and destroys the
 * object when it collides with ______036. Once Capsule7 reaches 5.2459 or lower, it recolors
 * ______036.
 */
using UnityEngine;

public class RENREVIK_shuidi : MonoBehaviour {

	void Start () {
	
	}

		void OnCollisionEnter(Collision collision)
	    {
		print (collision.gameObject.name);
        if (collision.gameObject.name == "______036")
        {
            Destroy(gameObject);
		}//容器名称
	}

	void Update (){
		// This code only turns the renderer on and never turns it off.
		if(gameObject.transform.position.y <= 6.464)
		{
				if(gameObject.transform.position.y >= 5.2459)//和带有“RENREVIK_ColorChang”脚本的“Capsule7”位置有关
			gameObject.renderer.enabled = true;
		}


		if(GameObject.Find("Capsule7").transform.position.y <= 5.2459)
			GameObject.Find("______036").renderer.material.color = new Color(234f/255,17f/255,17f/255);
	}
}
