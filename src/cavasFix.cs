/*
 * Widens the attached camera's field of view on screens taller than the 1355 by 750 reference
 * aspect, scaling it by the extra height.
 */
using UnityEngine;
//摄像机固定cavas大小
public class cavasFix : MonoBehaviour {

	void Start () {

		float width = 1355;
		float height = 750;
		float xs;
		if (System.Convert.ToSingle (Screen.height) / (Screen.width) > height / width) {
			xs = Mathf.RoundToInt (width / Screen.width * Screen.height);

		} else {
			xs = height;
		}

		Camera myCamera = GetComponent<Camera> ();

		float con=xs /height;

		myCamera.fieldOfView = myCamera.fieldOfView * (con);
	}
}
