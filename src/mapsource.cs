/*
 * show rebuilds the region list from mapsource_dic, walking ids 1 to Count, so those keys must be
 * contiguous. It destroys the old entries except the one named 回家模版 and resets the 建筑按钮 buttons.
 * For each region it counts the fight rooms flagged cleared. When all are cleared, it sets the
 * unlock flags of the regions listed in next. A region with KaiQi 0 appears only after its flag is
 * set. Each shown region gets a 地点模板 whose mapMsg receives the region's values.
 */
using UnityEngine;
using gxstructs;
using System.Collections.Generic;
using UnityEngine.UI;

public class mapsource : MonoBehaviour {
	public GameObject 地点模板;
	public GameObject 回家模板;
	public GameObject gridMap;
	public GameObject SaveOb;
	public GameObject 建筑按钮;
	public Dictionary<int, mapsourcedic> mapsource_dic;
	public Dictionary<int, jobdic> job_dic;
	void Start () {
		show ();
	}
	void OnEnable(){
		// Drops the map id that mapMsg.出发 stores.
		PlayerPrefs.DeleteKey ("当前地图ID");
		show ();
	}

	public void show(){
		Debug.LogError ("mapsource show ......................");
		mapsource_dic = SaveOb.GetComponent<InitXml> ().get_mapsource_dic ();
		foreach (Transform child in gridMap.transform) {
			if (child.name == "回家模版") {
				
			} else {
				Destroy (child.gameObject);
			}
		}
		job_dic = SaveOb.GetComponent<InitXml> ().get_job_dic ();
		建筑按钮.GetComponent<copyMapList> ().newButtons ("clear", 建筑按钮); 

		Debug.LogError ("mapsource_dic.Count=="+mapsource_dic.Count);
		for (int i = 1; i <=mapsource_dic.Count ; i++) {
			mapsourcedic dic = mapsource_dic[i];

			//		已通关的关卡数
			Debug.LogError (dic.zhandou);
			List<int> AllSmallMapList = fenge.str_to_int(dic.zhandou);
			
			int open_map_num = 0;
			for (int ii = 0; ii < AllSmallMapList.Count; ii++) {
				if (PlayerPrefs.GetInt ("current_guanqia/"+AllSmallMapList [ii]) >0) {
					open_map_num++; 
				} 
			}
			// An empty fight list also passes this test, since 0 equals 0.
			if (open_map_num == AllSmallMapList.Count) {
				
				Debug.LogError (dic.Name + "open_map_num==" + open_map_num+"  AllSmallMapList.Count="+AllSmallMapList.Count);
				
				string next = dic.next;
				List<int> nexts = fenge.str_to_int(next);
				for (int ii = 0; ii < nexts.Count; ii++) {
					PlayerPrefs.SetInt ("job/mapIds/"+nexts[ii],1);
					Debug.LogError("job/mapIds/"+nexts[ii]);
				}
				// A missing key reads as "", so such a fully cleared region is left out of the
				// list.
				if(	PlayerPrefs.GetString("关卡/物品IDstr/"+dic.Name).Length<=2){
					continue;
				}
			}
			
			
			int ar=dic.ID;
			int open_ar=dic.KaiQi;
			string title = dic.Name;
			
			// KaiQi 0 means the region stays hidden until its job/mapIds flag is 1.
			if (open_ar == 0) {
				int job_mapID = PlayerPrefs.GetInt ("job/mapIds/" + ar);
				if (job_mapID == 0) {
					continue;
				}
				Debug.LogError (ar + "已经开启!!!!");
			}
			
			string mapbg = dic.mapBg;
			float needtime2 = dic.needTime;

			string sourcename = dic.sourceName;
			string shihuang = dic.shihuang;
			string zhandou = dic.zhandou;
			string npcID = dic.npcID;
			int UIID = dic.ID;

			GameObject mapbndi = Instantiate (this.地点模板);
			mapbndi.transform.SetParent (gridMap.transform);
			mapbndi.transform.localScale = new Vector2 (1, 1);
			mapbndi.GetComponent<mapMsg> ().ID = UIID;
			mapbndi.name = title;
			mapbndi.GetComponent<mapMsg> ().副本图片文字.text = title;
			建筑按钮.GetComponent<copyMapList> ().newButtons (title, mapbndi); 
			mapbndi.GetComponent<mapMsg> ().耗时文字.text = needtime2 + "小时";
			mapbndi.GetComponent<mapMsg> ().img.overrideSprite = Resources.Load ("bganniu/" +mapbg, typeof(Sprite)) as Sprite;
			mapbndi.GetComponent<mapMsg> ().sourceIds = fenge.str_to_int(sourcename);
			mapbndi.GetComponent<mapMsg> ().shihuangIds = fenge.str_to_int(shihuang);
			// Cost in whole hours. It is charged by mapMsg.出发 and shown above as "<n>小时".
			mapbndi.GetComponent<mapMsg> ().CostTime = dic.needTime;
			mapbndi.GetComponent<mapMsg> ().副本描述文字.text = dic.content;
			mapbndi.GetComponent<mapMsg> ().zhandouIds = fenge.str_to_int(zhandou);

			// Every id string is assigned; "0" gives [0], which mapsmall lists no task for.
			if(npcID.Length>0){
				mapbndi.GetComponent<mapMsg>().npcIds = fenge.str_to_int(npcID);
			}
		}
	}
}
/// <summary>
/// Holds one region record. sourceName, shihuang, zhandou, npcID and next are id strings that show
/// parses with fenge.str_to_int.
/// </summary>
public class mapsourcedic:MonoBehaviour {
	
	public string content { get; set; }
	public int ID{get;set;}
	public int jobid1{ get; set; }
	public int KaiQi{ get; set; }
	public string next{get;set;}
	public string Name{ get; set; }
	public string mapBg{ get; set; }
	public string addressIcon{ get; set; }
	public int needTime{ get; set; }
	public string attributeID{ get; set; }
	public string num{ get; set; }

	public string sourceName{ get; set; }
	public string shihuang{ get; set; }
	public string zhandou{ get; set; }
	public string NPCName{ get; set; }
	public string npcID{ get; set; }
	public string music{ get; set; }

}
