/*
 * Data record for one item type. InitXml.get_itemdic returns these keyed by int, job reads Name
 * from them, and item carries fields with matching names for each slot.
 */
using UnityEngine;

public class itemdic : MonoBehaviour {

	public int ID{get;set;}
	public string Name{get;set;}
	public string Des{get;set;}
	public string Icon{get;set;}
	public string Type{get;set;}
	public string ShuxingStr{get;set;}
	public int value{get;set;}
	public string Attackcost{get;set;}


	public int 水分{get;set;}
	public int 满腹{get;set;}

	public int 体力{get;set;}
	public int 生命{get;set;}

	public int 精神{get;set;}

	public int 感染{get;set;}

	public int 耐久{get;set;}

	public int fooddebuffid{get;set;}
	public int foodprobability{get;set;}

    public string buffStr { get; set; }
    public string Equipmentattribute{get;set;}
    public string sound{get;set;}
    public string words { get; set; }
    public string colour { get; set; }
    public string daojuhong { get; set; }


}
