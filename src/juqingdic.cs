/*
 * Holds one story entry: an integer ID and its Des text.
 */
using UnityEngine;

public class juqingdic : MonoBehaviour {

	public int ID{ get; set; }
	public string Des{ get; set; }   
}
