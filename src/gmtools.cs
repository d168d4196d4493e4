using UnityEngine;

public class gmtools : MonoBehaviour {

	/// <summary>
	/// Overwrites both values instead of adding to them.
	/// </summary>
	public void fullkillnum () {
		PlayerPrefs.SetInt ("消灭怪物数量", 100);
		PlayerPrefs.SetInt ("钻石", 4000);
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
