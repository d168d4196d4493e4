/*
 * Builds the skill list from the skill table on saveob's InitXml and fills the grid with one
 * jinengmsg entry for each skill it shows. Clicking an entry calls showDes, which fills the title
 * and description texts. Start runs show once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class jineng : MonoBehaviour {
    public GameObject saveob;
    public GameObject zhuangtaiUI;
    public GameObject jinengUI;
    public GameObject jinengprefab;
    public GameObject grid;
    public Text des;
    public Text Title;
    public Dictionary<int, jinengdic> jineng_dic = new Dictionary<int, jinengdic>();
    // Use this for initialization
    void Start () {
        show();
    }

    // Update is called once per frame
    void Update () {
	
	}

    public void showDes(string mytitle, string mydes)
    {
        Title.text = mytitle;
        des.text = mydes;
    }

    public void show()
    {
        jineng_dic = saveob.GetComponent<InitXml>().get_jineng_dic();
        var buffToSkill = new Dictionary<int, int>();
        var indexlist = new List<int>();
        // Keys 1..Count are read, so the table must be keyed consecutively from 1. A skill counts
        // as unlocked when PlayerPrefs jineng/<key> is positive, which job.wellDone writes. For
        // each skillbuffID only the last unlocked key is kept: unlocked keys 2 and 5 with the same
        // buff leave only 5.
        for (var i = 1; i <= jineng_dic.Count; i++)
        {
            var onemsg = jineng_dic[i];
            Debug.LogError("i is ========" + i);
            if (PlayerPrefs.GetInt("jineng/" + i) > 0)
            {
                Debug.LogError("jjjjjjjjjjjjjjjjjjjjjjjjjjjjjjjjjjjjjjj" + i);
                buffToSkill[onemsg.skillbuffID] = i;
            }
        }

        foreach(var one in buffToSkill)
        {
            indexlist.Add(one.Value);
        }

        for (var i = 1; i <= jineng_dic.Count; i++)
        {
            var onemsg = jineng_dic[i];
            int onemsgid = onemsg.ID;
            // Entries whose ID is not among the kept keys are skipped and get no grid entry.
            if (indexlist.IndexOf(onemsgid) < 0)
            {
                continue;
            }
            GameObject jinengob = Instantiate(jinengprefab);
            jinengob.transform.SetParent(grid.transform);
            // Scale is reset to 1 because SetParent keeps world scale by default, which can change
            // the local scale under the grid.
            jinengob.transform.localScale = new Vector2(1, 1);
            jinengob.GetComponent<jinengmsg>().picture = onemsg.Figure;
            jinengob.GetComponent<jinengmsg>().level = onemsg.level;
            jinengob.GetComponent<jinengmsg>().mytitle = onemsg.name;
            jinengob.GetComponent<jinengmsg>().mydes = onemsg.skill;
            jinengob.GetComponent<jinengmsg>().show();
        }
    }

    public void zhuangtai()
    {
        zhuangtaiUI.SetActive(true);
        jinengUI.SetActive(false);
    }

    public void back()
    {
        jinengUI.SetActive(false);
    }
}
