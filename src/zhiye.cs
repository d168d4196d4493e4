/*
 * Runs the role selection screen and turns role attribute strings into stat totals. On a first
 * run, Start or OnEnable clears PlayerPrefs, loads the role table and preselects "妈妈" (table row
 * 10). selectType fills the name, attribute and starting-item texts for a row and stores that
 * row's attribute string in PlayerPrefs. It parses that string into the stat fields through
 * str_split2 and moves the "jineng/<id>" skill flags from the previously shown row to the new one.
 * makesureSelect commits the role and row to PlayerPrefs, runs the bianyi and Save setup, and
 * swaps to the next UI. initRole is the returning-player path: it only shows the saved role's
 * talent text.
 */
using Random = UnityEngine.Random;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;


public class zhiye : MonoBehaviour {
    





    //职业属性变量
    public int 体力;
    public int 精神;
    public int 感染;
    public int 满腹;
    public int 水分;
    public int 生命;
    public int 体温;
    public int 体质;
    public int 感知;
    public int 魅力;
    public int 运气;
    public int 灵巧;
    public int 近战攻击;
    public int 防御;
    public int 暴击;
    public int 爆数;
    public int 闪避;
    public int 命中;
    public int 逃脱;
    public int 射程;
    public int 移速;
    public float 攻速;
    public int 远程攻击;
    public int 魔法攻击;



    /// <summary>
    /// Filled from InitXml in Start, OnEnable and initRole; selectType and showType index it by row
    /// ID.
    /// </summary>
    public Dictionary<int, zhiyedic> zhiye_dic;
    public GameObject saveob;
	public Text miaoshu;
	public Text 职业名称;
	public Text 职业天赋;
	public Text 开局携带;
	
	public GameObject NextUI;
    public string zhiyeSelect = string.Empty;
    public List<GameObject> zhiyeList = new List<GameObject>();
    public List<Image> zhiyeImageList = new List<Image>();
    public GameObject 下底框;
    public GameObject 始终存在;
    /// <summary>
    /// Row ID of the role currently shown, or 0 before any selection; selectType reads it to clear
    /// the old skill flags.
    /// </summary>
    public int 职业选择;
    public GameObject bianyiOB;
	
	public void select(int num)
    {
        // Both buttons pass 1 to selectType. For "妈妈", selectType adds 9, giving row 10; "爸爸"
        // stays on row 1. Other values change nothing except rerunning showType.
        if (num == 1) { zhiyeSelect = "妈妈"; selectType(1); }
        if (num == 2) { zhiyeSelect = "爸爸"; selectType(1); }
        showType();
    }

    public void showType()
    {
        List<string> pictureList = new List<string>();
        // Assumes row IDs run from 1 to Count without gaps, or the indexer throws. Pictures are
        // collected in ID order from every row whose name equals zhiyeSelect.
        for (int i = 1; i <= zhiye_dic.Count; i++)
        {
            zhiyedic dic = zhiye_dic[(i)];
            if (zhiyeSelect == dic.name)
            {
                pictureList.Add(dic.talentpicture);
            }
        }

        for (int i = 0; i < zhiyeImageList.Count; i++)
        {
            // Image i gets picture i, so pictureList needs at least as many entries as
            // zhiyeImageList, or the index throws ArgumentOutOfRangeException.
            zhiyeImageList[i].overrideSprite = Resources.Load("ui/zhiye/" + pictureList[i], typeof(Sprite)) as Sprite; 
        }
    }

