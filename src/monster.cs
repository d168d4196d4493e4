/*
 * A plain record with settable properties and an empty constructor. mapsmall and monsterfight each
 * declare an int-keyed dictionary of this type.
 */
using UnityEngine;

public class monster  {
	public int ID{get;set;}
	public int KaiQi{ get; set; }
	public string Name{ get; set; }
	public string mapBg{ get; set; }
	public int addressIcon{ get; set; }
	public int needTime{ get; set; }
	public int attributeID{ get; set; }
	public int num{ get; set; }

	public string sourceName{ get; set; }
	public string shihuang{ get; set; }
	public string zhandou{ get; set; }
	public string NPCName{ get; set; }
	public int npcID{ get; set; }


	public monster(){
		
	}
}
