/*
 * Holds one room record. mapsmall reads ID, Name, addressIcon, perActionNeedTime, sourceTotalNum,
 * sourcePerGetName, needPropertType in the "1:8" form and 耐久 in the "6001:1" form. Each instance
 * starts with its own five empty lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class mapxiaodic : MonoBehaviour {
	public int ID{get;set;}
	public int fenzu{ get; set; }
	public int jobid{ get; set; }
	public string Name{ get; set; }
	public string addressIcon{ get; set; }
	public int perActionNeedTime{ get; set; }
	public string sourcePerGetName{ get; set; }
	public string sourcePerGetIDNew{ get; set; }
	public string sourcePerGetIDNewNum{ get; set; }
	public string needNum{ get; set; }
	public string sourceTotalNum{ get; set; }
	public string sourceTotalNumOld{ get; set; }
	public string sourceGrowSpeed{ get; set; }
	public string needPropertType{ get; set; }
	public string 耐久{ get; set; }
	public string 获得物品{ get; set; }
	public string totalSourceNum{ get; set; }
	public string monster{ get; set; }
	public string monsterid{ get; set; }
	public string monsterNum{ get; set; }
	public string jilv{ get; set; }
	public string shuaxin{ get; set; }
	public string xianshi{ get; set; }
	public List<int> IDList = new List<int>();
	public List<int> IDNumList  = new List<int>();
	public List<int> TotalList = new List<int>();
	public List<int> TotalListOld = new List<int>();
	public List<int> sourceGrowSpeedList = new List<int>();
}