    public void selectType(int Num)
    {
        if (zhiyeSelect == "妈妈")
        {
            // Num is an offset within a role's block of rows: 爸爸 rows start at 1 and 妈妈 rows at
            // 10.
            Num = Num + 9;
        }
        if (zhiyeSelect == "爸爸")
        {
            
        }

        职业名称.text = zhiye_dic[Num].Occupation;
        PlayerPrefs.SetString("职业属性初始化", zhiye_dic[Num].initialattribute);
        // str_split2 zeroes only the five talent stats before parsing. The other stat fields keep
        // their values, and each call adds to them.
        str_split2(zhiye_dic[Num].initialattribute);
        string str = string.Empty;
        // For an attribute string "8:3|11:2" the text reads "职业属性:体质3运气2". Stats of zero or below
        // are left out.
        if (体质 > 0) str = str + "体质" + 体质;
        if (感知 > 0) str = str + "感知" + 感知;
        if (魅力 > 0) str = str + "魅力" + 魅力;
        if (运气 > 0) str = str + "运气" + 运气;
        if (灵巧 > 0) str = str + "灵巧" + 灵巧;
        职业天赋.text ="职业属性:"+ str;
        开局携带.text = "开局携带:" + zhiye_dic[Num].item;
        List<int> skillList = fenge.str_to_int(zhiye_dic[Num].skillid);
        // Skill unlock flags are set here; the role shown before loses its own, so only the
        // chosen role's skills stay.
        if (职业选择 > 0) foreach (int id in fenge.str_to_int(zhiye_dic[职业选择].skillid)) PlayerPrefs.DeleteKey("jineng/" + id);
        for (int i = 1;i <= skillList.Count;i++){
            PlayerPrefs.SetInt("jineng/"+skillList[i-1],1);
        }
        // Remembered so the next selectType can delete this row's skill flags, and so
        // makesureSelect can save it.
        职业选择 = Num;
    }
    
    public void makesureSelect()
    {
        // Both role names take the same path. Any other zhiyeSelect value leaves "职业" unwritten,
        // while the remaining steps still run.
        if (zhiyeSelect == "妈妈")
        {
            Debug.LogError("职业设置为" + zhiyeSelect);
            PlayerPrefs.SetString("职业", zhiyeSelect);
        }
        if (zhiyeSelect == "爸爸")
        {
            Debug.LogError("职业设置为" + zhiyeSelect);
            PlayerPrefs.SetString("职业", zhiyeSelect); 
        }
        PlayerPrefs.SetInt("职业选择", 职业选择);
        bianyiOB.GetComponent<bianyi>().show();
        saveob.GetComponent<Save>().bagInit();
        gameObject.SetActive(false);
        下底框.SetActive(true);
        始终存在.SetActive(true);
        NextUI.SetActive(true);
        PlayerPrefs.SetInt("刷新", 1);
        // Once this flag is 1, Start and OnEnable skip the PlayerPrefs wipe and Start calls
        // initRole.
        PlayerPrefs.SetInt("我已经选过人", 1);
        下底框.GetComponent<bianyi>().变异();

    }

    public void initRole()
    {
        zhiye_dic = saveob.GetComponent<InitXml>().get_zhiye_dic();
        zhiyedic dic1 = new zhiyedic();
        // A "职业" value other than these two leaves dic1 as a new zhiyedic with unset properties,
        // so the description gets no talent text.
        if (PlayerPrefs.GetString("职业") == "爸爸")
        {
            dic1 = zhiye_dic[1];
        }
        else if (PlayerPrefs.GetString("职业") == "妈妈")
        {
            dic1 = zhiye_dic[10];
        }

        string str = dic1.talent;
        miaoshu.text = str;
        gameObject.SetActive(false);
        下底框.SetActive(true);
        始终存在.SetActive(true);
        NextUI.SetActive(true);
    }
	
	void Start ()
	{
        // A player who has already chosen goes on with the saved game, once everything is awake.
        if (PlayerPrefs.GetInt("我已经选过人") == 1) { initRole(); return; }
        // Otherwise this wipes every saved PlayerPrefs key each time the screen starts, which
        // means all progress.
        PlayerPrefs.DeleteAll();
		Debug.LogError("职业选择开始!!!" + gameObject.name);
		// The table must be loaded before select(1), because selectType indexes it straight away.
		zhiye_dic = saveob.GetComponent<InitXml>().get_zhiye_dic();
        select(1);
	}

    void OnEnable()
    {
        // A player who has already chosen (a revive reloads the scene) keeps the saved game.
        if (PlayerPrefs.GetInt("我已经选过人") == 1) return;
        // Otherwise OnEnable repeats the wipe, so reopening this screen also resets saved data.
        PlayerPrefs.DeleteAll();
        Debug.LogError("职业选择开始!!!" + gameObject.name);
        zhiye_dic = saveob.GetComponent<InitXml>().get_zhiye_dic();
        select(1);
    }
	void Update () {
	
	}
    
