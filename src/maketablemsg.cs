/*
 * Each instance is one product entry. addcailiao fills up to three material slots with an id,
 * amount, name and icon, and appends to a requirement line. OnClick then checks every filled slot
 * against the bag's count from initItem.getItemNum. It colours each slot red when the bag holds
 * too few and green otherwise, and passes the combined text, this object, ProductId and CostTime
 * to the parent's maketable.xinxikuang. OnEnable hides the material icons, so they reappear only
 * when a click finds their slot filled.
 */
using UnityEngine;
using gxstructs;
using System.Collections.Generic;
using UnityEngine.UI;

public class maketablemsg : MonoBehaviour {
	public Text 物品名字;
	public Text 所需材料;
	public Text 描述内容;
	/// <summary>
	/// Multiplier on every required amount in OnClick; for example cailiao1_num 3 with costNum 2
	/// asks for 6.
	/// </summary>
	public int costNum = 1;
	public int CostTime;
	public int ProductId;
	public int productNum =1;
	public Image 生产图片;
	public Image 材料图片1;
	public Image 材料图片2;
	public Image 材料图片3;
	public string cailiao { get;set;}
	/// <summary>
	/// Item id of slot 1; 0 marks the slot as free, which is how addcailiao picks the next slot to
	/// fill.
	/// </summary>
	public int cailiao1{ get;set;}
	public string cailiao1_name{ get;set;}
	public int cailiao1_num{ get;set;}
	public int cailiao2{ get;set;}
	public string cailiao2_name{ get;set;}
	public int cailiao2_num{ get;set;}
	public int cailiao3{ get;set;}
	public string cailiao3_name{ get;set;}
	public int cailiao3_num{ get;set;}
	public Text t1 ;
	public Text t2 ;
	public Text t3 ;
	/// <summary>
	/// addcailiao only appends to this, so adding the same material again repeats it.
	/// </summary>
	public string needcailiaostr = string.Empty;
	/// <summary>
	/// Rebuilt from empty on every OnClick.
	/// </summary>
	public string needcailiaostr2 = string.Empty;
	void Start () {

	}
	void OnEnable(){
		材料图片1.gameObject.SetActive (false);
		材料图片2.gameObject.SetActive (false);
		材料图片3.gameObject.SetActive (false);
		t1.text = string.Empty;
		t2.text = string.Empty;
		t3.text = string.Empty;
	}
	/// <summary>
	/// Uses only the values that addcailiao stored earlier; a slot whose amount is 0 is skipped and
	/// its icon stays hidden.
	/// </summary>
	public void OnClick(){
		t1.text = string.Empty;
		t2.text = string.Empty;
		t3.text = string.Empty;
		// Looked up by name on each click; without an object named "Gridbag" carrying initItem,
		// the calls below throw.
		GameObject Gridbag = GameObject.Find ("Gridbag");
		needcailiaostr2 = string.Empty;
		if (cailiao1_num > 0) {
			Debug.LogError("cailiao1_name=="+cailiao1_name);
			int bagItemNum = Gridbag.GetComponent<initItem>().getItemNum(cailiao1_name);
			// Each slot's text is the name, then the required amount, "/" and the bag count:
			// needing 3 with 2 in the bag gives "<name>3/2" in red, while 3 in the bag gives
			// "<name>3/3" in green.
			if (bagItemNum < cailiao1_num*costNum) {
				needcailiaostr2 += "<color=#ff0000>" + cailiao1_name;
				needcailiaostr2 += cailiao1_num*costNum+"/"+bagItemNum+ "</color> ";
				t1.text = "<color=#ff0000>" + cailiao1_name;
				t1.text += cailiao1_num*costNum+"/"+bagItemNum+ "</color> ";
			} else {
				needcailiaostr2 += "<color=#53ab19>" + cailiao1_name;
				needcailiaostr2 += cailiao1_num*costNum+"/"+bagItemNum+ "</color> ";
				t1.text = "<color=#53ab19>" + cailiao1_name;
				t1.text += cailiao1_num*costNum+"/"+bagItemNum+ "</color> ";
			}
			材料图片1.gameObject.SetActive(true);
		}
		if (cailiao2_num > 0) {
			int bagItemNum = Gridbag.GetComponent<initItem>().getItemNum(cailiao2_name);
			if (bagItemNum < cailiao2_num*costNum) {
				needcailiaostr2 += "<color=#ff0000>" + cailiao2_name;
				needcailiaostr2 += cailiao2_num*costNum+"/"+bagItemNum+ "</color> ";
				t2.text = "<color=#ff0000>" + cailiao2_name;
				t2.text += cailiao2_num*costNum+"/"+bagItemNum+ "</color> ";
			}  else {
				needcailiaostr2 += "<color=#53ab19>" + cailiao2_name;
				needcailiaostr2 += cailiao2_num*costNum+"/"+bagItemNum+ "</color> ";
				t2.text = "<color=#53ab19>" + cailiao2_name;
				t2.text += cailiao2_num*costNum+"/"+bagItemNum+ "</color> ";
			}
			材料图片2.gameObject.SetActive(true);
		}
		if (cailiao3_num > 0) {
			int bagItemNum = Gridbag.GetComponent<initItem>().getItemNum(cailiao3_name);
			if (bagItemNum < cailiao3_num*costNum) {
				needcailiaostr2 += "<color=#ff0000>" + cailiao3_name;
				needcailiaostr2 += cailiao3_num*costNum+"/"+bagItemNum+ "</color> ";
				t3.text = "<color=#ff0000>" + cailiao3_name;
				t3.text += cailiao3_num*costNum+"/"+bagItemNum+ "</color> ";
			} else {
				needcailiaostr2 += "<color=#53ab19>" + cailiao3_name;
				needcailiaostr2 += cailiao3_num*costNum+"/"+bagItemNum+ "</color> ";
				t3.text = "<color=#53ab19>" + cailiao3_name;
				t3.text += cailiao3_num*costNum+"/"+bagItemNum+ "</color> ";
			}
			材料图片3.gameObject.SetActive(true);
		}
		描述内容.text = needcailiaostr2;
		// Needs a maketable component on the parent.
		transform.parent.gameObject.GetComponent<maketable>().xinxikuang(物品名字.text,needcailiaostr2,gameObject,ProductId,CostTime);
	}
	/// <summary>
	/// Throws if ProductId or key is missing from item_dic. Once all three slots hold non-zero ids,
	/// a further call still appends to needcailiaostr but fills no slot.
	/// </summary>
	public void addcailiao(int key,int value,Dictionary<int,itemdic> item_dic){
		string spriteName = item_dic [ProductId].Icon;
		生产图片.GetComponent<Image>().overrideSprite = Resources.Load("food/"+spriteName, typeof(Sprite)) as Sprite;
		itemdic dic = item_dic [key];
		needcailiaostr += dic.Name + value;

		// A key of 0 leaves the slot looking free, so the next call overwrites it.
		if (cailiao1 == 0) {
			cailiao1 = key;
			cailiao1_num = value;
			cailiao1_name = dic.Name;
			材料图片1.GetComponent<Image>().overrideSprite = Resources.Load("food/"+dic.Icon, typeof(Sprite)) as Sprite;
		} else if (cailiao2==0) {
			cailiao2 = key;
			cailiao2_num = value;
			cailiao2_name = dic.Name;
			材料图片2.GetComponent<Image>().overrideSprite = Resources.Load("food/"+dic.Icon, typeof(Sprite)) as Sprite;
		} else if (cailiao3 == 0) {
			cailiao3 = key;
			cailiao3_num = value;
			cailiao3_name = dic.Name;
			材料图片3.GetComponent<Image>().overrideSprite = Resources.Load("food/"+dic.Icon, typeof(Sprite)) as Sprite;
		}
		所需材料.text = needcailiaostr;
	}
}
