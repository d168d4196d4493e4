/*
 * Runs a kitchen panel with two ingredient slots and one dish slot, whose ids and counts live in
 * PlayerPrefs keys rather than fields. Start loads the level and item tables from InitXml on
 * SaveOb, clears all slot keys and draws the panel. enterchufang fills slots, costBtn sets the
 * portion count, and pengren consumes ingredients, adds dishes and advances the clock. show
 * redraws everything and, through show_item_combine and str_split, sets costTime and the shortage
 * text that levelup later checks.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class chuju : MonoBehaviour
{
	public UnityEngine.UI.Text 耗费时间;

	public GameObject 主界面;

	public GameObject SaveOb;

	public GameObject gridBag;

	/// <summary>
	/// Recipe table, fetched again from InitXml on every get_combine_item_id call.
	/// </summary>
	public Dictionary<int, cookdic> cook_dic;

	/// <summary>
	/// Kitchen-level table keyed by the 建筑厨房 level; show reads the current and next level from it.
	/// </summary>
	public Dictionary<int, chujudic> chuju_dic;

	public Dictionary<int, attributedic> attribute_dic;

	public Dictionary<int, itemdic> item_dic;

	public UnityEngine.UI.Text 名称;

	public UnityEngine.UI.Text 描述;

	public UnityEngine.UI.Text 材料;

	public UnityEngine.UI.Text 名称下一级;

	public GameObject 升级按钮;

	public GameObject 时间ob;

	public GameObject 物品1;

	public GameObject 物品2;

	public GameObject 合成物品;

	public GameObject 烹饪制作条;

	/// <summary>
	/// id1 and id2 are copied from the slot id keys every frame by Update.
	/// </summary>
	public int id1;

	public int id2;

	/// <summary>
	/// Rich-text material list that SetAtribute appends to; show clears it before each rebuild.
	/// </summary>
	private string cailiaostr;

	public UnityEngine.UI.Text 合成物品名;

	public UnityEngine.UI.Text 合成物品描述;

	public UnityEngine.UI.Text 数字;

	public UnityEngine.UI.Text 物品1数量;

	public UnityEngine.UI.Text 物品2数量;

	public UnityEngine.UI.Text 物品3数量;

	/// <summary>
	/// Shortage message from the last show; when non-empty, levelup stores it instead of upgrading.
	/// </summary>
	private string tishiwenzi = string.Empty;

	/// <summary>
	/// Portions to cook; costBtn keeps it between 0 and the smaller slot count, and pengren resets
	/// it to 0.
	/// </summary>
	public int costNum = 1;

	/// <summary>
	/// Hours per portion, taken from the NeedNum of the last matched recipe; it keeps its old value
	/// when no recipe matches.
	/// </summary>
	private int costTime = 1;

	private bool btnactive = true;

	/// <summary>
	/// Any num other than 1 increments. Example: slot counts 5 and 3 give maxNum 3, so from costNum
	/// 3 an increment does nothing.
	/// </summary>
	public void costBtn(int num)
	{
		int item1Num = PlayerPrefs.GetInt("厨房物品1num");
		int item2Num = PlayerPrefs.GetInt("厨房物品2num");
		int maxNum;
		if (item1Num > item2Num)
		{
			maxNum = item2Num;
		}
		else
		{
			maxNum = item1Num;
		}
		if (num == 1)
		{
			if (this.costNum > 0)
			{
				this.costNum--;
			}
		}
		else if (this.costNum < maxNum)
		{
			this.costNum++;
		}
		this.数字.text = this.costNum + string.Empty;
		this.show();
	}

	private void Start()
	{
		UnityEngine.Debug.LogError("start ....ob ..." + base.name);
		// show indexes chuju_dic by this level, so a stored 0 or missing key is raised to 1 first.
		if (PlayerPrefs.GetInt("建筑厨房") <= 0)
		{
			PlayerPrefs.SetInt("建筑厨房", 1);
		}
		// Both tables must be loaded before show runs at the end of Start.
		this.chuju_dic = this.SaveOb.GetComponent<InitXml>().get_chuju_dic();
		this.item_dic = this.SaveOb.GetComponent<InitXml>().get_itemdic();
		// Slots are emptied at every Start, so ingredients and dishes left in the kitchen are not
		// carried over.
		PlayerPrefs.DeleteKey("厨房物品1id");
		PlayerPrefs.DeleteKey("厨房物品1num");
		PlayerPrefs.DeleteKey("厨房物品2id");
		PlayerPrefs.DeleteKey("厨房物品2num");
		PlayerPrefs.DeleteKey("厨房合成物品id");
		PlayerPrefs.DeleteKey("厨房合成物品num");
		this.show();
	}

	private void Update()
	{
		this.id1 = PlayerPrefs.GetInt("厨房物品1id");
		this.id2 = PlayerPrefs.GetInt("厨房物品2id");
	}

	public void pengren()
	{
		// Example: slots 5 and 3 with costNum 3 leave 2 and 0, and the dish count grows by 3.
		PlayerPrefs.SetInt("厨房物品1num", PlayerPrefs.GetInt("厨房物品1num") - this.costNum);
		PlayerPrefs.SetInt("厨房物品2num", PlayerPrefs.GetInt("厨房物品2num") - this.costNum);
		PlayerPrefs.SetInt("厨房合成物品num", PlayerPrefs.GetInt("厨房合成物品num") + this.costNum);
		// A used-up slot is free again: enterchufang fills a slot whose id is gone.
		if (PlayerPrefs.GetInt("厨房物品1num") <= 0)
		{
			PlayerPrefs.DeleteKey("厨房物品1id");
		}
		if (PlayerPrefs.GetInt("厨房物品2num") <= 0)
		{
			PlayerPrefs.DeleteKey("厨房物品2id");
		}
		// Both the progress key and the clock get costTime times costNum hours; a recipe with
		// NeedNum 2 and costNum 3 gives 6.
		PlayerPrefs.SetInt("进度条", this.costTime * this.costNum);
		this.时间ob.GetComponent<time>().addHour(this.costTime * this.costNum);
		this.costNum = 0;
		this.show();
	}

	public void show_item_combine()
	{
		string combineStr = string.Empty;
		int item1Id = PlayerPrefs.GetInt("厨房物品1id");
		int item2Id = PlayerPrefs.GetInt("厨房物品2id");
		// A recipe is looked up only when both slots hold an id.
		if (item1Id > 0 && item2Id > 0)
		{
			// The key puts the smaller id first, so slot order does not matter: ids 12 and 7 both
			// give "7|12".
			if (item1Id <= item2Id)
			{
				combineStr = item1Id + "|" + item2Id;
			}
			else
			{
				combineStr = item2Id + "|" + item1Id;
			}
			int combine_item_id = this.get_combine_item_id(combineStr);
			if (combine_item_id > 0)
			{
				this.烹饪制作条.SetActive(true);
				this.合成物品名.text = this.get_item_name(combine_item_id);
				// The dish id is stored only on a match; show_item_combine does not change the
				// dish count.
				PlayerPrefs.SetInt("厨房合成物品id", combine_item_id);
				this.gridBag.GetComponent<initItem>().loadImage(this.合成物品, combine_item_id);
				this.合成物品描述.text = this.get_item_des(combine_item_id);
			}
			else
			{
				this.烹饪制作条.SetActive(false);
				this.合成物品.SetActive(false);
			}
		}
		else
		{
			this.烹饪制作条.SetActive(false);
		}
	}

	public int get_combine_item_id(string combineStr)
	{
		int makeID = 0;
		this.cook_dic = this.SaveOb.GetComponent<InitXml>().get_cook_dic();
		// Walks keys 1 through Count and takes the first NeedItems equal to the string; a missing
		// key in that range throws KeyNotFoundException. Returns 0 when nothing matches.
		for (int i = 1; i <= this.cook_dic.Count; i++)
		{
			cookdic cookdic = this.cook_dic[i];
			if (cookdic.NeedItems == combineStr)
			{
				makeID = cookdic.MakeID;
				this.costTime = cookdic.NeedNum;
				break;
			}
		}
		return makeID;
	}

	/// <summary>
	/// The object's name chooses the slot. A slot, ingredient or dish, is emptied only when the bag
	/// add returns more than 0.
	/// </summary>
	public void item_to_bag(GameObject ob)
	{
		UnityEngine.Debug.LogError("我是" + ob.name);
		if (ob.name == "物品1")
		{
			int item1Id = PlayerPrefs.GetInt("厨房物品1id");
			int item1Num = PlayerPrefs.GetInt("厨房物品1num");
			if (this.gridBag.GetComponent<initItem>().add_item_to_bag(item1Id, item1Num) > 0)
			{
				PlayerPrefs.DeleteKey("厨房物品1id");
				PlayerPrefs.DeleteKey("厨房物品1num");
				ob.SetActive(false);
				this.show();
			}
		}
		else if (ob.name == "物品2")
		{
			int item2Id = PlayerPrefs.GetInt("厨房物品2id");
			int item2Num = PlayerPrefs.GetInt("厨房物品2num");
			if (this.gridBag.GetComponent<initItem>().add_item_to_bag(item2Id, item2Num) > 0)
			{
				PlayerPrefs.DeleteKey("厨房物品2id");
				PlayerPrefs.DeleteKey("厨房物品2num");
				ob.SetActive(false);
				this.show();
			}
		}
		else if (ob.name == "合成物品")
		{
			int combineId = PlayerPrefs.GetInt("厨房合成物品id");
			int combineNum = PlayerPrefs.GetInt("厨房合成物品num");
			// Only the count is zeroed; the id key stays, and show hides the dish because its
			// count is 0.
			if (this.gridBag.GetComponent<initItem>().add_item_to_bag(combineId, combineNum) > 0)
			{
				PlayerPrefs.SetInt("厨房合成物品num", 0);
				ob.SetActive(false);
				this.show();
			}
		}
	}

	/// <summary>
	/// Fills the first slot whose id is not positive and returns 1, or returns 0 when both slots
	/// are taken.
	/// </summary>
	public int enterchufang(int id, int count)
	{
		Debug.Log("enterchufang  " + id);
		if (PlayerPrefs.GetInt("厨房物品1id") <= 0)
		{
			PlayerPrefs.SetInt("厨房物品1id", id);
			PlayerPrefs.SetInt("厨房物品1num", count);
			this.show();
			return 1;
		}
		if (PlayerPrefs.GetInt("厨房物品2id") <= 0)
		{
			PlayerPrefs.SetInt("厨房物品2id", id);
			PlayerPrefs.SetInt("厨房物品2num", count);
			this.show();
			return 1;
		}
		return 0;
	}

	public void levelup()
	{
		// tishiwenzi comes from the last show, so a level-up is judged against the materials as
		// they stood then.
		if (this.tishiwenzi.Length > 0)
		{
			PlayerPrefs.SetString("tishiwenzi", this.tishiwenzi);
		}
		else
		{
			// Level rises only while below the table size. A level past the table's top is held at
			// the top.
			if (PlayerPrefs.GetInt("建筑厨房") < this.chuju_dic.Count)
			{
				PlayerPrefs.SetInt("建筑厨房", PlayerPrefs.GetInt("建筑厨房") + 1);
				PlayerPrefs.SetInt("进度条", 3);
				this.show();
			}
			if (PlayerPrefs.GetInt("建筑厨房") > this.chuju_dic.Count)
			{
				PlayerPrefs.SetInt("建筑厨房", this.chuju_dic.Count);
				this.show();
			}
		}
	}

	public void show()
	{
		UnityEngine.Debug.LogError("let chuju show......");
		int kitchenLevel = PlayerPrefs.GetInt("建筑厨房");
		// The Dictionary indexer throws KeyNotFoundException if the level has no row.
		chujudic chujudic = this.chuju_dic[kitchenLevel];
		this.名称.text = chujudic.Name;
		this.描述.text = chujudic.Des;
		this.数字.text = this.costNum + string.Empty;
		this.物品1数量.text = PlayerPrefs.GetInt("厨房物品1num") + string.Empty;
		this.物品2数量.text = PlayerPrefs.GetInt("厨房物品2num") + string.Empty;
		this.物品3数量.text = PlayerPrefs.GetInt("厨房合成物品num") + string.Empty;
		bool showUpgrade = true;
		if (showUpgrade)
		{
			this.升级按钮.SetActive(true);
		}
		else
		{
			this.升级按钮.SetActive(false);
		}
		if (PlayerPrefs.GetInt("厨房物品1id") > 0)
		{
			this.物品1.SetActive(true);
			this.gridBag.GetComponent<initItem>().loadImage(this.物品1, PlayerPrefs.GetInt("厨房物品1id"));
		}
		else
		{
			this.物品1.SetActive(false);
		}
		if (PlayerPrefs.GetInt("厨房物品2id") > 0)
		{
			this.物品2.SetActive(true);
			this.gridBag.GetComponent<initItem>().loadImage(this.物品2, PlayerPrefs.GetInt("厨房物品2id"));
		}
		else
		{
			this.物品2.SetActive(false);
		}
		// The dish is drawn by count, with its image from the stored dish id.
		if (PlayerPrefs.GetInt("厨房合成物品num") > 0)
		{
			this.合成物品.SetActive(true);
			this.gridBag.GetComponent<initItem>().loadImage(this.合成物品, PlayerPrefs.GetInt("厨房合成物品id"));
		}
		else
		{
			this.合成物品.SetActive(false);
		}
		if (PlayerPrefs.GetInt("厨房物品1num") != 0 && PlayerPrefs.GetInt("厨房物品1num") == 0)
		{
		}
		// The next-level block runs while there is a next level (level + 1 up to Count); it
		// overwrites the description with the next level's text.
		if (kitchenLevel + 1 <= this.chuju_dic.Count)
		{
			chujudic nextdic = this.chuju_dic[kitchenLevel + 1];
			this.名称下一级.text = nextdic.Name;
			this.描述.text = nextdic.Des;
			// cailiaostr and tishiwenzi are cleared before str_split, because SetAtribute appends
			// one coloured entry per material and sets tishiwenzi for a short one.
			this.cailiaostr = string.Empty;
			this.tishiwenzi = string.Empty;
			// The returned list is not used here; only the side effects on cailiaostr and
			// tishiwenzi matter.
			this.str_split(nextdic.Cailiao);
			this.材料.text = this.cailiaostr;
		}
		// Counts of "0" hide the slot after the combine check.
		this.show_item_combine();
		if (this.物品1数量.text == "0")
		{
			this.物品1.SetActive(false);
		}
		if (this.物品2数量.text == "0")
		{
			this.物品2.SetActive(false);
		}
		// The hours label follows pengren: costTime (set by the combine check) times costNum.
		this.耗费时间.text = "耗时" + this.costTime * this.costNum + "小时";
	}

	/// <summary>
	/// Hides this panel and shows the main screen.
	/// </summary>
	public void chuijuback()
	{
		base.transform.gameObject.SetActive(false);
		this.主界面.SetActive(true);
	}

	/// <summary>
	/// Like get_item_des, throws KeyNotFoundException for an id not in item_dic.
	/// </summary>
	private string get_item_name(int id)
	{
		itemdic itemdic = this.item_dic[id];
		string name = itemdic.Name;
		return name;
	}

	private string get_item_des(int id)
	{
		itemdic itemdic = this.item_dic[id];
		string des = itemdic.Des;
		return des;
	}

	public List<string> str_split(string split_str)
	{
		Debug.Log("进入分割区" + split_str);
		List<string> list = new List<string>();
		// Splits on "|" only when one appears neither first nor last. Example: "3:2|5:1" gives
		// "3:2" and "5:1", each passed to str_split_int.
		if (split_str.IndexOf("|") > 0 && split_str.IndexOf("|") < split_str.Length - 1)
		{
			string[] split_array = Regex.Split(split_str, "\\|", RegexOptions.IgnoreCase);
			for (int i = 0; i < split_array.Length; i++)
			{
				string item = split_array[i];
				Debug.Log("被分离到字符为" + item);
				this.str_split_int(item);
				list.Add(item);
			}
		}
		else
		{
			this.str_split_int(split_str);
			list.Add(split_str);
		}
		return list;
	}

	public List<int> str_split_int(string split_str)
	{
		List<int> list = new List<int>();
		// A "key:value" part sends the first number as item id and the last as required count to
		// SetAtribute; "5:2" gives SetAtribute(5, 2). A part without a colon is parsed whole and
		// adds no material text. int.Parse throws FormatException on non-numeric text.
		if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length - 1)
		{
			int itemob_atribute_key = 0;
			int itemob_atribute_value = 0;
			string[] split_array = Regex.Split(split_str, "\\:", RegexOptions.IgnoreCase);
			int index = 0;
			for (int i = 0; i < split_array.Length; i++)
			{
				string s = split_array[i];
				if (index == 0)
				{
					itemob_atribute_key = int.Parse(s);
				}
				else
				{
					itemob_atribute_value = int.Parse(s);
				}
				Debug.Log("被分离到int字符为" + s);
				list.Add(int.Parse(s));
				index++;
			}
			this.SetAtribute(itemob_atribute_key, itemob_atribute_value);
		}
		else
		{
			list.Add(int.Parse(split_str));
		}
		return list;
	}

	/// <summary>
	/// show clears tishiwenzi before the materials are checked, so any short material blocks an
	/// upgrade.
	/// </summary>
	private void SetAtribute(int itemob_atribute_key, int itemob_atribute_value)
	{
		// The bag count is looked up by item name, not id. Needing 2 while holding 1 adds a red
		// entry; a zero requirement or enough stock adds a green one. Entries are appended with no
		// separator.
		if (itemob_atribute_value > 0 && this.gridBag.GetComponent<initItem>().getItemNum(this.get_item_name(itemob_atribute_key)) < itemob_atribute_value)
		{
			this.btnactive = false;
			this.cailiaostr = this.cailiaostr + "<color=#ff0000>" + this.get_item_name(itemob_atribute_key);
			this.cailiaostr = this.cailiaostr + itemob_atribute_value + "</color>";
			this.tishiwenzi = this.get_item_name(itemob_atribute_key) + "不足!";
			// The English message is used when fenge.checklan returns "en".
			if (fenge.checklan() == "en")
			{
				this.tishiwenzi = this.get_item_name(itemob_atribute_key) + "is not enough!";
			}
			else
			{
				this.tishiwenzi = this.get_item_name(itemob_atribute_key) + "不足!";
			}
		}
		else
		{
			this.cailiaostr = this.cailiaostr + "<color=#53ab19>" + this.get_item_name(itemob_atribute_key);
			this.cailiaostr = this.cailiaostr + itemob_atribute_value + "</color>";
		}
	}
}
