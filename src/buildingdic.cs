/*
 * Holds one building recipe row: an ID, a name and description, up to three material slots each
 * with an id, name and count, a build time, and a requirement text.
 */
using UnityEngine;

public class buildingdic : MonoBehaviour {
	public string needcailiaostr = "";
	public int ID{ get; set;}
	public string Name{ get; set;}
	public string Des{ get; set;}

	public string cailiao{ get; set;}
	public int cailiao1{ get; set;}
	public string cailiao1_name{ get; set;}
	public int cailiao1_num{ get; set;}

	public int cailiao2{ get; set;}
	public string cailiao2_name{ get; set;}
	public int cailiao2_num{ get; set;}

	public int cailiao3{ get; set;}
	public string cailiao3_name{ get; set;}
	public int cailiao3_num{ get; set;}

	public int needTime{ get; set;}

}
