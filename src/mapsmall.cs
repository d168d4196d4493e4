/*
 * Start and OnEnable both reload the item table and call start2, which leads to InitRoom. InitRoom
 * empties gridMapSmall and builds the entries from the four id lists in a fixed order: fights,
 * gathering, scavenging, then tasks. It reads PlayerPrefs flags to leave out cleared fights and
 * finished or blocked tasks. The first uncleared fight is also shown in firstUI. btnBack swaps
 * back to 外出UI.
 */
using UnityEngine;
using gxstructs;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Region view: lists the uncleared fights, the gathering and scavenging rooms and the open tasks
/// of the region chosen in mapMsg.出发.
/// </summary>
public class mapsmall : MonoBehaviour {
	public List<int> sourceIds ;
	public List<int> shihuangIds ;
	public List<int> zhandouIds ;
	public List<int> npcIds ;
	public int returnTime;//小地图返回主地图时间
	public GameObject saveob; 
	public GameObject firstUI;	//小地图第1个地点UI
	public GameObject 主界面UI;	//根界面,管理内容呈现
	public GameObject 冒险UI;		//小地图界面
	public GameObject 外出UI;		//地图界面	
	public GameObject 采集物模板;	//采集物预制体
	public GameObject 狩猎模板;		//战斗物预制体
	public GameObject 拾荒模板;		//galvaged预制体
	public GameObject 任务模板;		//work预制体
	public int ID;
	public GameObject gridMapSmall;
	public Dictionary<int, mapxiaodic> mapxiao_dic;
	Dictionary<int, itemdic> item_dic;
	public Dictionary<int, jobdic> job_dic;
	public Dictionary<int, monster> monster_dic;
	void Start () {
		GameObject.Find ("Sound").GetComponent<SoundManager> ().refreshUISound ();
		item_dic = saveob.GetComponent<InitXml> ().get_itemdic ();
		int chengzhang = PlayerPrefs.GetInt ("mapsmall_chengzhang");
		if(chengzhang>0){
			PlayerPrefs.SetInt ("mapsmall_chengzhang",0);
		}
		start2 ();
	}
	void OnEnable () {
		GameObject.Find ("Sound").GetComponent<SoundManager> ().refreshUISound ();
		item_dic = saveob.GetComponent<InitXml> ().get_itemdic ();
		int chengzhang = PlayerPrefs.GetInt ("mapsmall_chengzhang");
		if(chengzhang>0){
			PlayerPrefs.SetInt ("mapsmall_chengzhang",0);
		}
		start2 ();
	}
	public void start2(){

		mapxiao_dic = saveob.GetComponent<InitXml> ().get_mapxiao_dic ();
		// Expects mapxiao_dic keys to run 1..Count without gaps; a missing key throws.
		for (int i = 1; i <= mapxiao_dic.Count; i++) {
			mapxiaodic mapxiaoDic = mapxiao_dic [i];
		}
		InitRoom ();
	}
	/// <summary>
	/// Tables are fetched again here because mapMsg.出发 calls this method directly, not only through
	/// start2.
	/// </summary>
	public void InitRoom(){
		mapxiao_dic = saveob.GetComponent<InitXml> ().get_mapxiao_dic ();
		item_dic = saveob.GetComponent<InitXml> ().get_itemdic ();
		foreach (Transform child in gridMapSmall.transform) {
			Destroy (child.gameObject);
		}

		int 狩猎数量 = 0;
		for (int i = 0; i < zhandouIds.Count; i++) {
			int roomID = zhandouIds [i];
			// A 0 ends the fight list entirely, while the other lists skip it: [5,0,7] builds only
			// room 5.
			if (roomID == 0)
				break;
			// Every listed id must be a key of mapxiao_dic, or the lookup throws.
			mapxiaodic dic = mapxiao_dic [roomID];
			//				地点已通关
			if (PlayerPrefs.GetInt ("current_guanqia/"+dic.ID) > 0)
				continue;
			狩猎数量++;
			GameObject mapShouLie = Instantiate (this.狩猎模板);
			mapShouLie.GetComponent<狩猎模板> ().roomID = dic.ID;
			mapShouLie.name = "" + dic.ID;
			mapShouLie.transform.SetParent (gridMapSmall.transform);
			// Reset after parenting, because SetParent keeps the world transform by default and
			// that can alter the scale under a scaled grid.
			mapShouLie.transform.localScale = new Vector2 (1, 1);
			// Only the first uncleared fight is passed to firstUI.
			if (狩猎数量 == 1) {
				firstUI.GetComponent<diyiguanqia> ().show (dic, mapShouLie);
			}
		}

		// Gathering and scavenging rooms, each template filled from its room's row: stamina from
		// needPropertType ("1:8"), the tool and its durability from 耐久 ("6001:1"), hours per action.
		for (int i = 0; i < sourceIds.Count; i++) {
			if (sourceIds [i] == 0)
				continue;
			mapxiaodic dic = mapxiao_dic [sourceIds [i]];
			GameObject mapCaiji = Instantiate (this.采集物模板);
			采集物模板 room = mapCaiji.GetComponent<采集物模板> ();
			room.ID = dic.ID;
			room.体力需求 = str_split_int_tili (dic.needPropertType);
			List<int> tool = str_split_NeedItem (dic.耐久);
			// If the 耐久 string does not parse to exactly two numbers, NeedItemID and 耐久 keep the
			// template's values.
			if (tool.Count == 2) {
				room.NeedItemID = tool [0];
				room.耐久 = tool [1];
			}
			room.NeedTime = dic.perActionNeedTime;
			room.name.text = dic.Name;
			room.总量.text = dic.sourceTotalNum;
			room.采集获得物.text = dic.sourcePerGetName;
			room.需求.text = "体力" + room.体力需求;
			mapCaiji.transform.SetParent (gridMapSmall.transform);
			mapCaiji.transform.localScale = new Vector2 (1, 1);
		}
		for (int i = 0; i < shihuangIds.Count; i++) {
			if (shihuangIds [i] == 0)
				continue;
			mapxiaodic dic = mapxiao_dic [shihuangIds [i]];
			GameObject mapShihuang = Instantiate (this.拾荒模板);
			拾荒模板 room = mapShihuang.GetComponent<拾荒模板> ();
			room.ID = dic.ID;
			room.体力需求 = str_split_int_tili (dic.needPropertType);
			room.NeedTime = dic.perActionNeedTime;
			room.需求.text = dic.Name + " 体力" + room.体力需求;
			mapShihuang.transform.SetParent (gridMapSmall.transform);
			mapShihuang.transform.localScale = new Vector2 (1, 1);
		}

		// When every fight is cleared, firstUI is cleared and the method returns before building
		// tasks. Such a region shows no tasks at all.
		if (狩猎数量 < 1) {
			firstUI.GetComponent<diyiguanqia> ().myClear ();
			return;
		}

		job_dic = saveob.GetComponent<InitXml> ().get_job_dic ();
		for (int i = 0; i < npcIds.Count; i++) {
			if (npcIds [i] == 0)
				continue;
			// Each task id must be a key of both job_dic and mapxiao_dic; the second supplies the
			// icon.
			jobdic dic = job_dic [npcIds [i]];
			mapxiaodic map_i = mapxiao_dic [npcIds [i]];
			//				委托已完成
			if (PlayerPrefs.GetInt ("job/" + npcIds [i]) >= 1)
				continue;
			//				有前置,且前置未完成
			int predecessors = dic.predecessors;
			// For example, predecessors 12 with "job/12" still at 0 hides this task. A
			// predecessors value of 0 means there is nothing to wait for.
			if (predecessors > 0 && PlayerPrefs.GetInt ("job/" + predecessors) < 1)
				continue; 
			GameObject mapRenwu = Instantiate (this.任务模板);
			mapRenwu.GetComponent<任务模板> ().jobID = npcIds [i];
			mapRenwu.GetComponent<任务模板> ().show (npcIds [i]);
			mapRenwu.GetComponent<任务模板> ().img.overrideSprite = Resources.Load ("bganniu/" + map_i.addressIcon, typeof(Sprite)) as Sprite;
			mapRenwu.transform.SetParent (gridMapSmall.transform);
			mapRenwu.transform.localScale = new Vector2 (1, 1);
		}
	}
	//返回父级
	public void btnBack(){
		int smalloffTime = PlayerPrefs.GetInt ("小地图返回时间");
		if (smalloffTime > 0) {
		}
		冒险UI.SetActive (false);
		外出UI.SetActive (true);
		GameObject.Find ("Sound").GetComponent<SoundManager> ().refreshUISound ();
	}
	void Update () {

	}

