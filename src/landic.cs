/*
 * A language record of three string fields, each empty by default.
 */
using UnityEngine;

public class landic:MonoBehaviour
{
	public string key="";
	public string jap="";
	public string en="";
}