    /// <summary>
    /// Splits on "|" only when the first "|" lies after the first character and before the last
    /// one. "8:3|11:2" yields two entries; "8:3" or "|8:3" is passed on whole as one entry. Each
    /// entry is parsed into stats as it is found.
    /// </summary>
    public List<string> str_split2(string split_str)
    {
        体质 = 0;
        感知 = 0;
        魅力 = 0;
        运气 = 0;
        灵巧 = 0;
        Debug.LogError("str_split2 ==" + split_str);
        List<string> list1 = new List<string>();
        if (split_str.IndexOf("|") > 0 && split_str.IndexOf("|") < split_str.Length - 1)
        {
            string[] ary = System.Text.RegularExpressions.Regex.Split(split_str, @"\|", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            foreach (string j in ary)
            {

                Debug.Log("装备被分离到字符为" + j);
                str_split_int_equip(j);
                list1.Add(j);
            }
        }
        else
        {

            str_split_int_equip(split_str);
            list1.Add(split_str);
        }
        return list1;
    }
    /// <summary>
    /// Parses one "key:value" entry and adds the value to the stat field that the key selects. Keys
    /// 1–24 follow the order in which the stat fields are declared, and unknown keys are ignored.
    /// An entry without a ":" between its first and last characters changes nothing. The returned
    /// list stays empty; the effect is on the fields.
    /// </summary>
    public List<int> str_split_int_equip(string split_str)
    {
        List<int> list1 = new List<int>();
        int itemob_atribute_key = 0;
        int itemob_atribute_value = 0;
        if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length - 1)
        {
            string[] ary = System.Text.RegularExpressions.Regex.Split(split_str, @"\:", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            int i = 0;
            foreach (string j in ary)
            {
                // The first part is the key and is parsed with int.Parse, so a non-numeric key
                // throws FormatException.
                if (i == 0) { Debug.LogError("itemob_atribute_key==" + itemob_atribute_key); itemob_atribute_key = int.Parse(j); }
                else
                {
                    // Key 22 is parsed as a float, so "22:0.5" adds 0.5 to 攻速. Every other key
                    // requires an integer value.
                    if (itemob_atribute_key == 22)
                    {
                        float atribute_value = float.Parse(j);
                        Debug.LogError("atribute_value==" + atribute_value);
                        攻速 += atribute_value;
                    }
                    else
                    {
                        // Every part after the key is added under the same key, so "9:4:2" adds 4
                        // and then 2, raising 感知 by 6.
                        int atribute_value = int.Parse(j);
                        Debug.LogError("其实吧还是可以进入else选择其他属性的");
                        if (itemob_atribute_key == 1) { 体力 += atribute_value; 
                        }
                        else if (itemob_atribute_key == 2) { 
                            精神 += atribute_value; 
                        }
                        else if (itemob_atribute_key == 3) { 
                            感染 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 4) { 
                            满腹 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 5) { 
                            水分 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 6) { 
                            生命 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 7) { 
                            体温 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 8) { 
                            体质 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 9) { 
                            感知 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 10) { 
                            魅力 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 11) { 
                            运气 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 12) { 
                            灵巧 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 13) { 
                            近战攻击 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 14) { 
                            防御 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 15) { 
                            暴击 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 16) { 
                            爆数 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 17) { 
                            闪避 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 18) { 
                            命中 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 19) { 
                            逃脱 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 20) { 
                            射程 += atribute_value; 
                        } 
                        
                        else if (itemob_atribute_key == 21) { 
                            移速 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 22) { 
                            攻速 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 23) { 
                            远程攻击 += atribute_value; 
                        } 
                        else if (itemob_atribute_key == 24) { 
                            魔法攻击 += atribute_value; 
                        } 
                        
                        Debug.LogError("itemob_atribute_value==" + itemob_atribute_value);
                        itemob_atribute_value = int.Parse(j);
                    }
                }
                i++;
            }
        }
        else
        {
        }
        return list1;
    }
}
