/*
 * Drives the bed panel. The bed level is stored in PlayerPrefs under "建筑床", and the bed, attribute
 * and item tables come from the InitXml component on SaveOb. show() clears the slot fields and
 * parses the current level's material, recovery and consumption strings into them. It then checks
 * the materials against the initItem component on gridBag and writes the result into the texts and
 * into 材料足够升级. levelup() reads that flag and those material slots, so it relies on show() having
 * run for the current level; sleep() and costBtn() change saved values or costNum and then call
 * show() to redraw.
 */
using UnityEngine;
using System.Collections.Generic;//使用字典所需要的的引用    
using System.Text.RegularExpressions;//用于正则拆分
using UnityEngine.UI;
public class bed : MonoBehaviour
{
	public int 睡觉按钮1;
	public int 睡觉按钮2;
	public int 睡觉按钮3;

	public GameObject TimeOB;//时间管理的实例
	public GameObject SaveOb;//存储xml的实例
	public GameObject gridBag;//背包物品的实例

	public Dictionary<int,beddic> bed_dic;
	public Dictionary<int,attributedic> attribute_dic;
	public Dictionary<int, itemdic> item_dic;
	public GameObject 床铺UI;
	public GameObject 主界面UI;
	public UnityEngine.UI.Text 床铺名称;
	public UnityEngine.UI.Text 床铺描述;
	public UnityEngine.UI.Text 所需材料;
	public UnityEngine.UI.Text 所需材料2;

	public UnityEngine.UI.Text 恢复属性;
	public UnityEngine.UI.Text 恢复属性冬天;
	public UnityEngine.UI.Text 冬日睡觉材料;
	public UnityEngine.UI.Text 冬日睡觉材料2;
	public UnityEngine.UI.Text 冬日睡觉抬头;

	public UnityEngine.UI.Text 床铺名称下一级;
	public UnityEngine.UI.Text 数字;
	public UnityEngine.UI.Text 冬日提示;

	public GameObject 冬日材料UP;
	public GameObject 冬日材料Down;

	public GameObject 升级按钮;
    public Text 当前季节;
	/// <summary>
	/// Rewritten by every show(); levelup() refuses while it is false, so it reflects the backpack
	/// at the last redraw, not at the moment of the click.
	/// </summary>
	public bool 材料足够升级=true;

	/// <summary>
	/// Kept between 1 and 50 by costBtn(). show() multiplies each recovery amount by it and shows
	/// it as the winter wood need, and sleep() burns that many 木头 in winter.
	/// </summary>
	public int costNum = 1;//要提升体力的数量

	public GameObject timeOB;

	public int huifu1;
	public string  huifu1_name;
	public int huifu1_num;

	public int huifu2;
	public string huifu2_name;
	public int huifu2_num;

	public int huifu3;
	public string huifu3_name;
	public int huifu3_num;

	public int xiaohao1;
	public string xiaohao1_name;
	public int xiaohao1_num;

	public int xiaohao2;
	public string xiaohao2_name;
	public int xiaohao2_num;

	public int xiaohao3;
	public string xiaohao3_name;
	public int xiaohao3_num;

	public string cailiao { get; set; }
		    
	public int cailiao1 { get; set; }
	public string cailiao1_name { get; set; }
	public int cailiao1_num { get; set; }

	public int cailiao2 { get; set; }
	public string cailiao2_name { get; set; }
	public int cailiao2_num { get; set; }

	public int cailiao3 { get; set; }
	public string cailiao3_name { get; set; }
	public int cailiao3_num { get; set; }


	/// <summary>
	/// Selects which slot set str_split_int fills: 1 for materials, 2 for recovery, 3 for
	/// consumption. show() sets it before each str_split call, so each assignment must come before
	/// its call.
	/// </summary>
	private int splitType;//正则拆分字符串的方式

	/// <summary>
	/// Runs once before the first frame: starts an unset bed level at 1 and checks its range, then
	/// loads the tables and draws the panel.
	/// </summary>
	void Start ()
	{
		Debug.LogError("当前床铺状态为"+PlayerPrefs.GetInt("建筑床"));

		// Only an unset level starts at 1; an upgraded bed keeps its saved level.
		if (PlayerPrefs.GetInt("建筑床") == 0) PlayerPrefs.SetInt("建筑床",1);

		// The 0 case was already turned into 1 above, so here only levels above 8 change; a saved
		// 9 becomes 1.
		if (PlayerPrefs.GetInt("建筑床") > 8 || PlayerPrefs.GetInt("建筑床") == 0) {

			PlayerPrefs.SetInt ("建筑床", 1);

		}
				
		// The tables must be loaded before show(), which indexes bed_dic by level and looks up
		// names in the other two.
		bed_dic = SaveOb.GetComponent <InitXml>().get_bed_dic();//从xml文件中获取床铺的字典
		attribute_dic = SaveOb.GetComponent <InitXml>().get_attribute_dic();//获取属性描述的字典
		item_dic = SaveOb.GetComponent <InitXml>().get_itemdic();
		show ();
	}


