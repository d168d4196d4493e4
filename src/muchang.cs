/*
 * Runs a timed production panel with four slots whose state lives in PlayerPrefs keys prefixed by
 * MyType, such as 牧场/box1/hour. show picks MyType from a numeric id range, redraws each slot's
 * icon and progress from the stored start hour and cycle, then rebuilds the recipe list from
 * InitXml as muchangmsg rows. Recipe strings are parsed by str_split and str_split_int, with
 * fengefu telling SetAtribute whether a pair is a material or one of two products. shouyi collects
 * a finished slot, adds one of its two products to the bag, clears the slot's keys and calls show
 * again, so show must have run first to fill item_dic.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Owns the panel: the inspector fields are the four slot images, their progress bars and item
/// frames, plus the bag, chest and data objects the methods below read.
/// </summary>
public class muchang : MonoBehaviour {

	public GameObject 主界面;
	public GameObject SaveOb;
	public GameObject GM;
	public GameObject 牧场信息条;
	public GameObject 背包;
	public GameObject 箱子;
	public GameObject 合成物品;
	public UnityEngine.UI.Text 抬头文字;
	public UnityEngine.UI.Text 周期;
	/// <summary>
	/// Both dictionaries are reloaded from SaveOb's InitXml on every show and stay null until the
	/// first call.
	/// </summary>
	public Dictionary<int, muchangdic> muchang_dic ;
	public Dictionary<int, itemdic> item_dic ;
	public GameObject 牧场ui;
	public GameObject box1;
	public GameObject box2;
	public GameObject box3;
	public GameObject box4;
	public GameObject 进度条1;
	public GameObject 进度条2;
	public GameObject 进度条3;
	public GameObject 进度条4;
	public GameObject 物品框1;
	public GameObject 物品框2;
	public GameObject 物品框3;
	public GameObject 物品框4;
	/// <summary>
	/// Last id passed to show, reused by show2 and shouyi to redraw the same panel.
	/// </summary>
	public int myMinNum;
	/// <summary>
	/// Mode switch read by SetAtribute: 1 for materials, 2 for ProductId1, 3 for ProductId2.
	/// </summary>
	int fengefu = 1;      //分隔符 个数
	/// <summary>
	/// Prefix of every PlayerPrefs slot key; show overwrites it from the id range.
	/// </summary>
	public string MyType = "牧场";
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Collects slot num, 1 to 4 in show's key names. Elapsed time is the global hour minus the
	/// slot's stored hour; with hour 10, start 4 and zhouqi 6 the elapsed 6 is not below 6, so
	/// collection goes ahead.
	/// </summary>
	public void shouyi(int num){        //收取 0-4
		if(PlayerPrefs.GetInt("hour")-PlayerPrefs.GetInt(MyType+"/box"+num+"/hour") < PlayerPrefs.GetInt(MyType+"/box"+num+"/zhouqi")){
			if(fenge.checklan() == "en"){
				fenge.tishi("Time has not arrived!"+(PlayerPrefs.GetInt("hour")-PlayerPrefs.GetInt(MyType+"/box"+num+"/hour")));
			}else{
				fenge.tishi("时间未到不能收集!"+(PlayerPrefs.GetInt("hour")-PlayerPrefs.GetInt(MyType+"/box"+num+"/hour")));
			}
			return;
		}

		//====================判断概率
		//如果是陷阱 拿概率判断
		bool isok = true;
		// For traps the chance is read from the collected box num. A chance of 30
		// succeeds on rolls 1 to 30, which is 30 in 100.
		if(MyType == "陷阱"){
			Debug.LogError("进入陷阱模式手机概率");
			int gailv = (PlayerPrefs.GetInt(MyType+"/box"+num+"/gailv"));		//获取概率
			int ran = UnityEngine.Random.Range(1,101);
			Debug.LogError("gailv=="+gailv);
			Debug.LogError("ran=="+ran);
			if(gailv>=ran){
				isok = true;		
			}else{
				isok = false;
			}		
		}
		//====================
	
		if(isok == true){

			// Rolls 0 to 49 out of 0 to 99 give product 1 and the rest give product 2, so each has
			// half the chance; the notice text is stored in PlayerPrefs under tishiwenzi1 or
			// tishiwenzi2 rather than shown here.
			int ran = UnityEngine.Random.Range(0,100);
			if(ran < 50){
				背包.GetComponent<initItem>().add_item_to_bag(PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao1_product"),PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao1_num_product"));
				string str = "你获得了"+get_item_name(PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao1_product"))+"x"+PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao1_num_product");
				if(fenge.checklan() == "en"){
					str = "You get"+get_item_name(PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao1_product"))+"x"+PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao1_num_product");
				}
				PlayerPrefs.SetString("tishiwenzi1",str);
			}else{
				背包.GetComponent<initItem>().add_item_to_bag(PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao2_product"),PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao2_num_product"));
				string str = "你获得了"+get_item_name(PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao2_product"))+"x"+PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao2_num_product");
				if(fenge.checklan() == "en"){
					str = "You get"+get_item_name(PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao2_product"))+"x"+PlayerPrefs.GetInt(MyType+"/box"+num+"/cailiao2_num_product");
				}
				PlayerPrefs.SetString("tishiwenzi2",str);
			}

		}else{
			if(fenge.checklan() == "en"){
				fenge.tishi("You get nothing!");

			}else{
				fenge.tishi("你打开狩猎夹，空空如也!");

			}
				
		}

		// Removing these keys empties the slot, because show reads a missing cailiao1_product as 0
		// and hides the slot.
		PlayerPrefs.DeleteKey(MyType+"/box"+num+"/cailiao1_product");
		PlayerPrefs.DeleteKey(MyType+"/box"+num+"/cailiao1_num_product");

		PlayerPrefs.DeleteKey(MyType+"/box"+num+"/cailiao2_product");
		PlayerPrefs.DeleteKey(MyType+"/box"+num+"/cailiao2_num_product");

		PlayerPrefs.DeleteKey(MyType+"/box"+num+"/hour");
		PlayerPrefs.DeleteKey(MyType+"/box"+num+"/zhouqi");

		show(myMinNum);
	}

	/// <summary>
	/// Throws KeyNotFoundException for an id absent from item_dic.
	/// </summary>
	string get_item_name(int id){
		itemdic dic = item_dic[id];
		string name = dic.Name;
		return name;
	}

	public void show2(){
		show(myMinNum);
	}

	public void show(int minNum){
		myMinNum = minNum;
		// Each range excludes its bounds, so an id like 30000 matches no branch and MyType keeps
		// its previous value. The 40001 to 49999 range titles the panel 蒸馏皿 but stores its slots
		// under the 农田 prefix.
		if(minNum>20000 && minNum<30000){
			抬头文字.text = "牧场";
			MyType = "牧场";
			周期.text = "周期";
			if(fenge.checklan() == "en"){
				周期.text = "time";
			}
		}else if(minNum>30000 && minNum<40000){
			抬头文字.text = "酿酒桶";
			MyType = "酿酒桶";
			周期.text = "周期";
			if(fenge.checklan() == "en"){
				周期.text = "time";
				抬头文字.text = "Cuve";
			}
		}else if(minNum>40000 && minNum<50000){
			抬头文字.text = "蒸馏皿";
			MyType = "农田";
			周期.text = "周期";
			if(fenge.checklan() == "en"){
				周期.text = "time";
				抬头文字.text = "Distill";
			}
		}else if(minNum>50000 && minNum<60000){
			抬头文字.text = "陷阱";
			MyType = "陷阱";	
			// For traps this column shows a chance, and the rows below print Zhouqi with a percent
			// sign.
			周期.text = "概率";	
		}	

		// All slots and bars are hidden and the bars reset to full width before each slot is
		// redrawn from its keys.
		box1.SetActive(false);
		box2.SetActive(false);
		box3.SetActive(false);
		box4.SetActive(false);

		进度条1.SetActive(false);
		进度条2.SetActive(false);
		进度条3.SetActive(false);
		进度条4.SetActive(false);

		物品框1.SetActive(true);
		物品框2.SetActive(true);
		物品框3.SetActive(true);
		物品框4.SetActive(true);

		进度条1.transform.localScale = new Vector2(1,1);
		进度条2.transform.localScale = new Vector2(1,1);
		进度条3.transform.localScale = new Vector2(1,1);
		进度条4.transform.localScale = new Vector2(1,1);
		//图片1
		if(PlayerPrefs.GetInt(MyType+"/box1/cailiao1_product")>0){
			box1.SetActive(true);
			进度条1.SetActive(true);
			进度条1.transform.parent.gameObject.SetActive(true);
			// The bar is hidden only when elapsed hours are strictly more than the cycle. At
			// exactly the cycle the bar stays visible at full width, although shouyi already
			// allows collection.
			if(PlayerPrefs.GetInt("hour")-PlayerPrefs.GetInt(MyType+"/box1/hour") > PlayerPrefs.GetInt(MyType+"/box1/zhouqi")){
				进度条1.SetActive(false);
				进度条1.transform.parent.gameObject.SetActive(false);

				背包.GetComponent<initItem>().loadImage(box1,PlayerPrefs.GetInt(MyType+"/box1/cailiao1_product"));		//新增判断逻辑

			}else{
				Debug.LogError("进度条1修正");
				背包.GetComponent<initItem>().loadImage(box1,PlayerPrefs.GetInt(MyType+"/box1/cailiao1_product"));
				Debug.LogError("剩余时间为 "+(PlayerPrefs.GetInt(MyType+"/box1/hour") - PlayerPrefs.GetInt("hour")));
				
				Debug.LogError("周期=="+PlayerPrefs.GetInt(MyType+"/box1/zhouqi"));

				// Progress is truncated to a whole percent by integer division before scaling.
				// Elapsed 1 of a 3 hour cycle gives 100/3 = 33, so the scale is 0.33. This
				// division needs a nonzero zhouqi.
				float withbilv = (float)(100*(PlayerPrefs.GetInt("hour")-PlayerPrefs.GetInt(MyType+"/box1/hour"))/(PlayerPrefs.GetInt(MyType+"/box1/zhouqi")))/100;
				Debug.LogError("withbilv == "+withbilv);
				进度条1.transform.localScale = new Vector3(withbilv,1,1);
			}
			
		}else{
			进度条1.SetActive(false);
			进度条1.transform.parent.gameObject.SetActive(false);
			box1.SetActive(false);
		}
		//图片2
		if(PlayerPrefs.GetInt(MyType+"/box2/cailiao1_product")>0){
			box2.SetActive(true);
			进度条2.SetActive(true);
			进度条2.transform.parent.gameObject.SetActive(true);
			if(PlayerPrefs.GetInt("hour")-PlayerPrefs.GetInt(MyType+"/box2/hour") > PlayerPrefs.GetInt(MyType+"/box2/zhouqi")){
				进度条2.SetActive(false);
				进度条2.transform.parent.gameObject.SetActive(false);

				背包.GetComponent<initItem>().loadImage(box2,PlayerPrefs.GetInt(MyType+"/box2/cailiao1_product"));
			}else{
				Debug.LogError("进度条2修正");
				背包.GetComponent<initItem>().loadImage(box2,PlayerPrefs.GetInt(MyType+"/box2/cailiao1_product"));

				float withbilv = (float)(100*(PlayerPrefs.GetInt("hour")-PlayerPrefs.GetInt(MyType+"/box2/hour"))/(PlayerPrefs.GetInt(MyType+"/box2/zhouqi")))/100;
				Debug.LogError("withbilv == "+withbilv);
				进度条2.transform.localScale = new Vector3(withbilv,1,1);
			}
			
		}else{
			进度条2.SetActive(false);
			进度条2.transform.parent.gameObject.SetActive(false);
			box2.SetActive(false);
		}

		//图片3
		if(PlayerPrefs.GetInt(MyType+"/box3/cailiao1_product")>0){
			box3.SetActive(true);
			进度条3.SetActive(true);
			进度条3.transform.parent.gameObject.SetActive(true);
			if(PlayerPrefs.GetInt("hour")-PlayerPrefs.GetInt(MyType+"/box3/hour") > PlayerPrefs.GetInt(MyType+"/box3/zhouqi")){
				进度条3.SetActive(false);
				进度条3.transform.parent.gameObject.SetActive(false);

				背包.GetComponent<initItem>().loadImage(box3,PlayerPrefs.GetInt(MyType+"/box3/cailiao1_product"));
			}else{
				Debug.LogError("进度条3修正");
				背包.GetComponent<initItem>().loadImage(box3,PlayerPrefs.GetInt(MyType+"/box3/cailiao1_product"));

				float withbilv = (float)(100*(PlayerPrefs.GetInt("hour")-PlayerPrefs.GetInt(MyType+"/box3/hour"))/(PlayerPrefs.GetInt(MyType+"/box3/zhouqi")))/100;
				Debug.LogError("withbilv == "+withbilv);
				进度条3.transform.localScale = new Vector3(withbilv,1,1);
			}
			
		}else{
			进度条3.SetActive(false);
			进度条3.transform.parent.gameObject.SetActive(false);
			box3.SetActive(false);
		}


		//图片4
		if(PlayerPrefs.GetInt(MyType+"/box4/cailiao1_product")>0){
			box4.SetActive(true);
			进度条4.SetActive(true);
			进度条4.transform.parent.gameObject.SetActive(true);
			if(PlayerPrefs.GetInt("hour")-PlayerPrefs.GetInt(MyType+"/box4/hour") > PlayerPrefs.GetInt(MyType+"/box4/zhouqi")){
				进度条4.SetActive(false);
				进度条4.transform.parent.gameObject.SetActive(false);

				背包.GetComponent<initItem>().loadImage(box4,PlayerPrefs.GetInt(MyType+"/box4/cailiao1_product"));
			}else{
				Debug.LogError("进度条4修正");
				背包.GetComponent<initItem>().loadImage(box4,PlayerPrefs.GetInt(MyType+"/box4/cailiao1_product"));

				float withbilv = (float)(100*(PlayerPrefs.GetInt("hour")-PlayerPrefs.GetInt(MyType+"/box4/hour"))/(PlayerPrefs.GetInt(MyType+"/box4/zhouqi")))/100;
				Debug.LogError("withbilv == "+withbilv);
				进度条4.transform.localScale = new Vector3(withbilv,1,1);
			}
			
		}else{
			进度条4.SetActive(false);
			进度条4.transform.parent.gameObject.SetActive(false);
			box4.SetActive(false);
		}



		// Old rows are destroyed here, but Unity removes them only at the end of the frame, so
		// they still exist while the new rows are added.
		foreach (Transform child in this.transform){
			Destroy(child.gameObject);
		}
		muchang_dic =  SaveOb.GetComponent<InitXml>().get_muchang_dic();
		item_dic =  SaveOb.GetComponent<InitXml>().get_itemdic();
		Debug.LogError("muchang_dic.Count == "+muchang_dic.Count);

		// Scans at most 101 consecutive ids starting at minNum. It stops at the first id missing
		// from the dictionary, because the indexer throws and the catch breaks out of the loop.
		for(int i=minNum;i<=minNum+100;i++){
			muchangdic dic = null;
			try{
				dic=muchang_dic[i];
			}catch (Exception ){
				break;
			}
			
			if(dic.ID>=minNum && dic.ID<=minNum+9000){


				// A Precondition of 0 is always shown; otherwise the row appears only once
				// PlayerPrefs keji/done/<Precondition> is positive.
				if(dic.Precondition==0 || PlayerPrefs.GetInt("keji/done/"+dic.Precondition) > 0){

			
				
					GameObject ob = Instantiate(牧场信息条);
					if(MyType=="陷阱"){
						ob.name="陷阱";
					}
					ob.transform.SetParent(this.transform);
					ob.transform.localScale = new Vector2(1,1);
					Debug.LogError("dic.Name == "+dic.Name);
					ob.GetComponent<muchangmsg>().物品名字.text = dic.Name;
					ob.GetComponent<muchangmsg>().描述内容.text = dic.Des;
					ob.GetComponent<muchangmsg>().所需材料.text = dic.cailiao;
					if(MyType=="陷阱"){
						ob.GetComponent<muchangmsg>().周期.text = dic.Zhouqi+"%";
					}else{
						ob.GetComponent<muchangmsg>().周期.text = dic.Zhouqi+"小时";
						if(fenge.checklan() == "en"){
							ob.GetComponent<muchangmsg>().周期.text = dic.Zhouqi+"hours";
						}
					}
					
					ob.GetComponent<muchangmsg>().needcailiaostr = string.Empty;
					ob.GetComponent<muchangmsg>().ProductId1 = dic.ProductId1;
					ob.GetComponent<muchangmsg>().ProductId2 = dic.ProductId2;
					ob.GetComponent<muchangmsg>().zhouqi = dic.Zhouqi;
					// Each fengefu value must be set before its str_split call, because
					// SetAtribute reads the field to decide where each id:count pair goes.
					fengefu = 1;
					str_split(dic.cailiao,ob,dic);						//分隔原料
					fengefu = 2;
					Debug.LogError("dic.ProductId1=="+dic.ProductId1);
					str_split(dic.ProductId1,ob,dic);					//product1
					fengefu = 3;
					str_split(dic.ProductId2,ob,dic);					//product2

					//显示图标
					List<int> product1 = new List<int>();
					// The row icon comes from the first number that fenge.str_to_int3 returns for
					// ProductId1, looked up in item_dic and loaded from Resources under food/.
					product1 = fenge.str_to_int3(dic.ProductId1);
					Debug.LogError("tttttttttttttttttt"+item_dic[product1[0]].Icon);
					ob.GetComponent<muchangmsg>().主要图片.overrideSprite=Resources.Load("food/"+item_dic[product1[0]].Icon,typeof(Sprite)) as Sprite;

					

					ob.GetComponent<muchangmsg>().OnClick();
				}
			}
		}

		//如果是陷阱的话特别显示
		if(MyType=="陷阱"){
			box1.GetComponent<Image>().overrideSprite = Resources.Load("ui/tomato",typeof(Sprite)) as Sprite;
			box2.GetComponent<Image>().overrideSprite = Resources.Load("ui/tomato",typeof(Sprite)) as Sprite;
			box3.GetComponent<Image>().overrideSprite = Resources.Load("ui/tomato",typeof(Sprite)) as Sprite;
			box4.GetComponent<Image>().overrideSprite = Resources.Load("ui/tomato",typeof(Sprite)) as Sprite;
		}

	}

	//获得一个物品的个数
	public int getitem(string name){
		// Sums the item counts of every child named exactly name in both the bag and the chest,
		// and returns 0 when none match.
		int chazhao = 0;
		//从背包查找
		foreach (Transform child in this.背包.transform){
			if (child.name == name) {
				GameObject data = child.gameObject;		//找到物品数据了
				chazhao = chazhao+data.GetComponent<item>().count;

			}
		}
		//从箱子查找
		foreach (Transform child in this.箱子.transform){
			if (child.name == name) {
				GameObject data = child.gameObject;		//找到物品数据了
				chazhao = chazhao+data.GetComponent<item>().count;
			}
		}

		return chazhao;
	}

	public List <string> str_split(string split_str,GameObject itemob,muchangdic dic)        //分割 物品获得的属性
	{
		Debug.LogError("split_str 111=="+split_str);
		List<string> ids=new List<string>();
		// Splits only when the first '|' is neither the first nor the last character. For example,
		// "101:2|102:3" becomes two pieces, each passed to str_split_int; otherwise the whole
		// string is passed on as one piece.
		if(split_str.IndexOf("|") > 0 && split_str.IndexOf("|") < split_str.Length-1){
			string[] split_Array= Regex.Split(split_str, "\\|", RegexOptions.IgnoreCase);       //分割字符串
			foreach (string str in split_Array){
				Debug.Log("被分离到字符为"+str);
				str_split_int(str,itemob,dic);
				ids.Add(str);
			} 
		}else{
			str_split_int(split_str,itemob,dic);
			ids.Add(split_str);
		}
		return ids;
	}

	//int型转换
	public List<int> str_split_int(string split_str,GameObject itemob,muchangdic dic)        //分割 物品获得的属性
	{
		List<int> ids=new List<int>();
		// A pair like "101:2" yields key 101, value 2, ids [101, 2] and one SetAtribute call; with
		// extra colons the last part becomes the value. Text without an inner colon is parsed as a
		// single int and binds nothing to the row.
		if(split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length-1){
			int itemob_atribute_key=0;
			int itemob_atribute_value=0;
			string[] split_Array= Regex.Split(split_str, "\\:", RegexOptions.IgnoreCase);       //分割字符串
			int i=0;
			foreach (string str in split_Array)
			{
				if(i==0){
					itemob_atribute_key = int.Parse(str);
				}else{
					itemob_atribute_value = int.Parse(str);
				}
				ids.Add(int.Parse(str));
				i++;
			} 

			SetAtribute(itemob_atribute_key,itemob_atribute_value,itemob,dic);
		}else{
			Debug.LogError("split_str=="+split_str);
			ids.Add(int.Parse(split_str));
		}
		
		return ids;
	}

	/// <summary>
	/// Hides the ranch panel and shows the main screen.
	/// </summary>
	public void backBtn(){
		牧场ui.SetActive(false);
		主界面.SetActive(true);
	}

	/// <summary>
	/// Sends a pair to the muchangmsg row according to fengefu; any other value does nothing.
	/// </summary>
	private void SetAtribute(int itemob_atribute_key,int itemob_atribute_value,GameObject ob,muchangdic dic){
		
		//开始做原材料
		if(fengefu == 1){
			ob.GetComponent<muchangmsg>().addcailiao(itemob_atribute_key,itemob_atribute_value,item_dic);				//绑定食谱
		}
		//开始做产品1
		if(fengefu == 2){
			ob.GetComponent<muchangmsg>().addcailiao2(itemob_atribute_key,itemob_atribute_value,item_dic);				//绑定食谱
		}
		//开始做产品2
		if(fengefu == 3){
			ob.GetComponent<muchangmsg>().addcailiao3(itemob_atribute_key,itemob_atribute_value,item_dic);				//绑定食谱
		}
		
	}
	
	void Update () {
		
	}

}

/// <summary>
/// Record for one recipe as returned by InitXml's get_muchang_dic. cailiao, ProductId1 and
/// ProductId2 hold id:count pairs joined by '|', and Precondition names a keji entry that must be
/// done, or 0 for none.
/// </summary>
public class muchangdic : MonoBehaviour{

	public int ID { get; set; }
	public int Zhouqi { get; set; }
	public string Name { get; set; }
	public string Des { get; set; }
	public string ProductId1 { get; set; }
	public string ProductId2 { get; set; }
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
	public int Precondition { get; set; }
}
