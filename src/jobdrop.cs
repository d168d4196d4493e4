/*
 * Shows up to four reward slots, ob1 to ob4, for the job table entry jobID. Each slot gets an item
 * id, a count and an icon, and its contents go to the bag when picked. show parses the entry's
 * itemid1 string of "id:count" pairs into the static lists 物品ID and 物品数量, resets every slot and
 * copies the first four pairs into the slot fields. bag_to_jobdrop lets items come back from the
 * bag. show2 redraws the slots. getItem and 全部拾取 pass a slot's contents to
 * initItem.add_item_to_bag and zero its count in both the field and the list, by slot index.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.UI;

public class jobdrop : MonoBehaviour {

	public Text npcname;
	public Text npcdes;
	
	/// <summary>
	/// 小地图UI is shown again by backBtn when this panel closes.
	/// </summary>
	public GameObject 拾取资源UI;
	public GameObject 小地图UI;

	/// <summary>
	/// Must carry an initItem component; getItem adds picked items to it.
	/// </summary>
	public GameObject gridbag;

	public GameObject ob1;
	public GameObject ob2;
	public GameObject ob3;
	public GameObject ob4;

	/// <summary>
	/// Item id per slot, read by getItem and loadImage; only meaningful while the slot is active.
	/// </summary>
	public int ob1ID;
	public int ob2ID;
	public int ob3ID;
	public int ob4ID;

	/// <summary>
	/// Slot counts; show2 redraws a slot only while its count is at least 1.
	/// </summary>
	public int ob1num;
	public int ob2num;
	public int ob3num;
	public int ob4num;

	public Text ob1numtxt;
	public Text ob2numtxt;
	public Text ob3numtxt;
	public Text ob4numtxt;

	/// <summary>
	/// Key into job_dic; show throws KeyNotFoundException when the table has no such key.
	/// </summary>
	public int jobID = 1;

	/// <summary>
	/// 1 shows des3, 2 shows des4; any other value leaves npcdes text as it was.
	/// </summary>
	public int npcdesType = 1;
	/// <summary>
	/// Must carry InitXml, the source of both the job table and the item table.
	/// </summary>
	public GameObject saveob;

	/// <summary>
	/// Static, so every jobdrop instance shares these lists; index i holds the pair for slot i+1,
	/// in parse order.
	/// </summary>
	private static List<int> 物品ID=new List<int>();
	private static List<int> 物品数量=new List<int>();

	public Dictionary<int, jobdic> job_dic;
	private Dictionary<int, monsterdic> monster_dic;

	public void backBtn(){
		this.gameObject.SetActive(false);
		小地图UI.SetActive(true);
	}

	/// <summary>
	/// Reloads the job table, hides and zeroes all four slots, then refills them from the current
	/// jobID entry.
	/// </summary>
	public void show(){
		Debug.LogError("jobdrop show start..");
		job_dic = saveob.GetComponent<InitXml>().get_job_dic();
		物品ID.Clear ();
		物品数量.Clear ();

		ob1.SetActive (false);
		ob2.SetActive (false);
		ob3.SetActive (false);
		ob4.SetActive (false);
		// A hidden slot keeps no count, so show2 does not bring back an earlier reward's slot.
		ob1num = 0;
		ob2num = 0;
		ob3num = 0;
		ob4num = 0;

		jobdic jobdic=job_dic[jobID];
		string jobitems = jobdic.itemid1;
		str_split (jobitems);
		npcname.text = jobdic.Name;
		if (npcdesType == 1) {
			npcdes.text = jobdic.des3;
		}
		if (npcdesType == 2) {
			npcdes.text = jobdic.des4;
		}
		// A description equal to "0" is shown as empty text.
		if (npcdes.text == 0 + "") {
			npcdes.text = "";
		}


		// Slots fill in list order; pairs past the fourth stay in the lists but get no slot.
		if (物品ID.Count >= 1) {
			ob1ID = 物品ID [0];
			ob1num = 物品数量 [0];
			ob1numtxt.text = ob1num + "";
			ob1.SetActive (true);
			drop (ob1, ob1ID, ob1num);
		}

		if (物品ID.Count >= 2) {
			ob2ID = 物品ID [1];
			ob2num =物品数量 [1];
			ob2numtxt.text = ob2num + "";
			ob2.SetActive (true);
			drop (ob2, ob2ID, ob2num);
		}

		if (物品ID.Count >= 3) {
			ob3ID = 物品ID [2];
			ob3num = 物品数量 [2];
			ob3numtxt.text = ob3num + "";
			ob3.SetActive (true);
			drop (ob3, ob3ID, ob3num);
		}

		if (物品ID.Count >= 4) {
			ob4ID = 物品ID [3];
			ob4num = 物品数量 [3];
			ob4numtxt.text = ob4num + "";
			ob4.SetActive (true);
			drop (ob4, ob4ID, ob4num);
		}
	}

	/// <summary>
	/// Redraws and re-activates each slot with a count of 1 or more; slots at 0 are left as they
	/// are, not hidden.
	/// </summary>
	public void show2(){
		if (ob1num >= 1) {
			Debug.LogError("ob1num..............."+ob1num+"   "+Random.Range(1,9999));
			ob1numtxt.text = ob1num + "";
			ob1.SetActive (true);
			drop (ob1, ob1ID, ob1num);
		}

		if (ob2num >= 1) {
			Debug.LogError("ob2num..............."+ob2num+"   "+Random.Range(1,9999));
			ob2numtxt.text = ob2num + "";
			ob2.SetActive (true);
			drop (ob2, ob2ID, ob2num);
		}

		if (ob3num >= 1) {
			Debug.LogError("ob3num..............."+ob3num+"   "+Random.Range(1,9999));
			ob3numtxt.text = ob3num + "";
			ob3.SetActive (true);
			drop (ob3, ob3ID, ob3num);
		}

		if (ob4num >= 1) {
			Debug.LogError("ob4num..............."+ob4num+"   "+Random.Range(1,9999));
			ob4numtxt.text = ob4num + "";
			ob4.SetActive (true);
			drop (ob4, ob4ID, ob4num);
		}

	}

	/// <summary>
	/// Returns 1 when the item was placed and 0 when all four slots are active with other ids. A
	/// matching active slot is checked first, so returning item 5 ×3 to an active slot holding 5 ×2
	/// makes it 5 ×5. Otherwise the first hidden slot takes the item.
	/// </summary>
	public int bag_to_jobdrop(int itemID,int itemNum){
		Debug.LogError(Random.Range(1,9999)+"bag_to_jobdrop  ......    itemID=="+itemID+"itemNum=="+itemNum);
		int haveob = 0;
		if (ob1.activeSelf) {
			if (ob1ID == itemID) {
				ob1num = ob1num + itemNum;
				haveob = 1;
				show2 ();
				return haveob;
			}
		}
		if (ob2.activeSelf) {
			if (ob2ID == itemID) {
				ob2num = ob2num + itemNum;
				haveob = 1;
				show2 ();
				return haveob;
			}
		}
		if (ob3.activeSelf) {
			if (ob3ID == itemID) {
				ob3num = ob3num + itemNum;
				haveob = 1;
				show2 ();
				return haveob;
			}
		}
		if (ob4.activeSelf) {
			if (ob4ID == itemID) {
				ob4num = ob4num + itemNum;
				haveob = 1;
				show2 ();
				return haveob;
			}
		}

		if (!ob1.activeSelf) {
			ob1ID = itemID;
			ob1num = itemNum;
			// Slot 1 is appended when the list has no entry for it, as for slots 3 and 4; else
			// its entry is written by index.
			if (物品ID.Count < 1) {
				物品ID.Add (itemID);
				物品数量.Add (itemNum);
			} else {
				物品ID [0]=itemID;
				物品数量 [0]=itemNum;
			}
			ob1.SetActive (true);
			haveob = 1;
			show2 ();
			return haveob;
		} else if (!ob2.activeSelf) {
			ob2ID = itemID;
			ob2num = itemNum;
			if (物品ID.Count < 2) {
				物品ID.Add (itemID);
				物品数量.Add (itemNum);
			} else {
				物品ID [1]=itemID;
				物品数量 [1]=itemNum;
			}
			ob2.SetActive (true);
			haveob = 1;
			show2 ();
			return haveob;
		} else if (!ob3.activeSelf) {
			ob3ID = itemID;
			ob3num = itemNum;
			if (物品ID.Count < 3) {
				物品ID.Add (itemID);
				物品数量.Add (itemNum);
			}
			ob3.SetActive (true);
			haveob = 1;
			show2 ();
			return haveob;
		} else if (!ob4.activeSelf) {
			ob4ID = itemID;
			ob4num = itemNum;
			if (物品ID.Count < 4) {
				物品ID.Add (itemID);
				物品数量.Add (itemNum);
			}
			ob4.SetActive (true);
			haveob = 1;
			show2 ();
			return haveob;
		}
		Debug.LogError("bag_to_jobdrop  ......    End"+Random.Range(11,22222));
		return haveob;
	}

	/// <summary>
	/// The slot is chosen by GameObject name "ob1" to "ob4"; any other name only hides the object.
	/// Zeroing the count keeps show2 from showing the slot again.
	/// </summary>
	public void getItem(GameObject ob){
		Debug.LogError(Random.Range(10,9999)+"getItem");
		if (ob.name == "ob1") {
			gridbag.GetComponent<initItem>().add_item_to_bag(ob1ID,ob1num);
			物品数量[0]=0;
			ob1num = 0;
		} else if (ob.name == "ob2") {
			gridbag.GetComponent<initItem>().add_item_to_bag(ob2ID,ob2num);
			物品数量[1]=0;
			ob2num = 0;
		} else if (ob.name == "ob3") {
			gridbag.GetComponent<initItem>().add_item_to_bag(ob3ID,ob3num);
			物品数量[2]=0;
			ob3num = 0;
		}  else if (ob.name == "ob4") {
			gridbag.GetComponent<initItem>().add_item_to_bag(ob4ID,ob4num);
			物品数量[3]=0;
			ob4num = 0;
		} 
		ob.SetActive (false);
	}

	/// <summary>
	/// Activates the slot and sets its icon; the count text is set by the callers.
	/// </summary>
	private void drop(GameObject ob,int id,int dropnum){
		ob.SetActive(true);
		loadImage(ob,id);
	}
	


	/// <summary>
	/// Looks the id up in the item table, where a missing id throws, and loads the Sprite at
	/// "food/"+Icon from Resources.
	/// </summary>
	public void loadImage(GameObject ob,int id){
		Dictionary<int, itemdic> itemdicss = saveob.GetComponent<InitXml>().get_itemdic();
		itemdic itemdic=itemdicss[id];
		Sprite iconjpg = Resources.Load("food/"+itemdic.Icon,typeof(Sprite)) as Sprite;
		ob.GetComponent<Image>().overrideSprite = iconjpg;
	}


	/// <summary>
	/// Each slot is checked for activeSelf first, so only visible slots reach the bag; the panel
	/// then closes through backBtn.
	/// </summary>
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
		Debug.LogError("全部拾取");
		this.backBtn();
	}
	/// <summary>
	/// Example: "101:2|205:1" yields 物品ID [101,205], 物品数量 [2,1] and returns ["101:2","205:1"]. A
	/// string whose first "|" is at index 0 or at the last index is passed whole to str_split_int.
	/// </summary>
	public List<string> str_split(string split_str){
		// The lists are replaced here, so each parse starts from empty lists.
		物品ID=new List<int>();
		物品数量=new List<int>();
		List<string> split_L = new List<string> ();
		if (split_str.IndexOf ("|") > 0 && split_str.IndexOf ("|") < split_str.Length - 1) {
			string[] words = Regex.Split (split_str, @"\|", RegexOptions.IgnoreCase);
			foreach (string s in words) {
				Debug.Log ("被分离到字符为" + s);
				str_split_int (s);
				split_L.Add (s);
			}
		} else {
			str_split_int (split_str);
			split_L.Add (split_str);
		}
		return split_L;
	}

	/// <summary>
	/// For "a:b" the first part becomes the id and the last part the count. A part without ":" is
	/// parsed and returned but adds nothing to the lists. int.Parse throws FormatException on
	/// non-numeric text.
	/// </summary>
	public List<int> str_split_int( string split_str){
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
			SetAtribute (itemob_atribute_key, itemob_atribute_value);
		} else {
			split_L.Add (int.Parse (split_str));
		}
		return split_L;
	}

	/// <summary>
	/// Appending to both lists together keeps them the same length, so an index always pairs an id
	/// with its count.
	/// </summary>
	void SetAtribute(int itemob_atribute_key, int itemob_atribute_value){
		物品ID.Add (itemob_atribute_key);
		物品数量.Add (itemob_atribute_value);
	}
}
