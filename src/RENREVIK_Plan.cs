using UnityEngine;

public class RENREVIK_Plan : MonoBehaviour {
	
	public Texture2D tupian;
	public Texture2D Background;

	//进度条长度
	private static int width;
	
	// Use this for initialization
	void Start () 
	{
		// Reset on each load because the field is static and would otherwise keep the old bar
		// length.
		width = 0;
		BarTimer.OpenTimer ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(BarTimer.CheckTime())
		{
			// Interval 10 becomes 0.01 s in Timer, so 3 pixels per tick fills 862 pixels in about
			// 288 ticks, roughly 2.9 s at most, since CheckTime fires at most once per frame.
			width+=3;
			if(width>=862)
			{
				BarTimer.StopTimer();
				Application.LoadLevel("KaoSiTi");
			}
		}
	}
	void OnGUI()
	{
		// Fixed 1024 by 768 layout; the bar sits at pixel 79, 702 over the background.
		GUI.DrawTexture(new Rect(0,0,1024,768),Background);
		GUI.DrawTexture (new Rect(79,702,width,10),tupian);
	}
	
	//进度条开启计时器
	private static Timer BarTimer = new Timer(10,-1);
}
