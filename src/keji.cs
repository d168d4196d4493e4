/*
 * Holds the properties of one technology entry as settable properties. show loads the technology
 * and item tables from the InitXml on saveob and reads each entry's stored level from PlayerPrefs
 * under "/keji/" plus its type.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class keji : MonoBehaviour {
	public GameObject saveob;
	public GameObject Banner;
	public Dictionary<int, kejidic> keji_dic;
	public Dictionary<int, itemdic> item_dic;
	public int id {
		get;
		set;
	}
	
	public int level {
		get;
		set;
	}
	
	public int type {
		get;
		set;
	}
	
	public int funcNum {
		get;
		set;
	}
	
	public int needTime {
		get;
		set;
	}
	
	public int Keji {
		get;
		set;
	}
	
	public string name
    {
        get;
        set;
    }
	public string needcailiao {
		get;
		set;
	}
	
	public string describe {
		get;
		set;
	}
	
	public string otherCondition {
		get;
		set;
	}

	public void levelup(){
	}

	public void show(){
		keji_dic= saveob.GetComponent<InitXml>().get_keji_dic();
		item_dic= saveob.GetComponent<InitXml>().get_itemdic();
		// Keys are read as 1 to Count, so the table must use exactly those keys or the indexer
		// throws.
		for (int i = 1; i <= keji_dic.Count; i++) {
			kejidic dic = keji_dic [i];
			int kejiType=dic.type;
			int k = PlayerPrefs.GetInt("/keji/"+kejiType);
		}
	}

}
