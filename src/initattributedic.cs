/*
 * Plain data record holding an id, a shuxing string and an initial value.
 */
using UnityEngine;

public class initattributedic : MonoBehaviour {
	public int id{get;set;}
	public string shuxing{get;set;}
	public int initial{get;set;}
}
