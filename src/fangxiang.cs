/*
 * Holds a direction code, default 1, that findroom maps to rotation angles.
 */
using UnityEngine;

public class fangxiang : MonoBehaviour {
	public int par = 1;        
}
