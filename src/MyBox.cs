/*
 * Keeps a storage box's contents in PlayerPrefs entries box_item_1 up to box_item_N, each holding
 * "id|count", with N the capacity 容纳值, and mirrors them as cells under gridBox. Most changes write
 * PlayerPrefs first and then call BoxRefresh, which packs the non-empty entries toward slot 1 and
 * calls show to destroy and rebuild every cell. PlayerPrefs is therefore what holds the box, and
 * the cell objects are rebuilt rather than patched. Item definitions come from InitXml on SaveOb,
 * and taking an item out passes it to the bag grid's initItem. The open and close methods only
 * arrange panels and positions and set or clear the onlyopenbox flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyBox : MonoBehaviour {

    public GameObject GameM;

    public GameObject SaveOb;

    public GameObject 箱子UI;

    public GameObject 升级UI;

    public GameObject 科技UI;

    public GameObject 科技grid;

    public GameObject 箱子物品;

    public GameObject 空格子;

    /// <summary>
    /// Item definitions keyed by item id, as returned by InitXml on SaveOb; show looks every stored
    /// id up here, so an id missing from it throws KeyNotFoundException.
    /// </summary>
    public Dictionary<int, itemdic> item_dic;

    public GameObject 加号;

    public GameObject gridBox;

    public GameObject gridBag;

    public GameObject shengjiUI;

    public GameObject 背包;

    public GameObject 主界面建筑;

    public int 移动效果 = 1;

    /// <summary>
    /// Every cell currently under gridBox, empty placeholders included, in slot order; show
    /// destroys and refills it each time.
    /// </summary>
    public List<GameObject> boxList = new List<GameObject>();

    public GameObject mask;

    /// <summary>
    /// Only the cells that hold an item with a positive count; leftBox counts this list, and
    /// CostItem and outBox remove used-up cells from it.
    /// </summary>
    public List<GameObject> itemList = new List<GameObject>();

    /// <summary>
    /// Capacity: how many box_item_ slots are read, packed and drawn; Start and OnEnable overwrite
    /// this 20 with 50.
    /// </summary>
    public int 容纳值 = 20;

    public int boxCount = 20;

    // Use this for initialization
    void Start()
    {

        // Unity runs OnEnable before Start, so on first activation the same load and refresh
        // happen twice.
        item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();

        容纳值 = 50;

        leftBox();

        PlayerPrefs.SetInt("boxCount", 20);
        BoxRefresh();

    }
    void OnEnable()
    {
        item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();

        容纳值 = 50;

        leftBox();
        BoxRefresh();
    }
    public void openkeji()
    {
        // The tech panel opens only when the 建筑科技台 PlayerPrefs value is above zero; otherwise a
        // notice is shown, in English when fenge.checklan() returns en, and no panel changes.
        if (PlayerPrefs.GetInt("建筑科技台") <= 0)
        {
            if (fenge.checklan() == "en")
            {
                fenge.tishi("Research is Unlock!");
            }
            else
            {
                fenge.tishi("当前没有开启科技");
            }
            return;
        }
        升级UI.SetActive(false);

        科技UI.SetActive(true);
        箱子UI.SetActive(false);
    }
    public void onlyopenbox()
    {
        mask.SetActive(true);
        主界面建筑.SetActive(false);
        // The onlyopenbox flag (1 here, 0 in openboxandbag) stays in PlayerPrefs until close
        // deletes it.
        PlayerPrefs.SetInt("onlyopenbox", 1);
        箱子UI.transform.localPosition = new Vector2(0, -198);
        open();
    }
    public void openboxandbag()
    {

        mask.SetActive(true);
        主界面建筑.SetActive(false);
        箱子UI.transform.localPosition = new Vector2(-180, -196);
        背包.transform.localPosition = new Vector2(270, -70);
        PlayerPrefs.SetInt("onlyopenbox", 0);
        open();
    }

    public void open()
    {
        // Turning the bag off and on again reruns its components' OnDisable and OnEnable, so it
        // redraws even when it was already visible.
        背包.SetActive(false);

        移动效果 = 0;

        背包.SetActive(true);

        箱子UI.SetActive(true);
    }
    public void close()
    {
        箱子UI.transform.localPosition = new Vector2(0, -1980);
        PlayerPrefs.DeleteKey("onlyopenbox");
        主界面建筑.SetActive(true);
        // Only x moves; the bag keeps its current y.
        背包.transform.localPosition = new Vector2(900, 背包.transform.localPosition.y);
        箱子UI.transform.localPosition = new Vector2(-1067, -172);
        背包.SetActive(true);
        mask.SetActive(false);
    }
    public int leftBox()
    {
        // Free slots are capacity minus drawn item cells, e.g. 50 − 12 = 38; entries with count 0
        // or below have no cell, so they count as free here.
        int leftc = 容纳值 - itemList.Count;

        return leftc;
    }

    public void shengjiBtnBack()
    {
        升级UI.SetActive(false);
    }

    public void levelUP()
    {
        升级UI.SetActive(true);
    }

    public void CostItem(GameObject itemob, int costNum)
    {
        int itemId = itemob.GetComponent<item>().itemId;
        int count = itemob.GetComponent<item>().count;
        int lastNum = count - costNum;

        // The entry is matched by the exact text id|count using the cell's current count, so with
        // two equal stacks the lowest slot changes; e.g. id 7, count 3, costNum 2 turns "7|3" into
        // "7|1".
        for (int i = 1; i <= 容纳值; i++)
        {
            if (PlayerPrefs.GetString("box_item_" + i) == itemId + "|" + count)
            {
                PlayerPrefs.SetString("box_item_" + i, itemId + "|" + lastNum);
                if (lastNum <= 0)
                {
                    PlayerPrefs.DeleteKey("box_item_" + i);
                }
                break;
            }
        }
        // A used-up cell leaves itemList at once; BoxRefresh below then rebuilds all cells from
        // PlayerPrefs anyway.
        if (lastNum <= 0)
        {
            itemList.Remove(itemob);
        }
        else
        {
            itemob.GetComponent<item>().showDes2();
        }
        BoxRefresh();
        Debug.LogError("mybox CostItem over");
    }

    public void outBox(GameObject itemob)
    {
        int itemId = itemob.GetComponent<item>().itemId;
        int count = itemob.GetComponent<item>().count;

        // One unit moves per call, so one free bag slot is enough; with none, a notice goes into
        // tishiwenzi and nothing changes.
        int bagleft = gridBag.GetComponent<initItem>().背包剩余空间函数();
        if (bagleft <= 0)
        {
            PlayerPrefs.SetString("tishiwenzi", "背包空间不足!");
            return;
        }
        int lastNum = count - 1;
        for (int i = 1; i <= 容纳值; i++)
        {
            if (PlayerPrefs.GetString("box_item_" + i) == itemId + "|" + count)
            {
                PlayerPrefs.SetString("box_item_" + i, itemId + "|" + lastNum);
                // The cell's own count is lowered here too, which CostItem does not do.
                itemob.GetComponent<item>().count = lastNum;

                if (lastNum <= 0)
                {
                    PlayerPrefs.DeleteKey("box_item_" + i);
                }
                break;
            }
        }
        if (lastNum <= 0)
        {
            itemList.Remove(itemob);
        }
        else
        {
            itemob.GetComponent<item>().showDes2();
        }

        gridBag.SetActive(true);
        gridBag.GetComponent<initItem>().add_item_to_bag(itemId, 1);
        BoxRefresh();
    }

    /// <summary>
    /// Takes one unit from the matching entry and the cell's count, but neither refreshes the cells
    /// nor touches itemList; the grid redraws only on the next BoxRefresh or show.
    /// </summary>
    public void costItem(GameObject itemob)
    {
        int itemId = itemob.GetComponent<item>().itemId;
        int count = itemob.GetComponent<item>().count;
        int lastNum = count - 1;
        for (int i = 1; i <= 容纳值; i++)
        {
            if (PlayerPrefs.GetString("box_item_" + i) == itemId + "|" + count)
            {
                PlayerPrefs.SetString("box_item_" + i, itemId + "|" + lastNum);
                itemob.GetComponent<item>().count = lastNum;

                if (lastNum <= 0)
                {
                    PlayerPrefs.DeleteKey("box_item_" + i);
                }
                break;
            }
        }
    }
    /// <summary>
    /// Removes count units by name: each definition whose Name matches has itemIntoBox called with
    /// the negated count, which lowers that id's stack; a stack brought to zero or below stays
    /// stored but show draws no cell for it.
    /// </summary>
    public void costitem2(string name, int count)
    {

        item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        Debug.LogError("item_dic.Count==" + item_dic.Count);
        foreach (int key in item_dic.Keys)
        {

            if (item_dic[key].Name == name)
            {
                itemIntoBox(item_dic[key].ID, -count);
            }

        }
    }


    /// <summary>
    /// Adds to the stack of this id, or else takes the first free slot of the box's capacity.
    /// Returns 1 when the item went in, 0 when the box had no room for it.
    /// </summary>
    public int itemIntoBox(int id, int count)
    {
        int added = 0;
        // Stacking scans slots 1–100 whatever the capacity, while a new entry is placed only
        // within 1..容纳值; values shorter than two characters count as empty.
        for (int i = 1; i <= 100; i++)
        {
            if (PlayerPrefs.GetString("box_item_" + i).Length == 0 || PlayerPrefs.GetString("box_item_" + i).Length < 2)
            {
                continue;
            }


            else
            {
                // The first two numbers parsed from "id|count" are taken as the id and the count.
                int itemKey = fenge.str_to_int(PlayerPrefs.GetString("box_item_" + i))[0];
                int itemCount = fenge.str_to_int(PlayerPrefs.GetString("box_item_" + i))[1];
                if (itemKey == id)
                {
                    // count is added as given, so a negative value lowers the stack; e.g. "3|5"
                    // with count 2 becomes "3|7".
                    itemCount += count;
                    PlayerPrefs.SetString("box_item_" + i, itemKey + "|" + itemCount);
                    added = 1;
                    break;
                }
            }


        }
        if (added == 1)
        {

        }
        else
        {
            // With no stack of this id the first empty slot gets "id|count"; e.g. slots "3|5",""
            // with id 9, count 1 make slot 2 "9|1". If every slot up to capacity is taken, added
            // stays 0.
            for (int i = 1; i <= 容纳值; i++)
            {
                if (PlayerPrefs.GetString("box_item_" + i).Length == 0 || PlayerPrefs.GetString("box_item_" + i).Length < 2)
                {
                    PlayerPrefs.SetString("box_item_" + i, id + "|" + count);
                    added = 1;
                    break;
                }
            }
        }

        // The refresh runs whether or not the item went in.
        BoxRefresh();
        return added;
    }

    public void show()
    {

        item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();

        // DestroyImmediate removes old cells in this frame, so they never sit in gridBox beside
        // the new ones until the frame ends.
        while (0 < boxList.Count)
        {
            DestroyImmediate(boxList[0]);
            boxList.RemoveAt(0);
        }

        itemList.Clear();

        boxList.Clear();

        for (int i = 1; i <= 容纳值; i++)
        {

            //1|数量

            //箱子里没东西
            if (PlayerPrefs.GetString("box_item_" + i).Length < 2)
            {
                boxList.Add(Instantiate(空格子));
            }
            else
            {
                int itemkey = fenge.str_to_int(PlayerPrefs.GetString("box_item_" + i))[0];
                int number = fenge.str_to_int(PlayerPrefs.GetString("box_item_" + i))[1];

                // A count of 0 or below gets no cell, not even a placeholder, so the grid then
                // holds fewer than 容纳值 cells.
                if (number <= 0)
                {
                    continue;
                }
                SaveOb.GetComponent<InitXml>().itemXml();

                itemdic itemIni = item_dic[itemkey];


                GameObject itemOb = Instantiate(箱子物品);

                // initItemOB on the bag grid fills the new box template from the definition and
                // count; the object it returns is the one kept.
                itemOb = gridBag.GetComponent<initItem>().initItemOB(itemIni, itemOb, number);
                itemOb.GetComponent<global::item>().showDes3();

                boxList.Add(itemOb);
                itemList.Add(itemOb);

            }
        }

        // Cells are parented in slot order after the loop; scale is reset to 1 because SetParent
        // keeps world scale by default.
        for (int i = 0; i < boxList.Count; i++)
        {
            boxList[i].transform.SetParent(gridBox.transform);
            boxList[i].transform.localScale = new Vector2(1, 1);
        }

    }


    public void BoxRefresh()
    {

        // Packs the box: non-empty values are gathered in slot order, slots 1..容纳值 are deleted,
        // then the values are written back from slot 1; e.g. "4|2","","9|1" become "4|2","9|1","".
        // Slots beyond capacity are neither read nor cleared.
        List<string> boxlist = new List<string>();
        for (int i = 1; i <= 容纳值; i++)
        {

            //1|数量

            //箱子里没东西
            if (PlayerPrefs.GetString("box_item_" + i).Length < 2)
            {
                continue;
            }
            else
            {

                boxlist.Add(PlayerPrefs.GetString("box_item_" + i));
            }
        }

        // Deleting every slot first clears the tail that the shorter list no longer reaches.
        for (int p = 1; p <= 容纳值; p++)
        {
            PlayerPrefs.DeleteKey("box_item_" + p);
        }

        for (int i = 0; i < boxlist.Count; i++)
        {
            PlayerPrefs.SetString("box_item_" + (i + 1), boxlist[i]);
        }

        show();
    }

    /// <summary>
    /// Same packing as BoxRefresh plus a sort by item id before writing back; List.Sort is not
    /// stable, so stacks sharing an id may swap places.
    /// </summary>
    public void zhengli()
    {

        List<string> boxlist = new List<string>();
        for (int i = 1; i <= 容纳值; i++)
        {

            //1|数量

            //箱子里没东西
            if (PlayerPrefs.GetString("box_item_" + i).Length < 2)
            {
                continue;
            }
            else
            {

                boxlist.Add(PlayerPrefs.GetString("box_item_" + i));
            }
        }


        for (int p = 1; p <= 容纳值; p++)
        {
            PlayerPrefs.DeleteKey("box_item_" + p);
        }


        boxlist.Sort(MyCompareString);



        for (int i = 0; i < boxlist.Count; i++)
        {
            PlayerPrefs.SetString("box_item_" + (i + 1), boxlist[i]);
            Debug.LogError("box_item_" + (i + 1) + "  " + boxlist[i]);
        }
        Debug.LogError("mybox zhengli over");
        Debug.LogError("背包整理完毕!开始调用show方法");
        show();
        Debug.LogError("背包整理完毕!show方法调用完毕");

    }


    /// <summary>
    /// Compares only the first number, the item id, and ignores counts; e.g. "12|1" sorts before
    /// "30|9".
    /// </summary>
    static int MyCompareString(string x, string y)
    {
        int itemkey = fenge.str_to_int(x)[0];
        int itemkey2 = fenge.str_to_int(y)[0];

        return itemkey.CompareTo(itemkey2);
    }
}
