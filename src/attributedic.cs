using UnityEngine;

/// <summary>
/// Holds only an ID and a Name; Start and Update do nothing.
/// </summary>
public class attributedic : MonoBehaviour {
    public int ID { get; set; }
    public string Name { get; set; }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
