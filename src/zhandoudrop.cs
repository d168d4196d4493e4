/*
 * Shows the loot from a defeated monster and lets the player pick it up. show looks up monsterID
 * in the monster table from the InitXml component on saveob, splits the monster's drop item IDs
 * and counts, opens the drop panel, and passes each ID and count pair to the dropPannel component,
 * then ends with backBtn. backBtn uses the "jobfight" PlayerPrefs flag to choose whether 任务UI or
 * 小地图UI comes back. The slots ob1–ob4 each hold an item ID and count. getItem moves one slot into
 * the bag through initItem and hides it, and 全部拾取 does this for each slot that is still active.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class zhandoudrop : MonoBehaviour {

	/// <summary>
	/// Key into the monster table; show throws KeyNotFoundException if no row has this ID.
	/// </summary>
	public int monsterID = 1;
	public GameObject dropPannel;
	public GameObject 战斗界面;
	public GameObject 战斗后资源UI;
	public GameObject 小地图UI;
	public GameObject 任务UI;
	public GameObject gridbag;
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
	public GameObject saveob;
	
	private Dictionary<int,monsterdic> monster_dic;

	public GameObject 背包;
	public int ID = 1;
	static List<int> 物品ID = new List<int>();
	static List<int> 物品数量 = new List<int>();

	public void backBtn () {
		背包.transform.localPosition = new Vector2(900,-61);
		战斗后资源UI.SetActive(false);
		dropPannel.SetActive(false);
		// A value of 1 is reset to 0 and brings back 任务UI. Any other value, including the unset
		// default 0, brings back 小地图UI.
		if (PlayerPrefs.GetInt("jobfight") == 1) {
			PlayerPrefs.SetInt("jobfight",0);
			任务UI.SetActive(true);
		}else{
			小地图UI.SetActive(true);
		}
	}

	public void show()
	{
		Debug.LogError("zhandoudrop" + Random.Range(1,9999));
		monster_dic = saveob.GetComponent<InitXml>().get_monster_dic();
		monsterdic dic = monster_dic[monsterID];
		
		dropPannel.SetActive(true);
		
		List<int> dropID = new List<int>();
		List<int> dropNUM = new List<int>();
		
		// Drop strings of two characters or fewer, including the empty string, skip all parsing,
		// so nothing is added to the panel.
		if (dic.dropItemID.Length>2) {
			dropID = fenge.str_to_int (dic.dropItemID);
			dropNUM = fenge.str_to_int (dic.dropMostNum);
			dropPannel.GetComponent<dropPannel>().show();
			// dropNUM is read at the same index as dropID, so it must have at least as many
			// entries.
			for (int i = 0; i<dropID.Count; i++) {
				dropPannel.GetComponent<dropPannel>().bag_to_dropPannel(dropID[i],dropNUM[i]);
			}
		}
		backBtn();
	}

	public void getItem(GameObject ob)
	{
		// The slot is matched by its GameObject name. An object named anything other than OB1–OB4
		// adds nothing but is still hidden below.
		if (ob.name == "OB1") {
			gridbag.GetComponent<initItem>().add_item_to_bag(ob1ID, ob1num);
		}else if (ob.name == "OB2")
		{
			gridbag.GetComponent<initItem>().add_item_to_bag(ob2ID, ob2num);
		}
		else if (ob.name == "OB3")
		{
			gridbag.GetComponent<initItem>().add_item_to_bag(ob3ID, ob3num);
		}
		else if (ob.name == "OB4")
		{
			gridbag.GetComponent<initItem>().add_item_to_bag(ob4ID, ob4num);
		}
		ob.SetActive(false);
	}

	private void drop(GameObject ob,int id,int dropnum)
	{
		ob.SetActive(true);
		loadImage(ob,id);
	}

	public void loadImage (GameObject ob,int id){
		// The "Save" object is found by name on every call; this local shadows the saveob field.
		GameObject saveob = GameObject.Find("Save");
		Dictionary<int,itemdic> item_dic = saveob.GetComponent<InitXml>().get_itemdic();
		itemdic itemdic = item_dic[id];
		Debug.LogError("loadImage  ob ==" + ob.name + "id == " + id);
		ob.GetComponent<Image>().overrideSprite = Resources.Load("food/" + itemdic.Icon,typeof(Sprite)) as Sprite; 
	}

	public void 全部拾取()
	{
		if (ob1.activeSelf) {
			getItem(ob1);
		}
		if (ob2.activeSelf) {
			getItem(ob2);
		}
		if (ob3.activeSelf) {
			getItem(ob3);
		}
		if (ob4.activeSelf) {
			getItem(ob4);
		}
		Debug.LogError("全部拾取");
	}

}
