using UnityEngine;

public class tomainUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Wipes every PlayerPrefs key, including all save data, before loading scene 1.
    /// </summary>
    public void gotoMainUI() {
        PlayerPrefs.DeleteAll();
        Application.LoadLevel(1);
    }
}
