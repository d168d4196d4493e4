/*
 * Data record for one skill. jineng reads ID, skillbuffID, name, skill, level and Figure from it
 * to decide which entries to draw and how to draw them.
 */
using UnityEngine;

public class jinengdic : MonoBehaviour {
	public int ID{get;set;}

	public int skillbuffID{get;set;}

	public string name{get;set;}

	public string skill{get;set;}

	public int level{get;set;}

	public int par{get;set;}


	public int Percentage{get;set;}

	public int attribute{get;set;}

	public string Figure{get;set;}

	public int Front{get;set;}


}
