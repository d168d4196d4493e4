/*
 * Start wipes all PlayerPrefs. OnClick hides the start screen and, since 职业选择 was just deleted and
 * reads as 0, always shows the story screen.
 */
using UnityEngine;

public class gamestart : MonoBehaviour {
	public GameObject 初始界面,故事界面;

	public void OnClick () {
		初始界面.SetActive (false);
        PlayerPrefs.DeleteKey ("职业选择");
		if (PlayerPrefs.GetInt ("职业选择") == 0) {
			故事界面.SetActive (true);
		}

		Debug.LogError ("职业选择=="+PlayerPrefs.GetString("职业选择"));
	}
	void Start () {

		PlayerPrefs.DeleteAll ();



	}
	void Update () {

	}
}
