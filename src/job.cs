/*
 * Shows one job's requirements and completes the job in one of three ways. show() loads the job
 * and item tables from the object named Save, builds the item requirement lists through str_split,
 * colors the attribute requirements using buzu and toggles the three requirement banners. doneJob1
 * pays the items, doneJob2 checks the attributes and doneJob3 starts a fight, and each of them
 * ends in wellDone, which writes the job's results to PlayerPrefs. show() must run before
 * doneJob1, because it fills item_dic and the need lists that doneJob1 reads.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class job : MonoBehaviour {
    public GameObject 背包;
    public GameObject 箱子;
    public GameObject 任务掉落UI;
    public GameObject 小地图UI;
    public int jobID;
	public string Name;
	public string needitemid;
	public int skillid;
	public string itemid1;
	public string itemid2;
	public string itemid3;
	public string itemNums;
	public int openMapIds;
	public string mapIds;
	public int close;
	public string des1;
	public string des2;
	public string des3;
	public Text Name_txt;
	public Text des2_txt;
	public Text 需求1描述,需求2描述,需求3描述;
	public Text 按钮描述1,按钮描述2,按钮描述3;
	public GameObject 需求1banner,需求2banner,需求3banner;
	/// <summary>
	/// Filled by show, buzu and doneJob3. wellDone reads it without reloading, so one of those must
	/// run before it.
	/// </summary>
	public Dictionary<int, jobdic> job_dic;
	public Dictionary<int, itemdic> item_dic;
	/// <summary>
	/// Rich-text summary of the item requirements, rebuilt by str_split. Entries that are already
	/// met are wrapped in a green color tag, and unmet entries are left as plain text.
	/// </summary>
	public string needItemStr = string.Empty;
	/// <summary>
	/// Parallel lists: index i holds an item ID and the count needed for it. SetAtribute fills them
	/// in requirement order, and doneJob1 reads them.
	/// </summary>
	public List<int> needItemIDList = new List<int>();
	public List<int> needItemNumList = new List<int>();

    /// <summary>
    /// Sets the 音乐不变 flag before leaving, then swaps this panel for the mini-map UI.
    /// </summary>
    public void backBtn()
    {
        PlayerPrefs.SetInt("音乐不变", 1);
        this.gameObject.SetActive(false);
        小地图UI.SetActive(true);
    }
    public void show()
	{

		var obj = GameObject.Find ("Save");

		job_dic = obj.GetComponent<InitXml> ().get_job_dic ();
        item_dic = obj.GetComponent<InitXml>().get_itemdic();
        jobdic curjob = job_dic [jobID];

		Name = curjob.Name;
		Name_txt.text = Name;
		needitemid = curjob.needitemid;
		// A string of one character or none counts as no requirement. The lists are then cleared,
		// so doneJob1 passes with nothing to pay.
		if (needitemid.Length > 1) {
			str_split (needitemid);
			需求1描述.text = needItemStr;
		} else {
			需求1描述.text = "无";
			needItemIDList.Clear ();
			needItemNumList.Clear ();
		}

        // Each attribute requirement is shown as the name followed by the amount, red if buzu
        // reports it short and green otherwise. For example, 体力 10 with 7 in hand is shown in red.
        if (curjob.attribute.Length > 1)
        {
            string needStr = string.Empty;
            Dictionary<string, int> dic = fenjie.str_split(curjob.attribute);
            foreach (var p in dic)
            {
                // The attributes below the requirement, as doneJob2 checks them, are shown in red.
                List<string> tishiList = buzu();

                if (tishiList.IndexOf(p.Key) >= 0)
                {
                    Debug.LogError("tishiList.Count =="+ tishiList.Count);
                    for(var i = 0; i < tishiList.Count; i++)
                    {
                        Debug.LogError("tishiList." + i + " ==" + tishiList[i]);
                    }
                    needStr = needStr + "<color=#ff0000>" + p.Key + p.Value + "</color>";
                }
                else
                {
                    needStr = needStr + "<color=#53ab19>" + p.Key + p.Value + "</color>";
                }

            }
            需求2描述.text = needStr;
        }
        else
        {
            需求2描述.text = "无";
        }

		skillid = curjob.skillid;
		itemid1 = curjob.itemid1;
		itemid2 = curjob.itemid2;
		itemid3 = curjob.itemid3;
		des2_txt.text = curjob.des2;
		按钮描述1.text = curjob.Buttontext1;
		按钮描述2.text = curjob.Buttontext2;
		按钮描述3.text = curjob.Buttontext3;

        // A banner is shown only when its button text is longer than one character.
        if (curjob.Buttontext1.Length > 1)
        {
            需求1banner.SetActive(true);
        }
        else
        {
            需求1banner.SetActive(false);
        }

        if (curjob.Buttontext2.Length > 1)
        {
            需求2banner.SetActive(true);
        }
        else
        {
            需求2banner.SetActive(false);
        }

        if (curjob.Buttontext3.Length > 1)
        {
            需求3banner.SetActive(true);
        }
        else
        {
            需求3banner.SetActive(false);
        }



    }

    public void doneJob1()
	{

		bool enough = true;

		// The first pass only checks. Nothing is spent unless every listed item is held in full,
		// counting both bag and box through getitem.
		for (int i = 0; i < needItemIDList.Count; i++) {
			string name1 = get_item_name (needItemIDList [i]);
			int hasnum = getitem (name1);
			int inputNum = needItemNumList [i];
			if (inputNum > hasnum) {
				enough = false;
			}
		}

		if (!enough) {
            if (fenge.checklan() == "en")
            {
                fenge.tishi("Insufficient material!");
            }
            else
            {
                fenge.tishi("材料不足!");
            }
            
            return;
		}

		// The second pass spends through the bag's initItem.costItem, not through this class's
		// costItem.
		for (int i = 0; i < needItemIDList.Count; i++) {
			string name1 = get_item_name (needItemIDList [i]);
			int inputNum = needItemNumList [i];
			背包.GetComponent<initItem> ().costItem (name1, inputNum);
		}

		Debug.LogError ("well done 任务完成了");
		this.gameObject.SetActive (false);
		任务掉落UI.SetActive (true);
		// The drop panel receives jobID and npcdesType before show is called on it. doneJob1
		// passes type 1 and doneJob2 passes type 2.
		任务掉落UI.GetComponent<jobdrop> ().jobID = jobID;
		任务掉落UI.GetComponent<jobdrop> ().npcdesType = 1;
		任务掉落UI.GetComponent<jobdrop> ().show ();
		wellDone ();
	}

    /// <summary>
    /// Returns the names of attributes whose current value on the bag's initItem is below the job's
    /// requirement. It reloads job_dic itself, so it works before show has run. A name that is not
    /// in the switch keeps curValue 0, so any positive requirement for it counts as short. For
    /// example, a requirement of 精神 5 is met when 精神 is 5, and at 4 the name is listed.
    /// </summary>
    public List<string> buzu()
    {
        List<string> s = new List<string>();

        var obj = GameObject.Find("Save");
        job_dic = obj.GetComponent<InitXml>().get_job_dic();
        jobdic curjob = job_dic[jobID];

        Dictionary<string, int> dic = fenjie.str_split(curjob.attribute);

        foreach (var p in dic) {
            int curValue = 0;
            Debug.LogError(p.Key + p.Value);
            string attrName = p.Key;
            switch (attrName) {

                case "体力":
                    curValue = 背包.GetComponent<initItem>().体力;
                    break;

                case "精神":
                    curValue = 背包.GetComponent<initItem>().精神;
                    break;

                case "感染":
                    curValue = 背包.GetComponent<initItem>().感染;
                    break;

                case "满腹":
                    curValue = 背包.GetComponent<initItem>().满腹;
                    break;

                case "水分":
                    curValue = 背包.GetComponent<initItem>().水分;
                    break;

                case "生命":
                    curValue = 背包.GetComponent<initItem>().生命;
                    break;

                case "体温":
                    curValue = 背包.GetComponent<initItem>().体温;
                    break;

                case "体质":
                    curValue = 背包.GetComponent<initItem>().体质;
                    break;

                case "感知":
                    curValue = 背包.GetComponent<initItem>().感知;
                    break;

                case "魅力":
                    curValue = 背包.GetComponent<initItem>().魅力;
                    break;

                case "运气":
                    curValue = 背包.GetComponent<initItem>().运气;
                    break;

                case "灵巧":
                    curValue = 背包.GetComponent<initItem>().灵巧;
                    break;

                case "近战攻击":
                    curValue = 背包.GetComponent<initItem>().近战攻击;
                    break;

                case "防御":
                    curValue = 背包.GetComponent<initItem>().防御;
                    break;

                case "暴击":
                    curValue = 背包.GetComponent<initItem>().暴击;
                    break;

                case "爆数":
                    curValue = 背包.GetComponent<initItem>().爆数;
                    break;

                case "闪避":
                    curValue = 背包.GetComponent<initItem>().闪避;
                    break;

                case "命中":
                    curValue = 背包.GetComponent<initItem>().命中;
                    break;

                case "逃脱":
                    curValue = 背包.GetComponent<initItem>().逃脱;
                    break;

                case "移速":
                    curValue = 背包.GetComponent<initItem>().移速;
                    break;

                case "远程攻击":
                    curValue = 背包.GetComponent<initItem>().远程攻击;
                    break;

                case "魔法攻击":
                    curValue = 背包.GetComponent<initItem>().魔法攻击;
                    break;
            }
            
            if (curValue < p.Value)
            {
                s.Add(attrName);
            }
            
        }

        return s;
    }

    /// <summary>
    /// Joins the short attribute names into one string. If the result is longer than one character,
    /// it stores a message under tishiwenzi and stops without completing the job.
    /// </summary>
    public void doneJob2()
    {

        string ss = string.Empty;
        List<string> s = buzu();
        for(var i = 0; i < s.Count; i ++)
        {
            ss += s[i];
        }

        if (ss.Length > 1)
        {
            if (fenge.checklan() == "en")
            {
                ss += "is not enough";
            }
            else
            {
                ss += "不足";
            }
            PlayerPrefs.SetString("tishiwenzi", ss);
            return;
        }
        Debug.LogError("well done 任务完成了");
        this.gameObject.SetActive(false);
        任务掉落UI.SetActive(true);
        任务掉落UI.GetComponent<jobdrop>().jobID = jobID;
        任务掉落UI.GetComponent<jobdrop>().npcdesType = 2;
        任务掉落UI.GetComponent<jobdrop>().show();
        wellDone();
    }
    /// <summary>
    /// Reloads job_dic, hides the panel, opens the fight room for the job's monsterid and sets the
    /// jobfight flag. wellDone runs in the same call, so the job is recorded as done when the fight
    /// is started.
    /// </summary>
    public void doneJob3()
	{
		var obj = GameObject.Find ("Save");
		job_dic = obj.GetComponent<InitXml> ().get_job_dic ();

		jobdic curjob = job_dic[jobID];

        this.gameObject.SetActive(false);
        GameObject.Find("UIManager").GetComponent<UIManager>().roomTypeSelect(curjob.monsterid);
        PlayerPrefs.SetInt("jobfight", 1);
        wellDone ();
	}

    /// <summary>
    /// Writes the job's results to PlayerPrefs. It sets a flag under jineng/&lt;skillid&gt; when
    /// skillid is positive, which jineng.show later reads. It also stores one randomly chosen map
    /// ID, one randomly chosen open id, and finally job/&lt;jobID&gt; = 1.
    /// </summary>
    public void wellDone()
    {
        Debug.LogError("jobID==" + jobID);
        jobdic curjob = job_dic[jobID];
        string mapIdsStr = curjob.mapIds;

        if (curjob.skillid > 0)
        {
            PlayerPrefs.SetInt("jineng/" + curjob.skillid, 1);
            if (fenge.checklan() == "en")
            {
                fenge.tishi("you open "+ curjob.skillid);
            }
            else
            {
                fenge.tishi("你开启了技能" + curjob.skillid);
            }
            
            PlayerPrefs.SetString("tishiwenzi", "你开启了技能" + curjob.skillid);
        }

        // The map and open id strings are used only when they are longer than two characters.
        // Random.Range with ints excludes its upper bound, so index runs from 0 to Count-1 and
        // each entry has an equal chance.
        if (mapIdsStr.Length > 2)
        {
            var tem_list = fenge.str_to_int(mapIdsStr);
            var wellMapId = 0;

            var index = UnityEngine.Random.Range(0, tem_list.Count);
            wellMapId = tem_list[index];

            Debug.LogError("tttttttttttt job/mapIds/" + wellMapId);
            // The key carries the chosen map ID, and the stored value is the same ID.
            PlayerPrefs.SetInt("job/mapIds/" + wellMapId, wellMapId);
        }

        var openidStr = curjob.openid;
        if (openidStr.Length > 2)
        {
            var templist = fenge.str_to_int(openidStr);
            var openid = templist[Random.Range(0, templist.Count)];

            // The key is the job rather than the chosen value, so a later call for the same job
            // overwrites it.
            PlayerPrefs.SetInt("job/openids/" + jobID, openid); 
        }

        PlayerPrefs.SetInt("job/" + jobID, 1);
    }

	private string needItemDes(string itemstr)
	{
		if (itemstr.Length < 3) {
			return string.Empty;
		}

		return string.Empty;
	}

	/// <summary>
	/// Resets needItemStr and both need lists, then passes each '|'-separated entry to
	/// str_split_int. The string is split only when a '|' sits after the first character and before
	/// the last; otherwise the whole string is one entry. For example, 3:2|5:1 gives need IDs [3,5]
	/// and counts [2,1] and returns [3:2, 5:1].
	/// </summary>
	public List<string> str_split(string split_str)
	{
		needItemStr = string.Empty;
		needItemIDList = new List<int>();
		needItemNumList = new List<int>();

		List<string> tempstr=new List<string>();

		if (split_str.IndexOf("|") > 0 && split_str.IndexOf("|") < (split_str.Length -1)) {

			string[] split = System.Text.RegularExpressions.Regex.Split(split_str, @"\|", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

			foreach (string s in split) {
				Debug.Log ("被分离到字符为" + s);
				str_split_int (s);
				tempstr.Add(s);
			}
		} else {
			str_split_int (split_str);
			tempstr.Add(split_str);
		}

		return tempstr;
	}

	/// <summary>
	/// An entry with a ':' after its first character and before its last is parsed as key:value and
	/// passed to SetAtribute, and the returned list holds every number in it. With more than two
	/// parts, the key is the first part and the value is the last. An entry without such a ':' is
	/// parsed as one number and adds no requirement. A non-numeric part makes int.Parse throw.
	/// </summary>
	public List<int> str_split_int(string split_str)
	{

		List<int> newIntlist = new List<int> ();
		int itemob_atribute_key;
		int itemob_atribute_value;

		if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < (split_str.Length - 1)) {
			itemob_atribute_key = 0; 
			itemob_atribute_value = 0;

			string[] split = System.Text.RegularExpressions.Regex.Split(split_str, @"\:", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			int index = 0;
			foreach (string s in split) {
				if (index == 0) {
					itemob_atribute_key = int.Parse (s);
				} else {
					itemob_atribute_value = int.Parse (s);
				}

				newIntlist.Add(int.Parse(s));
				index++;
			}

			SetAtribute (itemob_atribute_key, itemob_atribute_value);

		} else {
			newIntlist.Add(int.Parse (split_str));
		}
		return newIntlist;
	}

	/// <summary>
	/// Looks up the item name and appends the name and count to needItemStr. The entry is green
	/// when bag and box together already hold enough. The pair is then recorded in the need lists.
	/// </summary>
	void SetAtribute(int itemob_atribute_key,int itemob_atribute_value){

		string itemname = get_item_name (itemob_atribute_key);

		if (getitem (itemname) >= itemob_atribute_value) {
			needItemStr = needItemStr + "<color=#53ab19>" + itemname + itemob_atribute_value + "</color>";
		} else {
			needItemStr = needItemStr + itemname + itemob_atribute_value;
		}
		needItemIDList.Add (itemob_atribute_key);
		needItemNumList.Add (itemob_atribute_value);
	}


	/// <summary>
	/// Throws KeyNotFoundException when id is not in item_dic, and item_dic is set only in show.
	/// </summary>
	string get_item_name(int id){

		itemdic curitemdic = item_dic [id];
		string itemname = curitemdic.Name;
		return itemname;
	}
	/// <summary>
	/// Removes costNum of the named item, taking matching stacks from the bag first and then from
	/// the box, in child order. A stack that covers the rest is reduced, and destroyed if it
	/// reaches zero. A smaller stack is destroyed and its count is subtracted. For example, a cost
	/// of 5 with stacks of 3 then 4 destroys the first stack and leaves 2 in the second.
	/// </summary>
	public int costItem(string name, int costNum)
	{
		int lastCostNum = 0;
		foreach (Transform tran in 背包.transform)
		{
			if (tran.name == name)
			{
				GameObject ob = tran.gameObject;
				if (costNum <= ob.GetComponent<item>().count)
				{
					ob.GetComponent<item>().count = ob.GetComponent<item>().count - costNum;
					costNum = 0;
					if (ob.GetComponent<item>().count == 0)
					{
						Destroy(ob);
					}
					else
					{
						ob.GetComponent<item>().showDes();
					}
				}
				else
				{
					costNum = costNum - ob.GetComponent<item>().count;
					Destroy(ob);
				}
			}
		}
		foreach (Transform tran in 箱子.transform)
		{
			if (tran.name == name)
			{
				GameObject ob = tran.gameObject;
				if (costNum <= ob.GetComponent<item>().count)
				{
					ob.GetComponent<item>().count = ob.GetComponent<item>().count - costNum;
					costNum = 0;
					if (ob.GetComponent<item>().count == 0)
					{
						Destroy(ob);
					}
					else
					{
						ob.GetComponent<item>().showDes();
					}
				}
				else
				{
					costNum = costNum - ob.GetComponent<item>().count;
					Destroy(ob);
				}
			}
		}

		return lastCostNum;
	}

	/// <summary>
	/// Sums the counts of every child of bag and box whose object name equals the item name, so
	/// stacks are matched by name, not by ID.
	/// </summary>
	public int getitem(string name)
	{
		int num = 0;
		foreach (Transform tran in 背包.transform)
		{
			if (tran.name == name)
			{
				GameObject ob = tran.gameObject;
				num += ob.GetComponent<item> ().count;
			}
		}
		foreach (Transform tran in 箱子.transform)
		{
			if (tran.name == name)
			{
				GameObject ob = tran.gameObject;
				num += ob.GetComponent<item> ().count;
			}
		}
		return num;
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

}
