/*
 * Data record for one job, as returned by InitXml.get_job_dic. job reads the requirement strings
 * needitemid and attribute, the three button texts, skillid, monsterid, and the mapIds and openid
 * lists that wellDone picks from at random.
 */
using UnityEngine;
using System.Collections.Generic;

public class jobdic : MonoBehaviour {
	public int ID{get;set;}
	public string Name{get;set;}
	public string attribute{ get; set;}
	public List<int> attributeID{ get; set;}
	public List<int> attributeNum{ get; set;}
	public string needitemid{get;set;}
	public int skillid{get;set;}
	public string itemid1{get;set;}
	public string itemid2{get;set;}
	public string itemid3{get;set;}
	public string Buttontext1{get;set;}
	public string Buttontext2{get;set;}
	public string Buttontext3{get;set;}
	public string openid{get;set;}
	public string mapIds{get;set;}
	public int monsterid{get;set;}
	public int close{get;set;}
	public string des1{get;set;}
	public string des2{get;set;}
	public string des3{get;set;}
	public string des4{get;set;}
	public int repeat{get;set;}
	public int predecessors{get;set;}

}
