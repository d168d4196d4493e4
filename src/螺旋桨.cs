using UnityEngine;

public class 螺旋桨 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 15 degrees per frame, so spin speed depends on frame rate.
        this.transform.Rotate(new Vector3(0, 15, 0));
	}
}
