/*
 * Builds a panel of four randomly chosen upgrade options. keji_dic is loaded from the InitXml on
 * SaveOB in both Start and OnEnable. show clears the old children and gathers every entry whose
 * level equals the stored level for its type. It draws four ids from those and instantiates one
 * 科技OB per draw, setting its name, ID, attribute and sprite.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class kejibox : MonoBehaviour 
{
	public Dictionary<int, kejidic> keji_dic;
	public GameObject SaveOB;
	public GameObject 科技OB;
	public GameObject questOB;
	
	
	void Start () 
	{
		keji_dic=SaveOB.GetComponent<InitXml>().get_keji_dic();
	}
	
	void OnEnable () 
	{
		keji_dic=SaveOB.GetComponent<InitXml>().get_keji_dic();
	}
	
	/*展示图片*/
	public void show()
	{
		foreach (Transform child in transform) 
		{
			Destroy(child.gameObject);
		}
		
		List<int> key_list=new List<int>();
		// Type 1 is raised from 0 to level 1 so that at least its entries can be offered.
		if(PlayerPrefs.GetInt("/keji/"+1)==0)
		{
			PlayerPrefs.SetInt("/keji/"+1,1);
		}
		
		// Keys are read as 1 through Count, so the dictionary ids must be contiguous from 1.
		for (int i = 1; i <= keji_dic.Count; i++) 
		{
			kejidic dic=keji_dic[i];
			int type=dic.type;
			int playLevel=PlayerPrefs.GetInt("/keji/"+type);
			int dicLevel=dic.level;
			// For example, if "/keji/3" holds 2, only type-3 entries at level 2 qualify. Types
			// never stored read 0 and are skipped.
			if(playLevel==dicLevel)
			{
				if(playLevel==0)
				{
					continue;
				}
				key_list.Add(dic.id);
			}
		}
		
		List<int> value_list=new List<int>();
		//随机
		for (int i = 0; i < 4; i++) 
		{
			// The integer Range excludes its maximum, so j runs from 0 to Count-1, and the same id
			// can be drawn more than once.
			int j=Random.Range(0,key_list.Count);
			value_list.Add(key_list[j]);
		}
		
		for (int m = 0; m < 4; m++) 
		{
			kejidic dic=keji_dic[value_list[m]];
			GameObject kejiboxob=Instantiate(科技OB);
			kejiboxob.transform.SetParent(transform);
			kejiboxob.transform.localScale=new Vector2(1,1);
			kejiboxob.name=dic.name;
			kejiboxob.GetComponent<kejiboxOB>().ID=dic.id;
			kejiboxob.GetComponent<kejiboxOB>().attribute=dic.attribute;
			kejiboxob.transform.GetChild(0).GetComponent<Image>().overrideSprite = Resources.Load("food/" + dic.picture, typeof(Sprite)) as Sprite;
		}
	}
	
}
