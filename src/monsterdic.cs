/*
 * Holds one monster's stats. The three drop fields are strings; monsterfight's dropItemIDListAdd,
 * dropMostNumListAdd and dropPercentListAdd each split such a string on '|' into ints.
 */
using UnityEngine;

public class monsterdic  {
	public int ID{get;set;}
	public int model{ get; set; }
	public string Name{ get; set; }
	public int distance{ get; set; }
	public int hp{ get; set; }
	public int atk{ get; set; }
	public int atkRange{ get; set; }
	public float speed{ get; set; }
	public string dropItemID{ get; set; }
	public string dropMostNum{ get; set; }
	public string dropPercent{ get; set; }
	public int defenceA{ get; set; }
	public int defenceB{ get; set; }
	public int defenceMagic{ get; set; }
	public monsterdic(){
		
	}
}
