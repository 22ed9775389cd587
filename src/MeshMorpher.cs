using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(MeshFilter))]
public class MeshMorpher:MonoBehaviour { 

	public Mesh[] states;
	private Mesh _mesh;
	private Vector3[] _vertices;
	private List<Vector3[]> _vertPos = new List<Vector3[]>();
	/// <summary>
	/// With no states assigned, the object's own mesh becomes the only state so that index 0
	/// exists.
	/// </summary>
	void Awake()
	{
		_mesh = gameObject.GetComponent<MeshFilter>().mesh;
		if(states.Length<1)
		{
			states = new Mesh[]{_mesh};
		}
		_vertices = states[0].vertices;
		foreach(Mesh item in states)
		{
			_vertPos.Add(item.vertices);
		}
	}
	public void SetMeshState(float percent=0f)
	{
		if(states.Length<1)
		{
			return;
		}
		percent = Mathf.Clamp01(percent);//限制一个数值在min和max范围内,避免传入过大
		// Gap between neighbouring states; with 3 states it is 0.5, and with one state it divides
		// by zero.
		float gap = 1f/(states.Length-1);
		// Example with 3 states: percent 0.7 gives index 2 and blends state 1 into state 2 by 0.2
		// / 0.5 = 0.4.
		int index = Mathf.CeilToInt(percent/gap);
		for(int i = 0; i< _vertices.Length; i++)
		{
			_vertices[i]=Vector3.Lerp(_vertPos[Mathf.Clamp(index-1,0,index)][i],_vertPos[index][i],(percent%gap)/gap);
			// On a state's own value (or at exactly 1) the remainder is 0, which would pick the
			// previous state, so that state is set directly.
			if(percent == 1f || percent%gap == 0f)
			{
				_vertices[i]=_vertPos[index][i];
			}
		}
		// The array is written back whole, since changing the vertices array alone does not update
		// the mesh.
		_mesh.vertices = _vertices;
	}
}
