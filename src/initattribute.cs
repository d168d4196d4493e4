using UnityEngine;

/// <summary>
/// Empty component with no behaviour; it only exists so it can be attached in the scene.
/// </summary>
public class initattribute : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
