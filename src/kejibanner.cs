/*
 * A row for one upgrade entry that holds up to three material requirements and shows them against
 * what the bag holds. addcailiao fills the three material slots in order. show and select look up
 * each used slot's bag count through the initItem on "Gridbag". They build rich text that is red
 * when the bag is short and green when it has enough. OnEnable resets the images and labels before
 * calling show. levelUP calls select, passes the upgrade to the parent's kejiable or cailiaoku
 * depending on substrings of this object's name, then refreshes the bag's attributes.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class kejibanner : MonoBehaviour {

	/// <summary>
	/// show reads keji_dic[ID].picture, so this must be assigned before the object is enabled,
	/// because OnEnable calls show.
	/// </summary>
	public Dictionary<int, kejidic> keji_dic;
	public GameObject Save;
	public Text 物品名字;
	public Text 所需材料;
	public Text 描述内容;
	
	public int 科技类型;
	public int 科技等级;
	public int 消耗时间;
	
	/*material改*/
	public string cailiao;
	/// <summary>
	/// An id of 0 marks the slot as free; addcailiao fills the first free slot of the three.
	/// </summary>
	public int cailiao1;
	public string cailiao1_name;
	/// <summary>
	/// show and select skip any slot whose count is 0 or less, so an unused slot adds no text or
	/// image.
	/// </summary>
	public int  cailiao1_num;
	public string cailiao1_image;
	public int cailiao2;
	public string cailiao2_name;
	public int  cailiao2_num;
	public string cailiao2_image;
	public int cailiao3;
	public string cailiao3_name;
	public int  cailiao3_num;
	public string cailiao3_image;
	
	/// <summary>
	/// The key into keji_dic for this row's picture, and the id passed to cailiaoku.levelUP.
	/// </summary>
	public int ID;//科技id
	
	
	public Image 科技图片;
	public Image 科技图片2;
	public Image 科技图片3;
	public Image 科技图片4;
	public Text cl1;
	public Text cl2;
	public Text cl3;
	
	
	/// <summary>
	/// addcailiao only appends to this string, so a fresh material list needs it emptied first.
	/// </summary>
	public string needcailiaostr="";
	/// <summary>
	/// show and select each rebuild this from empty before appending.
	/// </summary>
	public string needcailiaostr2="";
	
	// Use this for initialization
	void OnEnable () 
	{
		所需材料.gameObject.SetActive(false);
		
		Debug.LogError("uuuuuuuu" + this.transform.parent.transform.parent.name);
		// The second and third material images stay hidden until show() fills them.
		if(科技图片3!=null&&科技图片4!=null)
		{
			科技图片3.gameObject.SetActive(false);
			科技图片4.gameObject.SetActive(false);
		}
		
	    // Clearing the labels here lets the cl1 length check in show detect a row with no first
	    // material.
	    cl1.text=string.Empty;
		cl2.text=string.Empty;
		cl3.text=string.Empty;
		
		
		show();
	}
	
	/*升级科技*/
	public void levelUP()
	{
		select();
		// Names containing 体力, 生命, 气血 or 满腹 go to cailiaoku.levelUP(ID); every other name goes to
		// kejiable.levelUP().
		if(name.IndexOf("体力")<0&&name.IndexOf("生命")<0&&name.IndexOf("气血")<0&&name.IndexOf("满腹")<0)
		{
			transform.parent.GetComponent<kejiable>().levelUP();
		}
		else
		{
			transform.parent.GetComponent<cailiaoku>().levelUP(ID);
		}
		GameObject.Find("Gridbag").GetComponent<initItem>().属性刷新();
		
		
	}
	public void show()
	{
		GameObject gridbag=GameObject.Find("Gridbag");
		
		// ID must be a key of keji_dic, otherwise the Dictionary indexer throws before anything is
		// drawn.
		string str=keji_dic[ID].picture;
		科技图片.GetComponent<Image>().overrideSprite = Resources.Load("food/" + str, typeof(Sprite)) as Sprite;
		needcailiaostr2="";
		
		/***材料1**/
		if(cailiao1_num>0)
		{
			string cailiaostr="";
			Debug.LogError("cailiao1_name is " + cailiao1_name);
			int num=gridbag.GetComponent<initItem>().getItemNum(cailiao1_name);
			// The text is name, then the required count, then "/", then the bag count. For
			// example, need 5 and have 3 gives "<color=#ff0000>X5/3</color>". Need 5 and have 5
			// takes the green branch.
			if(num<cailiao1_num)
			{
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#ff0000>"+cailiao1_name;
				needcailiaostr2=needcailiaostr2+cailiao1_num+"/"+num+"</color>";
				/*显示框里的信息*/
				cailiaostr=cailiaostr+"<color=#ff0000>"+cailiao1_name;
				cailiaostr=cailiaostr+cailiao1_num+"/"+num+"</color>";
			}
			else
			{
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#53ab19>"+cailiao1_name;
				needcailiaostr2=needcailiaostr2+cailiao1_num+"/"+num+"</color>";
				/*显示框里的信息*/
				cailiaostr=cailiaostr+"<color=#53ab19>"+cailiao1_name;
				cailiaostr=cailiaostr+cailiao1_num+"/"+num+"</color>";
			}
			
			//读取图片
			科技图片2.gameObject.SetActive(true);
			科技图片2.GetComponent<Image>().overrideSprite = Resources.Load("food/" + cailiao1_image, typeof(Sprite)) as Sprite;
			cl1.text=cailiaostr;
			
			
			
			
		}
		
		/***材料2**/
		if(cailiao2_num>0)
		{
			string cailiaostr="";
			int num=gridbag.GetComponent<initItem>().getItemNum(cailiao2_name);
			if(num<cailiao2_num)
			{
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#ff0000>"+cailiao2_name;
				needcailiaostr2=needcailiaostr2+cailiao2_num+"/"+num+"</color>";
				/*显示框里的信息*/
				cailiaostr=cailiaostr+"<color=#ff0000>"+cailiao2_name;
				cailiaostr=cailiaostr+cailiao2_num+"/"+num+"</color>";
			}
			else
			{
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#53ab19>"+cailiao2_name;
				needcailiaostr2=needcailiaostr2+cailiao2_num+"/"+num+"</color>";
				/*显示框里的信息*/
				cailiaostr=cailiaostr+"<color=#53ab19>"+cailiao2_name;
				cailiaostr=cailiaostr+cailiao2_num+"/"+num+"</color>";
			}
			
			//读取图片
			科技图片3.gameObject.SetActive(true);
			科技图片3.GetComponent<Image>().overrideSprite = Resources.Load("food/" + cailiao2_image, typeof(Sprite)) as Sprite;
			cl2.text=cailiaostr;
		}
		
		/***材料3**/
		if(cailiao3_num>0)
		{
			string cailiaostr="";
			int num=gridbag.GetComponent<initItem>().getItemNum(cailiao3_name);
			if(num<cailiao3_num)
			{
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#ff0000>"+cailiao3_name;
				needcailiaostr2=needcailiaostr2+cailiao3_num+"/"+num+"</color>";
				/*显示框里的信息*/
				cailiaostr=cailiaostr+"<color=#ff0000>"+cailiao3_name;
				cailiaostr=cailiaostr+cailiao3_num+"/"+num+"</color>";
			}
			else
			{
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#53ab19>"+cailiao3_name;
				needcailiaostr2=needcailiaostr2+cailiao3_num+"/"+num+"</color>";
				/*显示框里的信息*/
				cailiaostr=cailiaostr+"<color=#53ab19>"+cailiao3_name;
				cailiaostr=cailiaostr+cailiao3_num+"/"+num+"</color>";
			}
			
			//读取图片
			cl3.text=cailiaostr;
			
			科技图片4.gameObject.SetActive(true);
			科技图片4.GetComponent<Image>().overrideSprite = Resources.Load("food/" + cailiao3_image, typeof(Sprite)) as Sprite;
		}
		
		
		// Rows named with the four exempt substrings keep their requirement label untouched.
		if(name.IndexOf("体力")<0&&name.IndexOf("生命")<0&&name.IndexOf("气血")<0&&name.IndexOf("满腹")<0)
		{
			//需要材料的显示
			所需材料.text=needcailiaostr2;
		}
		// cl1 stays empty when slot 1 has no count. In that case all material images are hidden
		// and the description reads "已满级".
		if(cl1.text.Length<=1)
		{
			科技图片2.gameObject.SetActive(false);
			科技图片3.gameObject.SetActive(false);
			科技图片4.gameObject.SetActive(false);
			
			描述内容.text="已满级";
		}	
		
		
		
		
		
	}
	/*选择科技材料*/
	public void select()
	{
		// select redoes only the text part of show: no images, and no cl1 to cl3 labels.
		GameObject 背包=GameObject.Find("Gridbag");
		
		
		needcailiaostr2="";
		// The same counter is reused for each slot; each use overwrites it with a fresh bag lookup
		// first.
		int num=0;
		/***材料1**/
		if(cailiao1_num>0)
		{
			
			num=背包.GetComponent<initItem>().getItemNum(cailiao1_name);
			Debug.LogError("科技条获取"+cailiao1_name+"数量"+num);
			
			if(num<cailiao1_num)
			{
				
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#ff0000>"+cailiao1_name;
				needcailiaostr2=needcailiaostr2+cailiao1_num+"/"+num+"</color>";
				
				
			}
			else
			{
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#53ab19>"+cailiao1_name;
				needcailiaostr2=needcailiaostr2+cailiao1_num+"/"+num+"</color>";
				
				
			}
			
			
			
			
		}
		Debug.LogError("aaaaaaaaaaaaaaaaaaaaa needcailiaostr2 is " + needcailiaostr2);
		/***材料2**/
		if(cailiao2_num>0)
		{
			
			num=背包.GetComponent<initItem>().getItemNum(cailiao2_name);
			if(num<cailiao2_num)
			{
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#ff0000>"+cailiao2_name;
				needcailiaostr2=needcailiaostr2+cailiao2_num+"/"+num+"</color>";
				
				
			}
			else
			{
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#53ab19>"+cailiao2_name;
				needcailiaostr2=needcailiaostr2+cailiao2_num+"/"+num+"</color>";
				
				
			}
			
			
			
		}
		Debug.LogError("bbbbbbbbbbbbbbbbbbbb needcailiaostr2 is " + needcailiaostr2);
		/***材料3**/
		if(cailiao3_num>0)
		{
		
			num=背包.GetComponent<initItem>().getItemNum(cailiao3_name);
			if(num<cailiao3_num)
			{
				
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#ff0000>"+cailiao3_name;
				needcailiaostr2=needcailiaostr2+cailiao3_num+"/"+num+"</color>";
			}
			else
			{
				/*显示的需要的文字信息*/
				needcailiaostr2=needcailiaostr2+"<color=#53ab19>"+cailiao3_name;
				needcailiaostr2=needcailiaostr2+cailiao3_num+"/"+num+"</color>";
			}
			
			
		}
		Debug.LogError("cccccccccccccccccccc needcailiaostr2 is " + needcailiaostr2);
		if(name.IndexOf("体力")<0&&name.IndexOf("生命")<0&&name.IndexOf("气血")<0&&name.IndexOf("满腹")<0)
		{
			
			所需材料.text=needcailiaostr2;
			
			
			
			// The parent's info box receives the name text, the combined requirement string, this
			// row, and its level, type and time.
			transform.parent.gameObject.GetComponent<kejiable>().xinxikuang(物品名字.text,needcailiaostr2,gameObject,科技等级,科技类型,消耗时间);
		}
		
		
		
		
	}
	
	
	
	
	
	/*添加科技下载材料*/
	public void addcailiao(int key,int value,Dictionary<int, itemdic> item_dic)
	{
		// key must exist in item_dic. Its Name is used for the bag lookup and its Icon for the
		// slot image.
		itemdic dic=item_dic[key];
		GameObject 背包=GameObject.Find("Gridbag");
		
		int num=背包.GetComponent<initItem>().getItemNum(dic.Name);
		
		// Same red-or-green rule as show, but appended to needcailiaostr so successive calls build
		// one list.
		if(num<value)
		{
			
			/*显示的需要的文字信息*/
			needcailiaostr=needcailiaostr+"<color=#ff0000>"+dic.Name;
			needcailiaostr=needcailiaostr+value+"/"+num+"</color>";
			
			
			
		}
		else
		{
			/*显示的需要的文字信息*/
			needcailiaostr=needcailiaostr+"<color=#53ab19>"+dic.Name;
			needcailiaostr=needcailiaostr+value+"/"+num+"</color>";
			
			
			
		}
		
		/***材料1赋值**/
		if(cailiao1==0)
		{
			cailiao1=key;
			cailiao1_num=value;
			cailiao1_name=dic.Name;
			cailiao1_image=dic.Icon;
		}
		/***材料2赋值**/
		else if(cailiao2==0)
		{
			cailiao2=key;
			cailiao2_num=value;
			cailiao2_name=dic.Name;
			cailiao2_image=dic.Icon;
		}
		/***材料3赋值**/
		else if(cailiao3==0)
		{
			cailiao3=key;
			cailiao3_num=value;
			cailiao3_name=dic.Name;
			cailiao3_image=dic.Icon;
		}
		
		if(name.IndexOf("体力")<0&&name.IndexOf("生命")<0&&name.IndexOf("气血")<0&&name.IndexOf("满腹")<0)
		{
		
			//需要材料的显示
			所需材料.text=needcailiaostr;
		}
		
		
		
	}
}
