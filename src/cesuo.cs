/*
 * Runs the toilet building screen. show picks the cesuo row one past the level saved for tech type
 * 24, parses its HuiFu text into up to three attribute gains, and fills the title, gain, cycle and
 * countdown texts. paibian applies those gains to the player's stored attributes once per cycle of
 * game hours and shows the 粪便 object. cesuodic holds one such row.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class cesuo : MonoBehaviour {
	public GameObject 主界面;
	public GameObject SaveOb;
	public Dictionary<int,cesuodic> cesuo_dic;
	public Dictionary<int,attributedic> attribute_dic;
	public Dictionary<int,itemdic> item_dic;

	public GameObject 厕所;

	public GameObject 粪便;
	public GameObject  厕所UI;
	public Text 抬头;
	public Text 属性;
	public Text  周期;
	public Text 厕所按钮文字;


	public int huifu1{ get; set;}//回复属性1
	public string huifu1_name{ get; set;}//回复属性1
	public int huifu1_num{ get; set;}//回复属性1数值
	public int huifu2{ get; set;}//回复属性2
	public string huifu2_name{ get; set;}//回复属性2
	public int huifu2_num{ get; set;}//回复属性2数值
	public int huifu3{ get; set;}//回复属性3
	public string huifu3_name{ get; set;}//回复属性3
	public int huifu3_num{ get; set;}//回复属性3数值

	public int productId{ get; set;}//产出物
	public string productName{ get; set;}//产出物
	public int productNum{ get; set;}//产出物数值

	private bool ifProduct = false;//是否产出


	/// <summary>
	/// Cycle length in game hours, copied from the current row by show and checked by paibian.
	/// </summary>
	public int zhouqi;
	void OnEnable () {
		show ();
	}

	public void paibian(){
			int hour = PlayerPrefs.GetInt ("hour");
			int lasttime = PlayerPrefs.GetInt (PlayerPrefsGet.厕所周期);
			// While 粪便 is shown, paibian returns at once without refreshing, so the gains cannot
			// be taken again.
			if (粪便.active) {
				return;
			}
			// The gains apply once at least zhouqi hours have passed since the stored time, and
			// the stored time is then reset to now. Each positive gain is added to the PlayerPrefs
			// key named by its attribute name. Example: hour 40, last 30, zhouqi 8 applies.
			if (hour-lasttime >= zhouqi) {
				Debug.LogError ("开始排便11111");
				PlayerPrefs.SetInt (PlayerPrefsGet.厕所周期, PlayerPrefs.GetInt ("hour"));
				if (huifu1_num > 0) {
					PlayerPrefs.SetInt (huifu1_name, PlayerPrefs.GetInt (huifu1_name) + huifu1_num);
				}
				if (huifu2_num > 0) {
					PlayerPrefs.SetInt (huifu2_name, PlayerPrefs.GetInt (huifu2_name) + huifu2_num);
				}
				if (huifu3_num > 0) {
					PlayerPrefs.SetInt (huifu3_name, PlayerPrefs.GetInt (huifu3_name) + huifu3_num);
				}
				粪便.SetActive (true);

			} else {
				
			}
		show ();



	}
	public void BtnBack(){
		厕所UI.SetActive (false);
		主界面.SetActive (true);
	}
	void Start () {
		show ();
	}
	public List<string> str_split(string split_str){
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
	public List<int> str_split_int(string split_str){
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
			attributestr (key,value);
		} else {
			l.Add (int.Parse(split_str));
		}
		return l;
	}
	/// <summary>
	/// Fills the first slot whose amount is 0 or less, so show must zero all three amounts before
	/// parsing. A fourth pair is dropped.
	/// </summary>
	public void attributestr(int key,int value){
		if (huifu1_num <= 0) {
			huifu1 = key;
			huifu1_name = get_attribute_name (key);
			huifu1_num = value;
		} else if (huifu2_num <= 0) {
			huifu2 =key;
			huifu2_name = get_attribute_name (key);
			huifu2_num = value;
		} else if (huifu3_num <= 0) {
			huifu3 = key;
			huifu3_name = get_attribute_name (key);
			huifu3_num = value;
		}
	}
	private string get_attribute_name(int id){
		attributedic dic = attribute_dic [id];
		string result = dic.Name;
		return result;
	}
	private void show(){
		if (PlayerPrefs.GetInt (PlayerPrefsGet.建筑厕所) <= 0) {
			PlayerPrefs.SetInt (PlayerPrefsGet.建筑厕所, 1);
		}
		
		cesuo_dic = SaveOb.GetComponent<InitXml> ().get_cesuo_dic ();
		attribute_dic = SaveOb.GetComponent<InitXml> ().get_attribute_dic ();
		item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
		// A level of 0, the value when none is saved, selects row 1; a missing row throws.
		int id=PlayerPrefs.GetInt ("/keji/" + 24)+1;
		
		cesuodic dic = cesuo_dic [id];
		huifu1_num = 0;
		huifu2_num = 0;
		huifu3_num = 0;
		str_split(dic.HuiFu);

		string huifuStr = "";
		if (huifu1_num > 0) {
			huifuStr = huifuStr + huifu1_name + huifu1_num;
		}
		if (huifu2_num > 0) {
			huifuStr = huifuStr + huifu2_name + huifu2_num;
		}
		if (huifu3_num > 0) {
			huifuStr = huifuStr + huifu3_name + huifu3_num;
		}
		抬头.text = dic.Name;
		属性.text =  huifuStr;
		周期.text = dic.周期 + "小时";
		zhouqi = dic.周期;
		
		int hour = PlayerPrefs.GetInt ("hour");
		int lasttime = PlayerPrefs.GetInt (PlayerPrefsGet.厕所周期);
		// Example: hour 30, last 25, zhouqi 8 shows cd3. Once more than 8 hours have passed, the
		// text becomes 排便.
		if (hour-lasttime <= zhouqi) {
			厕所按钮文字.text = "cd"+(zhouqi - (hour - lasttime));
		}else{
			厕所按钮文字.text = "排便";
		}
	}
	void Update () {
	
	}
	
}


/// <summary>
/// One toilet row: HuiFu holds gains as id:amount pairs joined by '|', and 周期 is the cycle in
/// hours.
/// </summary>
public class cesuodic : MonoBehaviour {
	public int ID{ get; set;}
	public string Name{ get; set;}
	public string Cailiao{ get; set;}

	public string HuiFu{ get; set;}
	public string Image{ get; set;}

	public int 周期{ get; set;}

	public int 体力{ get; set;}
	public int 生命{ get; set;}
	public int 精神{ get; set;}
}
