/*
 * Drives one building entry in the build list. Callers feed its material needs one at a time
 * through addcailiao, which fills the next empty slot and rebuilds a coloured need/have text from
 * the counts that the Gridbag initItem reports. buttonActive then shows either the usable or the
 * greyed build button. buildslef records the building as built, charges all three slots through
 * gridBag, asks 建筑界面 to rebuild its list and destroys this entry.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class buildingmsg : MonoBehaviour {
	public Text 名称;
	public Text 需求;
	public Text 描绘;
	public Text 耗时;
	public string cailiao{ get; set;}
	public int cailiao1{ get; set;}
	public string cailiao1_name{ get; set;}
	public int cailiao1_num{ get; set;}

	public int cailiao2{ get; set;}
	public string cailiao2_name{ get; set;}
	public int cailiao2_num{ get; set;}

	public int cailiao3{ get; set;}
	public string cailiao3_name{ get; set;}
	public int cailiao3_num{ get; set;}

	public string needcailiaostr = "";
	public int needTime{ get; set;}

	public int 按钮;
	public GameObject 可点击按钮 ;
	public GameObject 不可点击按钮 ;

	public GameObject gridBag ;
	/// <summary>
	/// Slots count as empty while their id is 0, so at most three calls store anything and later
	/// calls only rebuild the text. The string is reset first, so it always reflects every filled
	/// slot.
	/// </summary>
	public void addcailiao(int key,int value,Dictionary<int,itemdic> item_dic){
		needcailiaostr = "";
		Debug.LogError ("addcailiao key=="+key+"  value=="+value);
		GameObject bag = GameObject.Find ("Gridbag");
		itemdic dic;
		// Keys of 1000 or less take their display name from a random item 1001 to 1009, because
		// Random.Range with ints excludes 10. The slot still stores the original key. Either
		// dictionary lookup throws if the key is missing.
		if (key > 1000) {
			dic = item_dic [key];
		} else {
			int rd = Random.Range (1, 10);
			dic=item_dic [1000+rd];
		}
		if (cailiao1 == 0) {
			cailiao1 = key;
			cailiao1_num = value;
			cailiao1_name = dic.Name;
		} else if (cailiao2 == 0) {
			cailiao2 = key;
			cailiao2_num = value;
			cailiao2_name = dic.Name;
		} else if (cailiao3 == 0) {
			cailiao3= key;
			cailiao3_num = value;
			cailiao3_name = dic.Name;
		}

		if (cailiao1_num > 0) {
			int bagNum = bag.GetComponent<initItem> ().getItemNum (cailiao1_name);
			// Example: slot name Wood, need 3, bag holds 1 gives <color=#ff0000>Wood3/1</color>.
			// Holding 3 or more switches to the green tag.
			if (bagNum < cailiao1_num) {
				needcailiaostr = needcailiaostr + "<color=#ff0000>" + cailiao1_name;
				needcailiaostr = needcailiaostr +cailiao1_num +"/"+bagNum+"</color>";
			} else {
				needcailiaostr = needcailiaostr + "<color=#53ab19>" + cailiao1_name;
				needcailiaostr = needcailiaostr +cailiao1_num +"/"+bagNum+"</color>";
			}
		}
		if (cailiao2_num > 0) {
			int bagNum = bag.GetComponent<initItem> ().getItemNum (cailiao2_name);
			if (bagNum < cailiao2_num) {
				needcailiaostr = needcailiaostr + "<color=#ff0000>" + cailiao2_name;
				needcailiaostr = needcailiaostr +cailiao2_num +"/"+bagNum+"</color>";
			} else {
				needcailiaostr = needcailiaostr + "<color=#53ab19>" + cailiao2_name;
				needcailiaostr = needcailiaostr +cailiao2_num +"/"+bagNum+"</color>";
			}
		}
		if (cailiao3_num > 0) {
			int bagNum = bag.GetComponent<initItem> ().getItemNum (cailiao3_name);
			if (bagNum < cailiao3_num) {
				needcailiaostr = needcailiaostr + "<color=#ff0000>" + cailiao3_name;
				needcailiaostr = needcailiaostr +cailiao3_num +"/"+bagNum+"</color>";
			} else {
				needcailiaostr = needcailiaostr + "<color=#53ab19>" + cailiao3_name;
				needcailiaostr = needcailiaostr +cailiao3_num +"/"+bagNum+"</color>";
			}
		}
		Debug.LogError ("cailiao1_name*****"+cailiao1_name);
	}
	public void buttonActive(int num){
		可点击按钮.SetActive (false);
		不可点击按钮.SetActive (false);
		if (num == 1) {
			可点击按钮.SetActive (true);
			不可点击按钮.SetActive (false);
		} else {
			可点击按钮.SetActive (false);
			不可点击按钮.SetActive (true);
		}
	}
	public void buildslef(){
		PlayerPrefs.SetInt ("建筑"+名称.text,1);
		GameObject go = GameObject.Find ("建筑界面");
		// Every material slot is charged, from the bag and then the box, and the save is kept.
		gridBag.GetComponent<initItem> ().costItem (cailiao1_name,cailiao1_num);
		gridBag.GetComponent<initItem> ().costItem (cailiao2_name,cailiao2_num);
		gridBag.GetComponent<initItem> ().costItem (cailiao3_name,cailiao3_num);
		go.GetComponent<building> ().refreshBuildList();
		Destroy (this.gameObject);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