	/// <summary>
	/// Unity calls OnEnable before Start on first activation, so the panel is clamped, loaded and
	/// drawn here first and again in Start. Later activations redraw only here, picking up level or
	/// backpack changes made while the panel was hidden.
	/// </summary>
	void OnEnable(){

	
		Debug.LogError("当前床铺状态为"+PlayerPrefs.GetInt("建筑床"));

		if (PlayerPrefs.GetInt("建筑床") > 8 || PlayerPrefs.GetInt("建筑床") == 0) {

			PlayerPrefs.SetInt ("建筑床", 1);

		}


		bed_dic = SaveOb.GetComponent <InitXml>().get_bed_dic();//从xml文件中获取床铺的字典
		attribute_dic = SaveOb.GetComponent <InitXml>().get_attribute_dic();//获取属性描述的字典
		item_dic = SaveOb.GetComponent <InitXml>().get_itemdic();
		show ();
	}


	/// <summary>
	/// 返回主界面
	/// </summary>
	public void btnBack ()
	{
		床铺UI.SetActive (false);
		主界面UI.SetActive (true);
	}

	/// <summary>
	/// 消耗体力右部数量加减
	/// </summary>
	public void costBtn (int num)
	{
		int min = 1;//最少消耗1个体力
		int max = 50;//最多消耗50个体力

		// A num of 1 steps down and any other value steps up; at a bound the value stays, so 50
		// plus one stays 50.
		if (num == 1) {
			if (costNum > min) {
				costNum--;
			}
		} else {
			if (costNum < max) {
				costNum++;
			}
		}

		数字.text = costNum + "";

		// Redraws so the recovery amounts and the winter wood need reflect the new costNum.
		show ();
	}

