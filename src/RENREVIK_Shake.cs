/*
 * While the static Switch is true, each frame sets the attached MeshMorpher's state to
 * abs(sin(20·time)), which moves between 0 and 1.
 */
using UnityEngine;

public class RENREVIK_Shake : MonoBehaviour {
public static bool Switch;
	MeshMorpher morpher;
	void Start () {
		Switch = false;
		morpher = GetComponent<MeshMorpher>();
	}
	
	void Update () {
		if(Switch == true)
		morpher.SetMeshState(Mathf.Abs(Mathf.Sin(Time.time * 20)));
	}
}
