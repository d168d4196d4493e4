/*
 * Runs one gather action on a small map and shows up to four dropped items as pickable slots. show
 * rebuilds the shared static id and quantity lists from the map row's 获得物品 text. Rows on the
 * stamina-gated path spend stamina, drop distinct random slots, deduct from the map's saved totals
 * and advance the clock; other rows drop slots by fixed odds. getItem and 全部拾取 move shown drops
 * into the bag and hide them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class caiji : MonoBehaviour {

	public GameObject 原来的小地图;
	public GameObject gridbag ;
	public GameObject ob1;
	public GameObject ob2;
	public GameObject ob3;
	public GameObject ob4;

	public int ob1ID;
	public int ob2ID;
	public int ob3ID;
	public int ob4ID;
	public int ob1num;
	public int ob2num;
	public int ob3num;
	public int ob4num;

	public Text ob1numtxt;
	public Text ob2numtxt;
	public Text ob3numtxt;
	public Text ob4numtxt;
	public int ID =1;

	public GameObject saveob ;
	private Dictionary<int,mapxiaodic> mapxiao_dic;
	public GameObject 采集ui ;
	public GameObject 冒险ui ;
	void Start () {
		mapxiao_dic = saveob.GetComponent<InitXml> ().get_mapxiao_dic ();
	}
	public void show(){
		// The lists are static and str_split only appends, so clearing them here keeps earlier
		// gathers' items from piling up. Position i in both lists describes the same item.
		构建_物品ID列表.Clear();
		构建_物品数量列表.Clear();
		ob1.SetActive (false);
		ob2.SetActive (false);
		ob3.SetActive (false);
		ob4.SetActive (false);
		mapxiao_dic = saveob.GetComponent<InitXml> ().get_mapxiao_dic ();
		mapxiaodic mapdic = mapxiao_dic [ID];
		List<int> sc_lst = fenge.str_to_int (mapdic.sourceTotalNum);
		int totalNum;
		// A stored value of 0 means no total is saved yet, so the first number that
		// fenge.str_to_int yields from sourceTotalNum is stored.
		if (PlayerPrefs.GetInt ("smallmap/" + ID + "/sourceTotalNum") == 0) {
			totalNum = sc_lst [0];
			PlayerPrefs.SetInt ("smallmap/" + ID + "/sourceTotalNum", totalNum);
		} else {
			totalNum = PlayerPrefs.GetInt ("smallmap/" + ID + "/sourceTotalNum");
		}

		str_split(mapdic.获得物品);

		int fenzu = mapdic.fenzu;
		// Map rows whose fenzu lies in 1000 to 1999 take the stamina-gated path; all other rows
		// take the free path below.
		if (fenzu >= 1000 && fenzu < 2000) {
			string tiliStr = mapdic.needPropertType;
			int tili = str_split_int_tili (tiliStr);
			Debug.LogError ("tili===="+tili+"PlayerPrefs.GetInt (体力)"+PlayerPrefs.GetInt ("体力"));
			// Stamina must be strictly greater than the cost. Having exactly the cost counts as
			// too little. A refused gather drops nothing and spends no time.
			if (tili < PlayerPrefs.GetInt ("体力")) {
				int now = PlayerPrefs.GetInt ("体力");
				PlayerPrefs.SetInt ("体力", now - tili);
			} else {
				if (fenge.checklan () == "en") {
					fenge.tishi ("Physical deficiency!");
				} else {
					fenge.tishi ("体力不足，无法采集!");
				}
				return;
			}
			//随机排序0，1，2，3值的数组
			List<int> candidates = new List<int>();
			if(构建_物品ID列表.Count >= 1)
			{
				candidates.Add(0);
			}
			if(构建_物品ID列表.Count >= 2)
			{
				candidates.Add(1);
			}
			if(构建_物品ID列表.Count >= 3)
			{
				candidates.Add(2);
			}
			if(构建_物品ID列表.Count >= 4)
			{
				candidates.Add(3);
			}
			//生成一个掉落物品的list集
			List<int> dropSlots = new List<int>();
			// From 1 to all of the candidates drop.
			int dropCount = UnityEngine.Random.Range(1, candidates.Count + 1);
			for(int i = 0;i < dropCount;i++)
			{
				Debug.LogError("i=="+i);
				// Example: with three candidates and dropCount 2, the picks might give dropSlots
				// [2,0]. The order of dropSlots decides which of ob1 to ob4 shows each item.
				int pick = UnityEngine.Random.Range(0,candidates.Count);
				int slot = candidates[pick];
				dropSlots.Add(slot);
				//删除取得的值 实现没有重复掉落物品
				candidates.Remove(slot);
			}
			if (dropSlots.Count >= 1) {
				Debug.LogError("ID=="+ID);
				mapdic=mapxiao_dic[ID];
				ob1ID = 构建_物品ID列表[dropSlots[0]];
				// Random.Range with ints excludes its upper end, so a listed quantity of 5 drops 1
				// to 4, and a quantity of 1 drops exactly 1.
				ob1num = UnityEngine.Random.Range (1, 构建_物品数量列表[dropSlots[0]]);
				ob1numtxt.text = ob1num+"";

				// The amount is subtracted from TotalList at the item's position in the parsed
				// list. IndexOf finds the first entry with that id, and the row is written back
				// into the dictionary.
				List<int> lt_total = mapdic.TotalList;
				int index = 构建_物品ID列表.IndexOf (ob1ID);
				lt_total[index] = lt_total[index] - ob1num;

				mapdic.TotalList = lt_total;
				mapxiao_dic[ID] = mapdic;
				drop (ob1, ob1ID,ob1num);
			}
			if (dropSlots.Count >= 2) {
				mapdic=mapxiao_dic[ID];
				ob2ID = 构建_物品ID列表[dropSlots[1]];
				ob2num = UnityEngine.Random.Range (1, 构建_物品数量列表[dropSlots[1]]);
				ob2numtxt.text = ob2num+"";

				List<int> lt_total = mapdic.TotalList;
				int index = 构建_物品ID列表.IndexOf (ob2ID);
				lt_total[index] = lt_total[index] - ob2num;

				mapdic.TotalList = lt_total;
				mapxiao_dic[ID] = mapdic;
				drop (ob2, ob2ID,ob2num);
			}
			if (dropSlots.Count >= 3) {
				mapdic=mapxiao_dic[ID];
				ob3ID = 构建_物品ID列表[dropSlots[2]];
				ob3num = UnityEngine.Random.Range (1, 构建_物品数量列表[dropSlots[2]]);
				ob3numtxt.text = ob3num+"";

				List<int> lt_total = mapdic.TotalList;
				int index = 构建_物品ID列表.IndexOf (ob3ID);
				lt_total[index] = lt_total[index] - ob3num;

				mapdic.TotalList = lt_total;
				mapxiao_dic[ID] = mapdic;
				for (int d = 0; d < mapdic.TotalList.Count; d++) {
					Debug.LogError ("物品总数＝＝"+mapdic.TotalList[d]);
				}
				drop (ob3, ob3ID,ob3num);
			}
			if (dropSlots.Count >= 4) {
				mapdic=mapxiao_dic[ID];
				ob4ID = 构建_物品ID列表[dropSlots[3]];
				ob4num = UnityEngine.Random.Range (1, 构建_物品数量列表[dropSlots[3]]);
				ob4numtxt.text = ob4num+"";

				List<int> lt_total = mapdic.TotalList;
				int index = 构建_物品ID列表.IndexOf (ob4ID);
				lt_total[index] = lt_total[index] - ob4num;

				mapdic.TotalList = lt_total;
				mapxiao_dic[ID] = mapdic;
				drop (ob4, ob4ID,ob4num);
			}
			// Remaining totals are saved as numbers joined by '|', so [3,0,5] becomes 3|0|5. The
			// modified dictionary is then handed back to InitXml.
			List<int> tos = mapdic.TotalList;
			string tot="";
			for (int j = 0; j < tos.Count; j++) {
				if(j>0){
					tot+="|";
				}
				tot=tot+tos[j]+"";
			}
			PlayerPrefs.SetString ("smallmap/" + ID + "/作物数", tot);
			saveob.GetComponent<InitXml> ().mapxiao_dic = mapxiao_dic;
			GameObject go = GameObject.Find ("活过的天数");
			// Advances the clock by the row's perActionNeedTime, which happens only when a gated
			// gather goes ahead.
			go.GetComponent<time> ().addHour (mapdic.perActionNeedTime);
		} else {
			// Free path: slot 1 drops whenever there is an item. One roll bl of 0 to 99 gates the
			// rest, so slot 2 drops when bl is above 20 and slot 3 when it is above 50. No totals
			// change and no time passes.
			int 物品数量 =构建_物品数量列表.Count;
			int 掉落数 = 0;
			int bl = UnityEngine.Random.Range (0, 100);
			if (物品数量 >= 1) {
				ob1ID = 构建_物品ID列表[0];
				
				ob1num = UnityEngine.Random.Range (1, 构建_物品数量列表[0]);
				ob1numtxt.text = ob1num+"";
				drop (ob1, ob1ID,ob1num);
				掉落数++;
			}
			if (物品数量 >= 2 ) {
				if( bl > 20 ){
					ob2ID = 构建_物品ID列表[1];
					
					ob2num = UnityEngine.Random.Range (1, 构建_物品数量列表[1]);
					ob2numtxt.text = ob2num+"";
					drop (ob2, ob2ID,ob2num);
					掉落数++;
				}
			}
			if (物品数量 >= 3 ) {
				if( bl > 50 ){
					ob3ID = 构建_物品ID列表[2];
					
					ob3num = UnityEngine.Random.Range (1, 构建_物品数量列表[2]);
					ob3numtxt.text = ob3num+"";
					drop (ob3, ob3ID,ob3num);
					掉落数++;
				}
			}
			if (物品数量 >= 4 ) {
				if( bl > 80 && 掉落数 < 3 ){
					ob4ID = 构建_物品ID列表[3];
					
					ob4num = UnityEngine.Random.Range (1, 构建_物品数量列表[3]);
					ob4numtxt.text = ob4num+"";
					drop (ob4, ob4ID,ob4num);
				}
			}
		}
	}


	/// <summary>
	/// Chooses which stored id and quantity go into the bag by the clicked object's name, OB1 to
	/// OB4. Any other name adds nothing but still hides the object.
	/// </summary>
	public void getItem(GameObject ob){
		if (ob.name == "OB1") {
			gridbag.GetComponent<initItem> ().add_item_to_bag (ob1ID, ob1num);
		} else if (ob.name == "OB2") {
			gridbag.GetComponent<initItem> ().add_item_to_bag (ob2ID,ob2num);
		} else if (ob.name == "OB3") {
			gridbag.GetComponent<initItem> ().add_item_to_bag (ob3ID, ob3num);
		} else if (ob.name == "OB4") {
			gridbag.GetComponent<initItem> ().add_item_to_bag (ob4ID,ob4num);
		}
		ob.SetActive (false);
	}
	private void drop(GameObject ob,int id,int dropnum){
		ob.SetActive (true);
		loadImage (ob, id);
	}
	public void loadImage(GameObject ob, int id){

		GameObject go = GameObject.Find ("Save");
		Dictionary<int, itemdic> item_dic = go.GetComponent<InitXml> ().get_itemdic ();
		itemdic ite =item_dic[id];
		Debug.LogError ("loadImage  ob =="+ob.name + "id == " + id);
		ob.GetComponent<Image>().overrideSprite  = Resources.Load ("food/" + ite.Icon, typeof(Sprite)) as Sprite;
	}
	public void 再来一次(){
		GameObject go = GameObject.Find ("GameManager");
		GameObject ob =go.GetComponent<GameManager>().原来的小地图;
		if(ob.name=="采集物模板(Clone)"){
			ob.GetComponent<采集物模板> ().采集();
		}else{
			ob.GetComponent<拾荒模板> ().拾荒();
		}
	}

	public void 返回(){
		PlayerPrefs.SetInt ("音乐不变",1);
		采集ui.SetActive (false);
		冒险ui.SetActive (true);
		Debug.LogError ("返回");
	}

	public void 全部拾取(){
		if (ob1.activeSelf) {
			getItem (ob1);
		}
		if (ob2.activeSelf) {
			getItem (ob2);
		}
		if (ob3.activeSelf) {
			getItem (ob3);
		}
		if (ob4.activeSelf) {
			getItem (ob4);
		}
		Debug.LogError ("全部拾取");
	}
	private static List<int> 构建_物品ID列表 = new List<int>();
	private static List<int> 构建_物品数量列表 = new List<int>();
	/// <summary>
	/// Splits on '|' only when the first '|' is neither the first nor the last character; otherwise
	/// the whole string is one piece. Example: 1001:5|1002:3 appends ids 1001 and 1002 with
	/// quantities 5 and 3 to the static lists.
	/// </summary>
	public static List<string> str_split(string split_str){
		List<string> l= new List<string>();
		if (split_str.IndexOf ("|") > 0 && split_str.IndexOf ("|") < split_str.Length - 1) {
			string[] strs = System.Text.RegularExpressions.Regex.Split (split_str, "\\|", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			foreach (string str in strs) {
				str_split_int(str);
				l.Add(str);
			}
		} else {
			str_split_int(split_str);
			l.Add(split_str);
		}
		return l;
	}
	/// <summary>
	/// A piece records anything only when it has a ':' away from both ends. Its first part becomes
	/// the key and its last part the value, and both go through SetAtribute. A bare number is
	/// parsed but not recorded.
	/// </summary>
	public static List<int> str_split_int(string split_str){
		List<int> l= new List<int>();
		if (split_str.IndexOf (":") > 0 && split_str.IndexOf (":") < split_str.Length - 1) {
			int key = 0;
			int value = 0;
			string[] strs = System.Text.RegularExpressions.Regex.Split (split_str, "\\:", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			int  x = 0;
			foreach (string str in strs) {
				if(x==0){
					key = int.Parse (str);
				}else{
					value = int.Parse (str);
				}
				l.Add (int.Parse(str));
				x++;
			}
			SetAtribute (key,value);
		} else {
			l.Add (int.Parse(split_str));
		}
		return l;
	}
	public static void SetAtribute(int key,int value){
		Debug.LogError ("key == " + key);
		Debug.LogError ("value == "+value);

		
		构建_物品ID列表.Add (key);
		构建_物品数量列表.Add (value);
	}
	/// <summary>
	/// Returns the number after the colon of a cost text such as 2:15, giving 15, or 0 when no
	/// colon sits inside the string.
	/// </summary>
	public int str_split_int_tili(string split_str){
		int ti = 0;
		if (split_str.IndexOf (":") > 0 && split_str.IndexOf (":") < split_str.Length - 1) {
			int key = 0;
			int value = 0;
			string[] strs = System.Text.RegularExpressions.Regex.Split (split_str, "\\:", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			int  x = 0;
			foreach (string str in strs) {
				if(x==0){
					key = int.Parse (str);
				}else{
					value = int.Parse (str);
				}
				x++;
			}
			ti = value;
		}
		return ti;
	}
}
