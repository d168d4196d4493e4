/*
 * A crafting panel. show(minNum) resets the count to 1 and rebuilds one row per maketable_dic id
 * from minNum upward. Each row's material string goes through str_split, str_split_int and
 * SetAtribute to the row's addcailiao, then the minNum row is clicked to select it. xinxikuang
 * stores the selected row and fills the side panel. costBtn changes the craft count and re-clicks
 * that row. btnNewItem checks and consumes materials scaled by the count, advances time, fills the
 * output slot, then rebuilds the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Text.RegularExpressions;
 
public class maketable : MonoBehaviour 
{
	public GameObject TimeOB;
	public GameObject GM;
	public GameObject SaveOb;
	public GameObject 制造台信息条;
	public GameObject 背包;
	public GameObject 箱子;
	public GameObject 合成物品;
	
	
	
	public Dictionary<int, maketabledic> maketable_dic;
	public Dictionary<int, itemdic> item_dic;
	
	public Text 边框信息物品名;
	public Text 边框信息所需材料;
	public Text 边框信息所需时间;
	public GameObject 信息框按钮;
	public GameObject 未激活信息框按钮;
	public Image 信息框图片;
	
	
	private GameObject 信息条;
	
	private int tempProductId;//选中合成的物品id
	
	public Text 数字;
	
	/// <summary>
	/// Kept so btnNewItem can rebuild the same recipe range after crafting.
	/// </summary>
	public int tempMinNum;
	
	/// <summary>
	/// Craft multiplier, held between 1 and 50 by costBtn.
	/// </summary>
	public int costNum=1;
	/// <summary>
	/// Per-unit hours of the selected recipe, set by xinxikuang.
	/// </summary>
	public int tempcosttime=1;
	
	// Use this for initialization
	void Start ()
	{
		合成物品.SetActive(false);
		
		Debug.LogError("maketalbe .......... ");
	}
	
	//增减消耗品的数量
	public void costBtn(int num)
	{
		// An argument of 1 decrements; any other value increments. For example, pressing plus at
		// 50 leaves 50, and minus at 1 leaves 1.
		int min=1;
		int max=50;
		
		if(num==1)
		{
			if(costNum>min)
			{
				costNum--;
			}
		}
		else
		{
			if(costNum<max)
			{
				costNum++;
			}
		}
		
		数字.text=costNum+"";
		
		
		// Every count, 1 too, is pushed to the selected row once there is one, so its materials
		// follow the count.
		if(信息条!=null)
		{
			信息条.GetComponent<maketablemsg>().costNum=costNum;
			信息条.GetComponent<maketablemsg>().OnClick();
		}
		// For example, costNum 3 with tempcosttime 2 gives "制作消耗6小时".
		边框信息所需时间.text="制作消耗"+costNum*tempcosttime+"小时";
	}
	
	public void show(int minNum)
	{
		tempMinNum=minNum;
		
		// Resets the craft count to 1 before rebuilding; the first show has no selected row yet.
		costNum=1;
		// With costNum already 1 this cannot decrement. It only refreshes the label and time, and
		// re-clicks any row selected before.
		costBtn(1);//重制制作数量为1
		
		foreach (Transform child in transform) 
		{
			Destroy(child.gameObject);
		}
		
		//获取制造台字典数据进行生成相应的东西
		maketable_dic=SaveOb.GetComponent<InitXml>().get_maketable_dic();
		item_dic=SaveOb.GetComponent<InitXml>().get_itemdic();
		

		//每次点击制造台重新生成
		GameObject OB=null;
		
		// At most 101 ids, from minNum to minNum+100; the first missing key ends the loop through
		// the catch. For example, ids 20001 to 20012 present gives 12 rows.
		for (int i = minNum; i <= minNum+100; i++) 
		{
			
			maketabledic dic;
			
			try
			{
				dic= maketable_dic[i];
			}
			catch (System.Exception)
			{
				break;
			}
			
			
			if(dic.ID>=minNum&&dic.ID<=minNum+9990)
			{
				GameObject makeTableItem=Instantiate(制造台信息条);
				makeTableItem.transform.SetParent(transform);
				
				makeTableItem.GetComponent<maketablemsg>().物品名字.text=dic.Name+"X"+dic.productionpremise;
				makeTableItem.GetComponent<maketablemsg>().描述内容.text=dic.Des;
				// Cleared before str_split feeds this row its materials.
				makeTableItem.GetComponent<maketablemsg>().needcailiaostr="";
				makeTableItem.GetComponent<maketablemsg>().ProductId=dic.ProductId;
				makeTableItem.GetComponent<maketablemsg>().CostTime=dic.costtime;
				makeTableItem.transform.localScale=new Vector2(1,1);
				makeTableItem.transform.localPosition=new Vector2(0,0);
				str_split(dic.cailiao,makeTableItem,dic);
				
				makeTableItem.GetComponent<maketablemsg>().productNum=dic.productionpremise;
				
				
				makeTableItem.GetComponent<maketablemsg>().OnClick();
				
				/***第一个物件的图片、文字等属性赋值***/
				if(dic.ID==minNum)
				{
					OB=makeTableItem;
				}
			}
			
			
			
			
		}
		
		// If minNum itself is missing, OB stays null and this call throws.
		OB.GetComponent<maketablemsg>().OnClick();
		
		
		
		
		
	
	}
	
	
	//制造台载入信息框
	public void xinxikuang(string name,string needcailiao,GameObject 信息条ob,int productId,int costtime)
	{
		信息条=信息条ob;
		边框信息物品名.text=name;
		边框信息所需材料.text=信息条ob.GetComponent<maketablemsg>().needcailiaostr2;
		边框信息所需时间.text="制作消耗"+costNum*costtime+"小时";
		
		// When fenge.checklan() returns "en", the Chinese time text is replaced by an English one.
		if(fenge.checklan()=="en")
		{
			边框信息所需时间.text="Cost "+costNum*costtime+" hour";
		}
		
		tempcosttime=costtime;
		
		tempProductId=productId;//制造台制造的物品id
		
		// productId must be in item_dic, which show loads; xinxikuang before any show has no
		// dictionary.
		itemdic dic=item_dic[productId];
		信息框图片.GetComponent<Image>().overrideSprite = Resources.Load("food/" + dic.Icon, typeof(Sprite)) as Sprite;

		
	}
	
	/*制造按钮*/
	public void btnNewItem()
	{
		// An output still in the slot blocks crafting until it is taken.
		if(合成物品.activeSelf)
		{
			if(fenge.checklan()=="en")
			{
				fenge.tishi("Take out the props first!");
			}
			else
			{
				fenge.tishi("不能制作，请先先取出道具!");
			}
			
			return;
		}
		
		
		string name1=信息条.GetComponent<maketablemsg>().cailiao1_name;
		string name2=信息条.GetComponent<maketablemsg>().cailiao2_name;
		string name3=信息条.GetComponent<maketablemsg>().cailiao3_name;
		
		int num1=信息条.GetComponent<maketablemsg>().cailiao1_num;
		int num2=信息条.GetComponent<maketablemsg>().cailiao2_num;
		int num3=信息条.GetComponent<maketablemsg>().cailiao3_num;
		
		int num1_back=背包.GetComponent<initItem>().getItemNum(name1);
		int num2_back=背包.GetComponent<initItem>().getItemNum(name2);
		int num3_back=背包.GetComponent<initItem>().getItemNum(name3);
		
		// Each need is scaled by costNum. For example, need 2 with costNum 3 requires 6 in the
		// bag. A slot with count 0 needs 0 and is not consumed.
		if(num1*costNum<=num1_back&&num2*costNum<=num2_back&&num3*costNum<=num3_back)
		{
			if(num1>0)
			{
				背包.GetComponent<initItem>().costItem(name1,num1*costNum);	
			}
			
			if(num2>0)
			{
				背包.GetComponent<initItem>().costItem(name2,num2*costNum);	
			}
			
			if(num3>0)
			{
				背包.GetComponent<initItem>().costItem(name3,num3*costNum);	
			}
			
			Debug.LogError(信息条.GetComponent<maketablemsg>().ProductId);
			PlayerPrefs.SetInt("进度条", 1);
			// Time advances by per-unit hours times the count, e.g. 2 × 3 = 6 hours.
			TimeOB.GetComponent<time>().addHour(tempcosttime*costNum);
			
			// For example, a recipe yielding 2 per craft, made 3 times, puts 6 in the output slot.
			int productNum=信息条.GetComponent<maketablemsg>().productNum*costNum;
			
			合成物品.SetActive(true);
			合成物品.GetComponent<itemget>().productId=tempProductId;
			合成物品.GetComponent<itemget>().getNum=productNum;
			合成物品.GetComponent<itemget>().itemNumtxt.text=productNum+"";
			背包.GetComponent<initItem>().loadImage(合成物品,tempProductId);
		}
		else
		{
			// On shortage only a message string is stored in PlayerPrefs; nothing is consumed.
			PlayerPrefs.SetString("tishiwenzi","材料不足，无法生产");
		}
		// Runs on both paths and resets costNum to 1.
		show(tempMinNum);//重新读取（主要是为了刷新数字）
		
		
	}
	
	
	/*字符串拆分成list*/
	public List<string> str_split(string split_str,GameObject itemob,maketabledic dic)
	{
		List<string> list_str=new List<string>();
		
		// Splits on "|" only when a pipe sits after the first and before the last character. For
		// example, "101:2|102:3" gives two parts, while "101:2|" goes whole to str_split_int.
		if(split_str.IndexOf("|")>0&&split_str.IndexOf("|")<split_str.Length-1)
		{
			string[] str_list=Regex.Split(split_str,"\\|",RegexOptions.IgnoreCase);//这里\\|是转义字符
			
			foreach(string item in str_list)
			{
				Debug.Log("被分离到字符为"+item);
				str_split_int(item,itemob,dic);
				list_str.Add(item);
			}
			
		}
		else
		{
			str_split_int(split_str,itemob,dic);
			
			list_str.Add(split_str);
			
		}
		
		
		return list_str;
	}
	
	
	/*通过分离属性，数量字符串分离属性集合与数量集合list int*/
	public List<int> str_split_int(string split_str,GameObject itemob,maketabledic dic)
	{
		List<int> list_int=new List<int>();
		
		// "101:2" gives key 101 and value 2, which are sent to SetAtribute. A string without an
		// inner ":" is only parsed, and it adds no material. With more than two parts, the last
		// one becomes the value. Non-numeric parts make int.Parse throw.
		if(split_str.IndexOf(":")>0&&split_str.IndexOf(":")<split_str.Length-1)
		{
			int itemob_atribute_key=0;
			int itemob_atribute_value=0;
			string[] str_list=Regex.Split(split_str,"\\:",RegexOptions.IgnoreCase);
			
			int num=0;
			foreach(string item in str_list)
			{
				if(num==0)
				{
					itemob_atribute_key=int.Parse(item);
				}
				else
				{
					itemob_atribute_value=int.Parse(item);
				}
				list_int.Add(int.Parse(item));
				
				++num;
			}
			
			/*赋值*/	
			SetAtribute(itemob_atribute_key,itemob_atribute_value,itemob,dic);
			
		}
		else
		{
			list_int.Add(int.Parse(split_str));
		}
		
		return list_int;
	}
	
	
	private void SetAtribute(int itemob_atribute_key,int itemob_atribute_value,GameObject ob, maketabledic dic)
	{
		Debug.LogError("itemob_atribute_key=="+itemob_atribute_key+"itemob_atribute_value=="+itemob_atribute_value);
		// Passes the pair and item_dic to the row, which fills its next free material slot.
		ob.GetComponent<maketablemsg>().addcailiao(itemob_atribute_key,itemob_atribute_value,item_dic);
		
	}
	
	
	 
}
