/*
 * Builds the upgrade list for one technology category and runs upgrades. OnEnable loads the tables
 * and selects a category through btnList[5]. btnListOnclick sets bigType from the clicked tab's
 * name and calls show. show resets every child banner, then fills MyList in order with each entry
 * of that bigType whose level equals the player's stored level for its type. xinxikuang records
 * the chosen banner; levelUP checks and spends its materials, raises the stored level, marks the
 * entry done, starts the timer and redraws.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class kejiable : MonoBehaviour {
	/// <summary>
	/// Banners filled from index 0 by show; more matching entries than banners throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public List<GameObject> MyList;
	public GameObject Gridbag;
	public GameObject GM;
	public GameObject SaveOb;
	public GameObject 科技信息条;
	public GameObject 背包;
	public GameObject 箱子UI;
	public GameObject 箱子;
	public Dictionary<int, kejidic> keji_dic;
	public Dictionary<int, itemdic> item_dic;

	public Text 边框信息物品名;
	public Text 边框信息所需材料;
	public Text 科技消耗时间;
	public GameObject 信息框按钮;
	public GameObject 未激活信息框按钮;
	/// <summary>
	/// Set only by xinxikuang; levelUP reads the chosen banner from it, so xinxikuang must run
	/// first.
	/// </summary>
	private GameObject 信息条;

	public int 选中科技类型;
	public int 选中科技等级;
	public int 选中科技时间;
	public int 刚升级的科技类型;

	public GameObject 按钮ob;
	public GameObject 时间ob;

	public List<GameObject> btnList;
	/// <summary>
	/// Compared with each kejidic.bigType in show; keeps its old value when a tab name matches no
	/// branch.
	/// </summary>
	public int bigType;

	/// <summary>
	/// The name of btnList[5] decides the starting category; btnListOnclick indexes btnList up to
	/// 9.
	/// </summary>
	void OnEnable() {
		keji_dic= SaveOb.GetComponent<InitXml>().get_keji_dic();
		item_dic= SaveOb.GetComponent<InitXml>().get_itemdic();
		this.btnListOnclick (btnList[5]);
	}


	/// <summary>
	/// Each known tab name shows four of buttons 5 to 9 and one of 0 to 4. For example, "远战2" shows
	/// 5, 7, 8, 9 and 1 and sets bigType 2.
	/// </summary>
	public void btnListOnclick(GameObject ob){
		this.transform.localPosition=new Vector2(this.transform.localPosition.x,0f);
		for (int i = 0; i < btnList.Count; i++) {
			btnList [i].SetActive(false);
		}
		if (ob.name == "近战2") {
			btnList [6].SetActive (true);
			btnList [7].SetActive (true);
			btnList [8].SetActive (true);
			btnList [9].SetActive (true);
			btnList [0].SetActive (true);
			bigType = 1;
		} else if (ob.name == "远战2") {
			btnList [5].SetActive (true);
			btnList [7].SetActive (true);
			btnList [8].SetActive (true);
			btnList [9].SetActive (true);
			btnList [1].SetActive (true);
			bigType = 2;
		} else if (ob.name == "弹药2") {
			btnList [5].SetActive (true);
			btnList [6].SetActive (true);
			btnList [8].SetActive (true);
			btnList [9].SetActive (true);
			btnList [2].SetActive (true);
			bigType = 3;
		} else if (ob.name == "服装2") {
			btnList [5].SetActive (true);
			btnList [6].SetActive (true);
			btnList [7].SetActive (true);
			btnList [9].SetActive (true);
			btnList [3].SetActive (true);
			bigType = 4;
		} else if (ob.name == "其他2") {
			btnList [5].SetActive (true);
			btnList [6].SetActive (true);
			btnList [7].SetActive (true);
			btnList [8].SetActive (true);
			btnList [4].SetActive (true);
			bigType = 5;
		}
		// After any branch, btnList[2] and btnList[7] end up hidden.
		btnList [2].SetActive (false);
		btnList [7].SetActive (false);
		show ();
		this.transform.localPosition=new Vector2(this.transform.localPosition.x,0f);
	}

	/// <summary>
	/// Clearing every banner first keeps material data from an earlier category out of banners
	/// reused for this one.
	/// </summary>
	public void show(){
		foreach (Transform child in this.transform) {
			GameObject ob = child.gameObject;
			ob.GetComponent<kejibanner> ().cailiao1 = 0;
			ob.GetComponent<kejibanner> ().cailiao1_name = string.Empty;
			ob.GetComponent<kejibanner> ().cailiao1_num = 0;
			ob.GetComponent<kejibanner> ().cailiao2 = 0;
			ob.GetComponent<kejibanner> ().cailiao2_name = string.Empty;
			ob.GetComponent<kejibanner> ().cailiao2_num = 0;
			ob.GetComponent<kejibanner> ().cailiao3 = 0;
			ob.GetComponent<kejibanner> ().cailiao3_name = string.Empty;
			ob.GetComponent<kejibanner> ().cailiao3_num = 0;
			ob.GetComponent<kejibanner> ().needcailiaostr = string.Empty;
			ob.GetComponent<kejibanner> ().needcailiaostr2 = string.Empty;
			ob.SetActive(false);
		}

		int bannerCount=0;
		Debug.LogError("keji_dic.Count=="+keji_dic.Count);
		for (int i = 1; i <= keji_dic.Count; i++) {
			kejidic dic = keji_dic [i];
			// Entries whose name contains "拳头" are never listed.
			if(dic.name.IndexOf("拳头")>=0){
				continue;
			}
			int kejiType=dic.type;
			if(bigType!=dic.bigType){
				continue;
			}
			// An unstored type reads as level 0, so its level-0 entry is listed; after an upgrade
			// to 3, the level-3 entry is listed instead.
			int playLevel = PlayerPrefs.GetInt("/keji/"+kejiType,0);
			int dicLevel=dic.level;

			if (playLevel == dicLevel) {
				GameObject ob=MyList[bannerCount];
				Debug.LogError("dic.id=="+dic.id+"ob.name=="+ob.name);
				ob.GetComponent<kejibanner>().ID = dic.id;
				ob.GetComponent<kejibanner>().物品名字.text=dic.name;
				ob.GetComponent<kejibanner>().name=dic.name;
				ob.GetComponent<kejibanner>().描述内容.text=dic.describe;
				ob.GetComponent<kejibanner>().needcailiaostr = string.Empty;
				ob.GetComponent<kejibanner>().needcailiaostr2 = string.Empty;
				ob.GetComponent<kejibanner>().科技等级=dic.level;
				ob.GetComponent<kejibanner>().科技类型=dic.type;
				ob.GetComponent<kejibanner>().消耗时间=dic.needTime;
				ob.GetComponent<kejibanner>().keji_dic= keji_dic;
				str_split(dic.needcailiao,ob,dic);
				MyList[bannerCount].SetActive (true);
				bannerCount++;
			}
		}
		this.transform.localPosition=new Vector2(this.transform.localPosition.x,0f);
	}


	/// <summary>
	/// The upgrade button is hidden when all three material counts are 0, the case levelUP reports
	/// as maximum level.
	/// </summary>
	public void xinxikuang(string name,string needcailiao,GameObject 信息条ob,int kejiLevel,int kejiType,int kejiTime){
		信息条=信息条ob;
		边框信息物品名.text=name;
		边框信息所需材料.text=信息条ob.GetComponent<kejibanner>().needcailiaostr2;
		科技消耗时间.text="升级消耗"+信息条ob.GetComponent<kejibanner>().消耗时间+"小时";
		选中科技类型=kejiType;
		选中科技等级=kejiLevel;
		选中科技时间=kejiTime;
		int caili1 = 信息条.GetComponent<kejibanner>().cailiao1_num;
		int caili2 = 信息条.GetComponent<kejibanner>().cailiao2_num;
		int caili3 = 信息条.GetComponent<kejibanner>().cailiao3_num;
		if (caili1 == 0 && caili2 == 0 && caili3 == 0) {
			按钮ob.SetActive(false);
		} else {
			按钮ob.SetActive(true);
		}
	}

	/// <summary>
	/// The bag counts are read by material name through initItem.getItemNum before anything is
	/// spent.
	/// </summary>
	public void levelUP(){
		Debug.LogError("levelUP() ...."+Random.Range(1,8888));
		string cailiaoName1,cailiaoName2,cailiaoName3;
		int cailiaoNum1,cailiaoNum2,cailiaoNum3;
		cailiaoName1 = 信息条.GetComponent<kejibanner>().cailiao1_name;
		cailiaoName2 = 信息条.GetComponent<kejibanner>().cailiao2_name;
		cailiaoName3 = 信息条.GetComponent<kejibanner>().cailiao3_name;
		cailiaoNum1 = 信息条.GetComponent<kejibanner>().cailiao1_num;
		cailiaoNum2 = 信息条.GetComponent<kejibanner>().cailiao2_num;
		cailiaoNum3 = 信息条.GetComponent<kejibanner>().cailiao3_num;
		int itemNum1=Gridbag.GetComponent<initItem>().getItemNum(cailiaoName1);
		int itemNum2=Gridbag.GetComponent<initItem>().getItemNum(cailiaoName2);
		int itemNum3=Gridbag.GetComponent<initItem>().getItemNum(cailiaoName3);
		if (cailiaoNum1 == 0 && cailiaoNum2 == 0 && cailiaoNum3 == 0) {
			if(fenge.checklan()=="en"){
				fenge.tishi("Max Level now");
			}else{
				fenge.tishi("已达最高等级");
			}
			return;
		}
		// Nothing is spent unless all three materials are covered, so a shortfall leaves the bag
		// unchanged.
		if (cailiaoNum1 <= itemNum1 && cailiaoNum2 <= itemNum2 && cailiaoNum3 <= itemNum3) {
			if(cailiaoNum1>0){
				Gridbag.GetComponent<initItem>().costItem(cailiaoName1,cailiaoNum1);
			}
			if(cailiaoNum2>0){
				Gridbag.GetComponent<initItem>().costItem(cailiaoName2,cailiaoNum2);
			}
			if(cailiaoNum3>0){
				Gridbag.GetComponent<initItem>().costItem(cailiaoName3,cailiaoNum3);
			}
			
			// Example: type 3 at level 2 is stored as 3 under "/keji/3", and the show call below
			// then lists the level-3 entry.
			选中科技等级=选中科技等级+1;
			PlayerPrefs.SetInt("/keji/"+选中科技类型,选中科技等级);
			Gridbag.GetComponent<initItem>().属性刷新();
			刚升级的科技类型=选中科技类型;
			PlayerPrefs.SetInt("进度条",选中科技时间);
			时间ob.GetComponent<time>().addHour(选中科技时间);
			setKejiNum(选中科技类型,选中科技等级);
			箱子UI.GetComponent<MyBox>().zhengli();
		} else {
			// On a shortfall the message is only stored in PlayerPrefs under "tishiwenzi".
			PlayerPrefs.SetString("tishiwenzi","材料不足无法升级!");
		}
		show ();
	}

	/// <summary>
	/// Sets "keji/done/"+id to 1 for every entry matching both type and level; returns the last
	/// matching id, or 0 when none matches.
	/// </summary>
	private int setKejiNum(int kejiType ,int kejiLevel){
		int kejiID=0;
		for (int i = 1; i <= keji_dic.Count; i++) {
			kejidic dic = keji_dic [i];
			int NkejiType=dic.type;
			int NkejiLevel=dic.level;
			if(kejiType==NkejiType){
				if(kejiLevel==NkejiLevel){
					kejiID=dic.id;
					PlayerPrefs.SetInt("keji/done/"+kejiID,1);
				}
			}
		}
		return kejiID;
	}

	/// <summary>
	/// Returns the funcNum of the first entry whose type matches and whose level equals the stored
	/// level, or 0. It reloads keji_dic itself, so it works before OnEnable has run.
	/// </summary>
	public int kejiLevel(int kejiType){
		keji_dic= SaveOb.GetComponent<InitXml>().get_keji_dic();
		int funcNum=0;
		int level=0;
		level = PlayerPrefs.GetInt("/keji/"+kejiType,0);
		Debug.LogError("kejiLevel=="+level);
		for (int i = 1; i <= keji_dic.Count; i++) {
			kejidic dic2 = keji_dic [i];
			int kejiType2=dic2.type;
			int kejiLevel2=dic2.level;
			if(kejiType==kejiType2){
				if(level==kejiLevel2){
					funcNum=dic2.funcNum;
					break;
				}
			}
		}
		return funcNum;
	}


	/// <summary>
	/// Uses the same "|" and ":" format as jobdrop; each "key:value" pair goes to the banner's
	/// addcailiao together with item_dic.
	/// </summary>
	public List<string> str_split(string split_str,GameObject itemob,kejidic dic){
		List<string> split_L = new List<string> ();
		if (split_str.IndexOf ("|") > 0 && split_str.IndexOf ("|") < split_str.Length - 1) {
			string[] words = Regex.Split (split_str, @"\|", RegexOptions.IgnoreCase);
			foreach (string s in words) {
				str_split_int (s,itemob,dic);
				split_L.Add (s);
			}
		} else {
			str_split_int (split_str,itemob,dic);
			split_L.Add (split_str);
		}
		return split_L;
	}
	
	/// <summary>
	/// A part without ":" is parsed but never reaches addcailiao; non-numeric parts make int.Parse
	/// throw.
	/// </summary>
	public List<int> str_split_int( string split_str,GameObject itemob,kejidic dic){
		List<int> split_L = new List<int> ();
		if (split_str.IndexOf (":") > 0 && split_str.IndexOf (":") < split_str.Length - 1) {
			int itemob_atribute_key=0,itemob_atribute_value=0;
			string[] words = Regex.Split (split_str, @"\:", RegexOptions.IgnoreCase);
			int i = 0;
			foreach (string s in words) {
				if(i==0){
					itemob_atribute_key=int.Parse(s);
				}else{
					itemob_atribute_value=int.Parse(s);
				}
				split_L.Add (int.Parse (s));
				i++;
			}
			SetAtribute (itemob_atribute_key, itemob_atribute_value,itemob ,dic);
		} else {
			split_L.Add (int.Parse (split_str));
		}
		return split_L;
	}
	
	void SetAtribute(int itemob_atribute_key, int itemob_atribute_value,GameObject itemob,kejidic dic){
		itemob.GetComponent<kejibanner>().addcailiao (itemob_atribute_key,itemob_atribute_value,item_dic);
	}

}
