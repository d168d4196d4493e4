using UnityEngine;
using UnityEngine.UI;
public class aboutUs : MonoBehaviour {
	/// <summary>
	/// Visibility is this GameObject's active state, so calls must come from another object.
	/// </summary>
	public void openUI () {
		gameObject.SetActive (true);
	}
	public void closeUI () {
		gameObject.SetActive (false);
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
