/*
 * Fills a status panel and its trait slots. refresh copies stats from the grid object's initItem
 * into Text labels, shows the highest of three attack values, then calls show. show rebuilds
 * IDlist with six trait ids taken from PlayerPrefs emote keys or per-branch defaults, draws the
 * slots whose trait text lacks a marker, writes the first entry's briefs, and syncs the sound and
 * music toggle objects with the 音效 and 音乐 prefs. onclickBianyi writes one slot's two brief texts
 * from the trait table, and the two click handlers flip a pref between 1 and 2 and redraw. Start,
 * OnEnable, show and onclickBianyi each reload variation_dic from saveob's InitXml before using
 * it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using HedgehogTeam.EasyTouch;
using UnityEngine.UI;
using System;

public class zhuangtai : MonoBehaviour {
    /// <summary>
    /// Trait table keyed by trait id; every id placed in IDlist is looked up here with the indexer.
    /// </summary>
    public Dictionary<int,variationdic> variation_dic;
    public GameObject saveob;
    /// <summary>
    /// Slot objects, paired by index with imageList; show turns each one on or off.
    /// </summary>
    public List<GameObject> bianyiOBList ;

    /// <summary>
    /// Filled by show in the order shadow, Hair, Eye, forehead, horn, Ears, matching the emote pref
    /// keys.
    /// </summary>
    public List<int> IDlist  = new List<int>();

    public List<Image> imageList;

    public GameObject grid;

    public GameObject 状态ui;
    public GameObject 技能ui;
    public GameObject 音效开;
    public GameObject 音效关;
    public GameObject 音乐开;
    public GameObject 音乐关;
    public Text 体质_txt;
    public Text 感知_txt;
    public Text 魅力_txt;
    public Text 运气_txt;
    public Text 灵巧_txt;

    public Text 攻击_txt;
    public Text 防御_txt;
    public Text 暴击_txt;
    public Text 暴伤_txt;
    public Text 闪避_txt;
    public Text 命中_txt;
    public Text 逃脱_txt;

    public Text brief1;
    public Text brief2;



	void Start () {
        
        variation_dic = saveob.GetComponent<InitXml>().get_variation_dic();
        int 音效设置 = PlayerPrefs.GetInt("音效");
        int 音乐设置 = PlayerPrefs.GetInt("音乐");
       
        // GetInt returns 0 for a key never saved, so a first run seeds both settings with 1, the
        // value show treats as on.
        if (音效设置==0)
        {
            PlayerPrefs.SetInt("音效", 1);
        }
        if (音乐设置==0)
        {
            PlayerPrefs.SetInt("音乐", 1);
        }
        // refresh already ends with show, so show runs twice on start.
        refresh();
        show();
	}

    /// <summary>
    /// Runs each time the panel is activated, and before Start on the first activation, so the
    /// stats are redrawn from current initItem values.
    /// </summary>
    void OnEnable()
    { 
        variation_dic = saveob.GetComponent<InitXml>().get_variation_dic();
        refresh();
    }
    public void 点击音效按钮()
    {
        // Flips between 1 and 2; any other stored value stays, and show then leaves both toggle
        // objects as they are.
        if (PlayerPrefs.GetInt("音效")==1)
        {
            PlayerPrefs.SetInt("音效",2);
        }
        else if(PlayerPrefs.GetInt("音效")==2)
        {
            PlayerPrefs.SetInt("音效",1);
        }
        show();
    }
    public void 点击音乐按钮()
    {
        if (PlayerPrefs.GetInt("音乐") == 1)
        {
            PlayerPrefs.SetInt("音乐", 2);
        }
        else if (PlayerPrefs.GetInt("音乐") == 2)
        {
            PlayerPrefs.SetInt("音乐", 1);
        }
        Debug.LogError("点击音乐后音乐=="+PlayerPrefs.GetInt("音乐"));
        show();
    }

    /// <summary>
    /// arg is a slot index from 0 to 5, and after show IDlist[arg] is the trait drawn in that slot.
    /// Any other arg keeps id at 0 for the lookup.
    /// </summary>
    public void onclickBianyi(int arg) 
    {
        variation_dic = saveob.GetComponent<InitXml>().get_variation_dic();
        int id=0;
        if (arg==0)
        {
            id = IDlist[0];
        }
        else if(arg==1)
        {
           id = IDlist[1];
        }
         else if(arg==2)
        {
        id = IDlist[2];
        }
        else if (arg == 3)
        {
            id = IDlist[3];
        }
        else if (arg == 4)
        {
            id = IDlist[4];
        }
        else if (arg == 5)
        {
            id = IDlist[5];
        } 
           Debug.LogError("variation_dic[id] 中的ID是"+id);
        variationdic vdic1=variation_dic[id];
        string brie1=vdic1.brief1;
        string brie2 = vdic1.brief2;
        brief1.text=brie1;
        brief2.text = brie2;
    }

    public void show() 
    {
        variation_dic = saveob.GetComponent<InitXml>().get_variation_dic();
        // A new list each call, so ids never accumulate across redraws.
        IDlist=new List<int>();

        // 职业 selects one of two default sets; in each set, a saved emote id above 0 wins over the
        // listed default.
        if (PlayerPrefs.GetString("职业")=="妈妈")
        {
            int eobj1=0;
            eobj1=PlayerPrefs.GetInt("emote/shadow/id");
            if (eobj1 > 0)
            { 
                IDlist.Add(eobj1);
            }
            else
            {
                IDlist.Add(31);
            }

            eobj1 = PlayerPrefs.GetInt("emote/Hair/id");
            if (eobj1 > 0)
            {
                IDlist.Add(eobj1);
            }
            else
            {
                IDlist.Add(32);
            } 

            eobj1 = PlayerPrefs.GetInt("emote/Eye/id");
            if (eobj1 > 0)
            {
                IDlist.Add(eobj1);
            }
            else
            {
                IDlist.Add(29);
            }



            eobj1 = PlayerPrefs.GetInt("emote/forehead/id");
            if (eobj1 > 0)
            {
                IDlist.Add(eobj1);
            }
            else
            {
                IDlist.Add(39);
            }

            eobj1 = PlayerPrefs.GetInt("emote/horn/id");
            if (eobj1 > 0)
            {
                IDlist.Add(eobj1);
            }
            else
            {
                IDlist.Add(44);
            }

            eobj1 = PlayerPrefs.GetInt("emote/Ears/id");
            if (eobj1 > 0)
            {
                IDlist.Add(eobj1);
            }
            else
            {
                IDlist.Add(50);
            } 
        }
        else//默认第一个妖精
        {
            int eobj1 = 0;
            eobj1 = PlayerPrefs.GetInt("emote/shadow/id");
            if (eobj1 > 0)
            {
                IDlist.Add(eobj1);
            }
            else
            {
                IDlist.Add(1);
            }

            eobj1 = PlayerPrefs.GetInt("emote/Hair/id");
            if (eobj1 > 0)
            {
                IDlist.Add(eobj1);
            }
            else
            {
                IDlist.Add(2);
            }

            // In this branch a positive saved eye id is replaced by 29, and an unset (0) id takes
            // the same 29 as its default.
            eobj1 = PlayerPrefs.GetInt("emote/Eye/id");
            if (eobj1 > 0)
            {
        //眼睛太丑，换成光
                IDlist.Add(29);
            }
            else
            {
                IDlist.Add(29);
            }

            eobj1 = PlayerPrefs.GetInt("emote/forehead/id");
            if (eobj1 > 0)
            {
                IDlist.Add(eobj1);
            }
            else
            {
                IDlist.Add(11);
            }

            eobj1 = PlayerPrefs.GetInt("emote/horn/id");
            if (eobj1 > 0)
            {
                IDlist.Add(eobj1);
            }
            else
            {
                IDlist.Add(12);
            }

            eobj1 = PlayerPrefs.GetInt("emote/Ears/id");
            if (eobj1 > 0)
            {
                IDlist.Add(eobj1);
            }
            else
            {
                IDlist.Add(20);
            }
        }

        // Both branches add six entries, so this always fires and writes the briefs of entry 0
        // before the slot loop below can move entries.
        if (IDlist.Count>0)
        {
            onclickBianyi(0);
        }
        // Every slot with an index below the entry count starts active, and the rest start hidden.
        for (int i = 0; i < bianyiOBList.Count;i++)
		{
            if (i<IDlist.Count)
            {
                bianyiOBList[i].SetActive(true);
            }
             else
            {
                 bianyiOBList[i].SetActive(false);
             }
		}
        // c counts filled slots: an entry whose brief2 contains 不显示在6 is skipped, and the others
        // are drawn into slot c. Example: with only entry 1 marked, entries 0, 2, 3, 4 and 5 go to
        // slots 0 to 4, and IDlist[5] keeps its old id.
        int c = 0;
        for (int i = 0; i < IDlist.Count; i++)
        {
            Debug.LogError("哇哈哈  IDlist.Count=="+IDlist.Count);
            bianyiOBList[c].SetActive(false);
            if (IDlist[i]>0)
            {
                variationdic eobj1 = variation_dic[IDlist[i]];
                Debug.LogError("我要显示的图片是11111111" + eobj1.brief2 + "的图片哦!!");
                if (eobj1.brief2.IndexOf("不显示在6")>=0)
                {
                    Debug.LogError("淘汰了默认图片222222222222" + eobj1.brief2);
                    bianyiOBList[i].SetActive(false);
                }
                else
                {
                    Debug.LogError("要显示的图片33333333333333" + eobj1.brief2);
                    // The sprite path is ui/jineng/ plus the trait's picture field; overrideSprite
                    // shows it without replacing the Image's own sprite.
                    imageList[c].GetComponent<Image>().overrideSprite = Resources.Load("ui/jineng/" + eobj1.picture, typeof(Sprite)) as Sprite;
                    bianyiOBList[c].SetActive(true);
                    // A slot's tap reads IDlist at the slot's index, so the drawn trait takes that place.
                    IDlist[c] = IDlist[i];
                    c++;
                }  
                
            }
        }

        Debug.LogError("enter show");
        // 1 shows 音效开 and hides 音效关, and 2 does the reverse; the music pair below follows the same
        // rule.
        if (PlayerPrefs.GetInt("音效")==1)
        {
            Debug.LogError("enter show1");
            音效开.SetActive(true);
            音效关.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("音效") == 2)
        {
            Debug.LogError("enter show2");
            音效开.SetActive(false);
            音效关.SetActive(true);
        }
        if (PlayerPrefs.GetInt("音乐") == 1)
        {
            Debug.LogError("enter show3");
            音乐开.SetActive(true);
            音乐关.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("音乐") == 2)
        {
            Debug.LogError("enter show4");
            音乐开.SetActive(false);
            音乐关.SetActive(true);
        }
    }

    public void refresh() {
        Debug.LogError("refresh..."+UnityEngine.Random.Range(0,999));
        // Each label shows the matching initItem field as text; 暴伤_txt takes the field named 爆数.
        体质_txt.text = grid.GetComponent<initItem>().体质+"";
        感知_txt.text = grid.GetComponent<initItem>().感知 + "";
        魅力_txt.text = grid.GetComponent<initItem>().魅力 + "";
        运气_txt.text = grid.GetComponent<initItem>().运气 + "";
        灵巧_txt.text = grid.GetComponent<initItem>().灵巧 + "";
        防御_txt.text = grid.GetComponent<initItem>().防御 + "";
        暴击_txt.text = grid.GetComponent<initItem>().暴击 + "";
        暴伤_txt.text = grid.GetComponent<initItem>().爆数 + "";
        闪避_txt.text = grid.GetComponent<initItem>().闪避 + "";
        命中_txt.text = grid.GetComponent<initItem>().命中 + "";
        逃脱_txt.text = grid.GetComponent<initItem>().逃脱 + "";

        //近战与远程比较，取高的值；如果魔法值大，就比较三者
        int attack = grid.GetComponent<initItem>().近战攻击;
        // Example: 近战攻击 5, 远程攻击 8 and 魔法攻击 3 leave attack at 8.
        if (attack < grid.GetComponent<initItem>().远程攻击)
        {
            attack = grid.GetComponent<initItem>().远程攻击;
        }
        if (attack < grid.GetComponent<initItem>().魔法攻击)
        {
            attack = grid.GetComponent<initItem>().魔法攻击;
        }
        攻击_txt.text =attack+"";
        // Ends with show, so each refresh also rebuilds the slots and sound toggles.
        show();
    }
    /// <summary>
    /// backBtn and openBtn only hide or show 状态ui; gotojineng hides it and shows 技能ui.
    /// </summary>
    public void backBtn()
    {
        状态ui.SetActive(false);
    }
    public void openBtn()
    {
        状态ui.SetActive(true);
    } 
    public void gotojineng()
    {
        状态ui.SetActive(false);
        技能ui.SetActive(true);
    }

    void Update () {
	
	}
}
