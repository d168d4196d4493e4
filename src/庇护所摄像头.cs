/*
 * Start and Update have empty bodies, so attaching this changes nothing.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;

public class 庇护所摄像头 : MonoBehaviour {

 	void Start () {
        
	}
	
	 
	void Update () {
	
	}
}