	/// <summary>
	/// 显示床铺的信息
	/// </summary>
	public void show ()
	{
		bed_dic = SaveOb.GetComponent <InitXml>().get_bed_dic();

		//清空之前所有的值
		huifu1_name = "";
		huifu2_name = "";
		huifu3_name = "";
		huifu1_num = 0;
		huifu2_num = 0;
		huifu3_num = 0;
		xiaohao1_num = 0;
		xiaohao2_num = 0;
		xiaohao3_num = 0;

		cailiao1 = 0;	
		cailiao1_name = "";
		cailiao1_num = 0;

		cailiao2 = 0;	
		cailiao2_name = "";	
		cailiao2_num = 0;	

		cailiao3 = 0;
		cailiao3_name = "";	
		cailiao3_num = 0;

		数字.text = costNum + "";

		int bed_level = PlayerPrefs.GetInt("建筑床");

		Debug.LogError ("bed level is " + bed_level);

		// Throws KeyNotFoundException if the table has no row for the saved level, so it needs
		// rows for each level that Start and OnEnable allow, 1 through 8.
		beddic thisbeddic = bed_dic [bed_level];

		床铺名称.text = thisbeddic.Name;
		床铺描述.text = thisbeddic.Des;
			
		//拆分材料所需
		splitType = 1;
		// A Cailiao value such as "3:10|5:2" gives the pairs (3,10) and (5,2): item 3 goes to slot
		// 1 with 10 needed, and item 5 to slot 2 with 2 needed.
		str_split (thisbeddic.Cailiao);

		//拆分恢复属性所需
		splitType = 2;
		str_split (thisbeddic.HuiFu);//属性拆分

		//拆分消耗属性所需
		splitType = 3;
		str_split (thisbeddic.XiaoHao);//属性拆分

		//文字显示消耗材料
		string cailiaostr = "";
		string huifustr = "";

		bool cailiaozucheng = true;//材料是否足够制作物体     true为足够制作       
		//所需物品1
		if (cailiao1_num > 0 && gridBag.GetComponent<initItem>().getItemNum(cailiao1_name)<cailiao1_num) {
			//物品不够时显示
			材料足够升级=false;
			cailiaozucheng = false;
			cailiaostr += "<color=#ff0000>" + cailiao1_name;
			cailiaostr += cailiao1_num + "</color>";
		} else {
			cailiaostr += "<color=#53ab19>" + cailiao1_name;
			cailiaostr += cailiao1_num + "</color>";
		}
		//所需物品2
		if (cailiao2_num > 0) {
			if (gridBag.GetComponent<initItem>().getItemNum(cailiao2_name)<cailiao2_num) {
				cailiaostr += "<color=#ff0000>" + cailiao2_name;
				cailiaostr += cailiao2_num + "</color>";
				cailiaozucheng = false;
			} else {
				cailiaostr += "<color=#53ab19>" + cailiao2_name;
				cailiaostr += cailiao2_num + "</color>";
			}
		}
		//所需物品3
		if (cailiao3_num > 0) {
			if (gridBag.GetComponent<initItem>().getItemNum(cailiao3_name)<cailiao3_num) {
				cailiaostr += "<color=#ff0000>" + cailiao3_name;
				cailiaostr += cailiao3_num + "</color>";
				Debug.LogError ("材料3不足，无法升级");
				cailiaozucheng = false;
			} else {
				cailiaostr += "<color=#53ab19>" + cailiao3_name;
				cailiaostr += cailiao3_num + "</color>";
			}
		}
		// The combined result over all three slots replaces the value set above, so the flag is
		// false when any slot is short.
		材料足够升级 = cailiaozucheng;

		//恢复属性
		if (huifu1_num > 0) {
			// Amounts scale with costNum: a row value of 20 with costNum 3 shows the attribute
			// name followed by 60.
			huifustr += huifu1_name + huifu1_num*costNum;
		}
		if (huifu2_num > 0) {
			huifustr += huifu2_name + huifu2_num*costNum;
		}
		if (huifu3_num > 0) {
			huifustr += huifu3_name + huifu3_num*costNum;
		}

		if (cailiaozucheng) {

			升级按钮.SetActive (true);
		} else {

		}
		if (PlayerPrefs.GetString("当前季节")=="冬天") {
			冬日材料UP.SetActive (true);
			冬日材料Down.SetActive (true);

			Debug.LogError ("冬天的显示");
			恢复属性冬天.text = huifustr;
				int woodhavenum=gridBag.GetComponent<initItem>().getItemNum("木头");

				// This is the same test sleep() uses: with costNum 5 and 4 木头 the need shows in
				// red, and sleeping then burns no wood and halves the recovery.
				if (costNum > woodhavenum) {


				Debug.LogError ("costNum > 木头数量");
					冬日睡觉材料.text = "";
					冬日睡觉材料2.text = "<color=#ff0000>木头"+costNum+"</color>";

				} else {

				Debug.LogError ("costNum < 木头数量");
					冬日睡觉材料.text = "<color=#53ab19>木头"+costNum+"</color>";
					冬日睡觉材料2.text = "";


				}

			冬日睡觉抬头.text="冬天需求";
			恢复属性.text = "";
			冬日提示.text = "冬天睡觉需要燃料，如不消耗燃料则恢复速度减半";

		} else {

			Debug.LogError ("不是冬天的显示");

			恢复属性冬天.text = "";
			冬日睡觉材料.text = "";
			冬日睡觉抬头.text = "";
			恢复属性.text = huifustr;
			冬日提示.text = "";
			冬日材料UP.SetActive (false);
			冬日材料Down.SetActive (false);
		}
		// Short materials go to 所需材料2 and met ones to 所需材料, so only one of the two texts is
		// filled.
		if (cailiaozucheng) {
			所需材料.text = cailiaostr;
			所需材料2.text = "";
		} else {
			所需材料.text = "";
			所需材料2.text = cailiaostr;
		}
			
		Debug.LogError ("huifustr == " + huifustr);
	



		

		//下一级的文字显示
		if (bed_dic.ContainsKey (bed_level + 1)) {
			beddic thisbeddicNext = bed_dic [bed_level+1];
			床铺名称下一级.text = thisbeddicNext.Name;
		}

		数字.text = costNum+"";
	}

	/// <summary>
	/// 获取属性名称
	/// </summary>
	private string get_attribute_name(int id){
		// Reloads the table on each call; an id missing from it throws KeyNotFoundException.
		attribute_dic = SaveOb.GetComponent <InitXml>().get_attribute_dic();//获取属性描述的字典
		attributedic thisAttributedic= attribute_dic [id];//属性的名称

		string relname = thisAttributedic.Name;
		return relname;
	}

