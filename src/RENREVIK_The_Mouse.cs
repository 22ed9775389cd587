using UnityEngine;

public class RENREVIK_The_Mouse : MonoBehaviour {

	public Texture mouseTexture;
	// Use this for initialization
	void Start () 
	{
		// The system cursor is hidden so only the texture drawn in OnGUI shows.
		Screen.showCursor = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnGUI()
	{
		Vector3 pos = Input.mousePosition;
		// GUI y grows downward, so the mouse y is flipped against Screen.height; the 135 and 30
		// offsets set where the texture's tip sits.
		GUI.DrawTexture(new Rect(pos.x-135,Screen.height-pos.y-30,mouseTexture.width,mouseTexture.height),mouseTexture);
	}
}
