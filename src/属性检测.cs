/*
 * Start and Update have empty bodies, so attaching this changes nothing.
 */
using UnityEngine;

public class 属性检测 : MonoBehaviour {

	void Start () {
	
	}


	void Update () {
	
	}
}