	/// <summary>
	/// Returns the number after the colon: "1:8" gives 8. It returns 0 when the colon is missing,
	/// first or last. With more colons the last part wins ("1:8:3" gives 3). A non-numeric part
	/// throws FormatException.
	/// </summary>
	public int str_split_int_tili (string split_str) {
		int x = 0;
		if (split_str.IndexOf (":") > 0 && split_str.IndexOf (":") < (split_str.Length - 1)) {
			int p1 = 0;
			int p2 = 0;
			string[] split = System.Text.RegularExpressions.Regex.Split (split_str, "\\:", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			int index = 0;
			foreach (string s in split) {
				if (index == 0) {
					p1 = int.Parse (s);
				} else {
					p2 = int.Parse (s);//					0:20格式
				}
				index++;
			}
			x = p2;
		}
		return x;
	}
	/// <summary>
	/// "6001:1" gives [6001, 1]. It returns an empty list when the colon is missing, first or last.
	/// More colons give more entries, which InitRoom then ignores.
	/// </summary>
	public List<int> str_split_NeedItem (string split_str) {
		List<int> x = new List<int> ();
		if (split_str.IndexOf (":") > 0 && split_str.IndexOf (":") < (split_str.Length - 1)) {
			int p1 = 0;
			int p2 = 0;
			string[] split = System.Text.RegularExpressions.Regex.Split (split_str, "\\:", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			int index = 0;
			foreach (string s in split) {
				if (index == 0) {
					p1 = int.Parse (s);
					x.Add (p1);
				} else {
					p2 = int.Parse (s);//					0:20格式
					x.Add (p2);
				}
				index++;
			}
		}
		return x;
	}
}
