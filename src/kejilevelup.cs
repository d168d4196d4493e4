using UnityEngine;

/// <summary>
/// Attached in the scene but currently does nothing at start.
/// </summary>
public class kejilevelup : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
}