	/// <summary>
	/// 获取物品的名字
	/// </summary>
	/// <returns>The item name.</returns>
	private string get_item_name(int id){
		Debug.LogError ("get_item_name  id =====" + id);
		item_dic = SaveOb.GetComponent <InitXml>().get_itemdic();
		// An item id missing from the table throws KeyNotFoundException, which stops show() part
		// way.
		itemdic thisItemdic= item_dic [id];
		string relname = thisItemdic.Name;
		return relname;
	}



	/// <summary>
	/// 床铺升级
	/// </summary>
	public void levelup ()
	{

		// The flag comes from the last show(), not from a fresh backpack count.
		if (!材料足够升级) {

			if(fenge.checklan()=="en"){
				fenge.tishi("Insufficient material");
			}else{
				fenge.tishi ("材料不足无法升级");
			}
			return;

		}
			
		// Treats the row count as the top level, which matches only when the keys run from 1 to
		// Count; with 8 rows, a level 8 bed stops here.
		if (PlayerPrefs.GetInt ("建筑床") >= bed_dic.Count) {

			if (fenge.checklan () == "en") {
				fenge.tishi ("The bed is Max Level");
			} else {
				fenge.tishi ("床铺已达到最高等级");

			}


			return;

		}


		// The level is saved before the materials are charged, but the cailiao slots still hold
		// the old level's requirements because show() has not run yet. Calling show() first would
		// charge the next level's costs instead.
		int new_bed_level = PlayerPrefs.GetInt ("建筑床")+1;
		PlayerPrefs.SetInt ("建筑床", new_bed_level);

		//升级之前消耗建筑材料
		if (cailiao1_num > 0) {
			gridBag.GetComponent<initItem> ().costItem (cailiao1_name, cailiao1_num);
		}
		if (cailiao2_num > 0) {
			gridBag.GetComponent<initItem> ().costItem (cailiao2_name, cailiao2_num);
		}
		if (cailiao3_num > 0) {
			gridBag.GetComponent<initItem> ().costItem (cailiao3_name, cailiao3_num);
		}

		// Redraws for the new level, refilling the slots and the flag for the next upgrade.
		show ();
	}


