/*
 * Lists tech upgrades and spends diamonds to raise them. show rebuilds one banner per tech type
 * from the row whose level matches the level saved under /keji/ plus the type. levelUP raises a
 * type by one level, marks the new row done, deducts the cost and redraws. kejiLevel reports the
 * funcNum of a type's current row.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
public class cailiaoku : MonoBehaviour {
	public GameObject SaveOb;
	public Dictionary<int,kejidic> keji_dic;
	public Dictionary<int,itemdic> item_dic;
	public int bigType;
	public GameObject 科技信息条 ;
	private GameObject 信息条;
	public int 选中科技类型;
	public int 选中科技等级;
	public int 选中科技时间;

	public int 刚升级的科技类型;

	public GameObject 当前UI;
	void Start () {
		
		keji_dic = SaveOb.GetComponent<InitXml> ().get_keji_dic ();
		item_dic = SaveOb.GetComponent<InitXml> ().get_itemdic ();
		show ();
	}
	public void show(){
		foreach(Transform tran in transform){
			Destroy(tran.gameObject);
		}
		Debug.LogError ("keji_dic.Count=="+keji_dic.Count);
		// Rows are read by id 1 to Count, so the table's keys must run consecutively from 1. Rows
		// with bigType below 100 are left out, and a type with no saved level counts as level 0.
		for (int i = 1; i <= keji_dic.Count; i++) {
			kejidic dic= keji_dic [i];
			int type = dic.type;
			if (dic.bigType < 100) {
				continue;
			}
			int playLevel = PlayerPrefs.GetInt ("/keji/" + type);
			int level = dic.level;
			if (playLevel == level) {
				
				Debug.LogError (dic.name);
				GameObject 材料里 = GameObject.Instantiate(科技信息条);
				材料里.transform.SetParent( transform);
				材料里.transform.localScale = new Vector2(1,1);
				材料里.GetComponent<kejibanner>().ID = dic.id;
				材料里.GetComponent<kejibanner> ().物品名字.text = dic.name ;
				材料里.name = dic.name;
				材料里.GetComponent<kejibanner> ().描述内容.text = dic.describe+"";
				材料里.GetComponent<kejibanner> ().所需材料.text = "X"+ dic.needTime;
				材料里.GetComponent<kejibanner> ().所需材料.gameObject.SetActive(true);
				材料里.GetComponent<kejibanner> ().needcailiaostr = "X20";
				材料里.GetComponent<kejibanner> ().科技等级= dic.level;
				材料里.GetComponent<kejibanner> ().科技类型 = dic.type;
			}
		}
	}

	public void kejiLevelUP(){
		if (fenge.checklan () == "en") {
			fenge.tishi("Science  upgrade!");
		} else {
			fenge.tishi("科技开始升级罗!");
		}
	}
	public void levelUP(int ID){
		Debug.LogError ("cailiaoku levelup");
		keji_dic = SaveOb.GetComponent<InitXml> ().get_keji_dic ();
		kejidic dic= keji_dic [ID];
		// A needcailiao shorter than two characters marks the top level. The cost is needTime
		// diamonds: a level 2 row with needTime 30 and 50 diamonds saves level 3 and leaves 20.
		if (dic.needcailiao.Length < 2) {
			if (fenge.checklan () == "en") {
				fenge.tishi ("Max Level!");
			} else {
				fenge.tishi ("已达最高等级!");
			}
			return;
		}
		if (PlayerPrefs.GetInt ("钻石") >= dic.needTime) {
			选中科技等级 = dic.level + 1;
			PlayerPrefs.SetInt ("/keji/" + dic.type, 选中科技等级);
			// Marks the upgraded row's type at its new level as done.
			刚升级的科技类型= dic.type;
			setKejiNum (dic.type, 选中科技等级);


			PlayerPrefs.SetInt ("钻石", PlayerPrefs.GetInt ("钻石")-dic.needTime);
		}else{
			if (fenge.checklan () == "en") {
				fenge.tishi ("Diamond shortage!");
			} else {
				fenge.tishi ("钻石不足无法升级!");
			}
			
			return;
		}
		show ();
	}
	/// <summary>
	/// Scans every row, so each row that matches the type and level gets its keji/done flag.
	/// Returns the last matching id, or 0.
	/// </summary>
	int setKejiNum(int kejiType,int kejiLevel){
		int result = 0;
		for (int i = 1; i <=  keji_dic.Count; i++) {
			kejidic dic= keji_dic [i];
			if (kejiType == dic.type && kejiLevel == dic.level) {
				result = dic.id;
				PlayerPrefs.SetInt ("keji/done/"+result,1);
			}
		}
		return result;
	}
	/// <summary>
	/// Returns the funcNum of the row matching the type's saved level, or 0 when no row matches.
	/// </summary>
	public int kejiLevel(int kejiType){
		keji_dic = SaveOb.GetComponent<InitXml> ().get_keji_dic ();
		int result=0;
		int level = 0;

		level = PlayerPrefs.GetInt ("/keji/" + kejiType);
		Debug.LogError ("kejiLevel=="+level);
		for (int i = 1; i <= keji_dic.Count; i++) {
			kejidic dic= keji_dic [i];
			if(kejiType == dic.type && level == dic.level){
				result = dic.funcNum;
				break;
			}
		}
		return result;
	}

	public void closeUI(){
		当前UI.SetActive (false);
	}
	public void openUI(){
		当前UI.SetActive (true);
	}
}
