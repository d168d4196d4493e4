/*
 * Builds a table of the items the player holds by summing the bag slots and the box entries saved
 * in PlayerPrefs, and shows it as child item buttons and as text. Clicking a button offers one
 * unit to the shangrenpre panel, and the local count drops by one when the offer is accepted.
 * After the first Start, the table is rebuilt each time the object is enabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class shangrenAll : MonoBehaviour {


    /// <summary>
    /// Stays 0 until Start has run; OnEnable, which runs before the first Start, checks it so that
    /// Start makes the first build.
    /// </summary>
    public int 初始化;
    public GameObject shangrenpreUI;
    public List<GameObject> itemList;
    public GameObject myItemPrefab;

    public string str = "";

    public Text tx;

    Dictionary<int, int> bigDic;
    // Use this for initialization
    void Start () {
        itemList = new List<GameObject>();
        bigDic = new Dictionary<int, int>();
        重置字典();
        初始化 = 1;
        this.show();
    }

    void OnEnable()
    {
        if (初始化 >= 1)
        {
            重置字典();
            this.show();
        }
    }

    public void 重置字典()
    {
        bigDic = new Dictionary<int, int>();
        // Bag slots are read for i from 1 to 199; PlayerPrefs.GetInt gives 0 for a missing key, so
        // empty slots fail the check below.
        for(int i =1;i<200;i++)
        {
            int id = PlayerPrefs.GetInt("bag_item_" + i + "_id");
            int count = PlayerPrefs.GetInt("bag_item_" + i + "_count");

            if (id > 0 && count> 0)
            {
                insertDic(id, count);
            }
        }

        for (int i = 1; i <= 200; i++)
        {

            string boxItemStr = PlayerPrefs.GetString("box_item_" + i);
            // Box entries shorter than three characters are skipped; the first parsed number is
            // the id and the second the count, and insertDic sums repeats of an id.
            if (boxItemStr.Length > 2)
            {
                int id = fenge.str_to_int(boxItemStr)[0];
                int itemNum = fenge.str_to_int(boxItemStr)[1];
                insertDic(id, itemNum);
            }
        }

    }

    public void enterItem(int id)
    {
        int result =  this.shangrenpreUI.GetComponent<shangrenpre>().bag_to_shangrenpre(id, 1);
        // 3 means shangrenpre has no good selected and 1 means the unit was accepted; 0 leaves the
        // count unchanged.
        if (result == 3)
        {

            if (fenge.checklan() == "en")
            {
                fenge.tishi("Please choose the goods!");
            }
            else
            {
                fenge.tishi("请先选择心仪的商品!");
            }
             PlayerPrefs.SetString("tishiwenzi", "请先选择心仪的商品!");
        }
        else if (result > 0)
        {
            dicAdd(id, -1);
        }
    }

    public void dicAdd(int id, int num)
    {
        if (bigDic.ContainsKey(id))
        {
            bigDic[id] = bigDic[id] + num;
        }
        else
        {
            bigDic[id] = num;
        }
        show();
    }



    public void show()
    {
        foreach (Transform oldPrefab in this.transform)
        {
            this.itemList.Add(oldPrefab.gameObject);
            oldPrefab.gameObject.SetActive(false);
        }
        str = "";
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].SetActive(false);
        }
        int index = 0;
        // Entries at zero or below are skipped, and each positive entry takes the next child in
        // order, so there must be at least as many children as positive entries. For example,
        // {1001: 3, 1002: 0} gives the text 1001_3 and uses only the first child.
        foreach (int key in bigDic.Keys)
        {
            if (bigDic[key] > 0)
            {
                str = str + key + "_" + bigDic[key] + "\n";
                Debug.LogError("index==" + index + "itemList.Count ==" + itemList.Count);
                itemList[index].GetComponent<shangrenItemPrefab>().Id = key;
                itemList[index].GetComponent<shangrenItemPrefab>().count = bigDic[key];
                itemList[index].GetComponent<shangrenItemPrefab>().init();
                index++;
            }
        }

        tx.text = str;
    }

    /// <summary>
    /// Adds like dicAdd but does not redraw, so a rebuild draws only once.
    /// </summary>
    public void insertDic(int id, int count)
    {
        if (bigDic.ContainsKey(id))
        {
            bigDic[id] = bigDic[id] + count;
        }
        else
        {
            bigDic[id] = count;
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