	/// <summary>
	/// Stops if 满腹 is below num. Only 1, 4 and 8 give stamina or health; any other value only moves
	/// time forward. In winter the night burns costNum 木头, as the panel shows; without that much
	/// wood the recovery is halved.
	/// </summary>
	public void sleep(int num)
	{

		// Needs 满腹 of at least num: with 满腹 at 3, an 8-hour sleep is refused and nothing changes.
		if (PlayerPrefs.GetInt ("满腹") < num) {

			if (fenge.checklan () == "en") {
				fenge.tishi ("You are so hungry");
			} else {
				fenge.tishi ("你肚子太饿了，睡不着");

			}

			return;

		}

		// Divisor for every gain below: 1 normally, and 2 in winter without enough wood.
		int jianban = 1;
		if (PlayerPrefs.GetString("当前季节")=="冬天") {
			if (gridBag.GetComponent<initItem>().getItemNum("木头") >= costNum) {
				gridBag.GetComponent<initItem>().costItem("木头", costNum);
			} else {
				jianban = 2;
			}
		}

		// Time moves forward before the stats change, whatever num is.
		TimeOB.GetComponent<time>().addHour(num);

		PlayerPrefs.SetInt ("进度条", num);

		if (num == 1) {

			// Uses integer division: 50 / 2 gives 25 for one hour in winter without wood, and an
			// 8-hour night then gives 100 体力 and 160 生命.
			PlayerPrefs.SetInt ("体力", PlayerPrefs.GetInt ("体力") + 50 / jianban);

		} else if (num == 4) {

			PlayerPrefs.SetInt ("体力", PlayerPrefs.GetInt ("体力") + 100 / jianban);
			PlayerPrefs.SetInt ("生命", PlayerPrefs.GetInt ("生命") + 160 / jianban);

		} else if (num == 8) {

			PlayerPrefs.SetInt ("体力", PlayerPrefs.GetInt ("体力") + 200 / jianban);
			PlayerPrefs.SetInt ("生命", PlayerPrefs.GetInt ("生命") + 320 / jianban);

		}
			
		show ();
	}
	/// <summary>
	/// 以|隔开的字符串拆分
	/// </summary>
	/// <returns>The split.</returns>
	/// <param name="split_str">Split_str.</param>
	public List<string> str_split (string split_str)
	{
		List<string> mylist = new List<string>();
		// Splits only when the first "|" is neither the first nor the last character; "3:10" or
		// "|3:10" goes whole to str_split_int.
		if (split_str.IndexOf ("|") > 0&&split_str.IndexOf ("|")<split_str.Length-1) {
			string[] split_array = Regex.Split (split_str, @"\|", RegexOptions.IgnoreCase);
			foreach (var part in split_array) {
				// Parsing works through the slot fields that str_split_int fills; show() does not
				// use the returned list.
				str_split_int (part);	
				mylist.Add (part);
			}
		}else{
			str_split_int (split_str);
			mylist.Add (split_str);
		}
		return mylist;
	}
	/// <summary>
	/// 拆分以：隔开的字符串
	/// </summary>
	/// <returns>The split int.</returns>
	/// <param name="split_str">Split_str.</param>
	public List<int> str_split_int (string split_str)
	{
		List<int> mylist = new List<int>();
		// A pair needs ":" after at least one character and before the end; int.Parse throws
		// FormatException on any non-numeric part.
		if (split_str.IndexOf (":") > 0&&split_str.IndexOf (":")<split_str.Length-1) {
			int key=0;
			int value=0;
			string[] split_array = Regex.Split (split_str, @"\:", RegexOptions.IgnoreCase);
			int i=0;
			foreach (string part in split_array) {
				// The first part is the key and each later part overwrites the value, so "3:10:2"
				// yields key 3 and value 2.
				if (i == 0) {
					key = int.Parse (part);
				} else {
					value=int.Parse (part);
				}

				mylist.Add (int.Parse(part));
				i++;
			}

			if (splitType == 1) {//拆分建造材料所需
				cailiaostr (key, value);
			}
			if (splitType == 2) {//拆分属性变化列表
				attributestr (key, value);
			}
			if (splitType == 3) {//拆分属性消耗列表
				attributexiaohao (key, value);
			}
		}else{

			Debug.LogError ("split_str=="+split_str);

			// A part with no usable ":" is parsed as a bare number and fills no slot; an empty
			// part throws FormatException.
			mylist.Add (int.Parse(split_str));

		}
		return mylist;
	}
	/// <summary>
	/// 材料
	/// </summary>
	public void cailiaostr (int key,int value)
	{
		// Slots are tested by item id, so once all three ids are set, a fourth pair is dropped.
		if (cailiao1 <= 0) {

			cailiao1 = key;
			cailiao1_name = get_item_name (key);
			cailiao1_num = value;

		} else if (cailiao2 <= 0) {
			
			cailiao2 = key;
			cailiao2_name = get_item_name (key);
			cailiao2_num = value;

		} else if (cailiao3 <= 0) {
			
			cailiao3 = key;
			cailiao3_name = get_item_name (key);
			cailiao3_num = value;

		}

	}

	/// <summary>
	/// 恢复角色属性
	/// </summary>
	public void attributestr (int key, int value)
	{
		// Slots are tested by amount, so a pair with a value of 0 or less leaves its slot open and
		// the next pair overwrites it.
		if (huifu1_num <= 0) {

			Debug.LogError (" attributestr key1 =="+key);
			Debug.LogError (" attributestr value1 =="+value);

			huifu1 = key;
			huifu1_name = get_attribute_name (key);
			huifu1_num = value;
		} else if (huifu2_num <= 0) {
			
			Debug.LogError (" attributestr key2 =="+key);
			Debug.LogError (" attributestr value2 =="+value);

			huifu2 = key;
			huifu2_name = get_attribute_name (key);
			huifu2_num = value;
		} else if (huifu3_num <= 0) {
			
			Debug.LogError (" attributestr key3 =="+key);
			Debug.LogError (" attributestr value3 =="+value);

			huifu3 = key;
			huifu3_name = get_attribute_name (key);
			huifu3_num = value;
		}
	}


	/// <summary>
	/// 属性消耗系统
	/// </summary>
	public void attributexiaohao (int key, int value)
	{
		// Filled the same way as the recovery slots, tested by amount; show() resets the counts
		// but not the names or ids.
		if (xiaohao1_num <= 0) {
			xiaohao1 = key;
			xiaohao1_name = get_attribute_name (key);
			xiaohao1_num = value;
		} else if (xiaohao2_num <= 0) {
			xiaohao2 = key;
			xiaohao2_name = get_attribute_name (key);
			xiaohao2_num = value;
		} else if (xiaohao3_num <= 0) {
			xiaohao3 = key;
			xiaohao3_name = get_attribute_name (key);
			xiaohao3_num = value;
		}
	}
}
