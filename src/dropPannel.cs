/*
 * Shows up to eight loot slots for the current map and moves items between them and the bag.
 * Per-map loot is kept in PlayerPrefs as two pipe-joined strings, under keys built from 当前地图ABC.
 * It is mirrored in two static parallel lists of ids and counts. Every change goes through
 * refresh(), which drops zero counts, rewrites both strings and calls show(). show() reparses the
 * strings, hides all eight slots and reactivates one slot per list entry, in list order. Bag
 * access goes through the initItem component on the object found as Gridbag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class dropPannel:MonoBehaviour{
    //物品预设--精英掉落
    private static List<int> 物品ID=new List<int>();
    private static List<int> 物品数量=new List<int>();

    //str
    public string 物品IDstr=string.Empty;
    /// <summary>
    /// Pipe-joined forms of the two lists, e.g. "5|12" and "2|1"; refresh() rebuilds them and
    /// show() reads the saved copies back from PlayerPrefs.
    /// </summary>
    public string 物品数量str=string.Empty;


    public List<GameObject> obList;
    public GameObject ob1,ob2,ob3,ob4,ob5,ob6,ob7,ob8;
    /// <summary>
    /// After show(), slot n holds 物品ID[n-1] and 物品数量[n-1]; these cached ids and counts are what the
    /// click and stacking code read.
    /// </summary>
    public int ob1ID,ob2ID,ob3ID,ob4ID,ob5ID,ob6ID,ob7ID,ob8ID,ob1num,ob2num,ob3num,ob4num,ob5num,ob6num,ob7num,ob8num;
    public Text ob1numtxt,ob2numtxt,ob3numtxt,ob4numtxt,ob5numtxt,ob6numtxt,ob7numtxt,ob8numtxt;

    public GameObject saveob;
    public GameObject gridbag,背包;
    /// <summary>
    /// Cached result of the bag's free-space query, refreshed before every use.
    /// </summary>
    int 背包剩余空间;
    /// <summary>
    /// Rebuilds the slots from the saved strings each time the panel is activated.
    /// </summary>
    private void OnEnable() {
        show ();
    }
    //这个是从背包转移物品到战利箱的过程
    public int bag_to_dropPannel(int itemID, int itemNum){
        //遍历ob1234，若已存在id则执行叠加逻辑
        int isOk=0;
        // Stacking is tried on all eight active slots before any empty slot is used, so an id
        // already shown merges even if an earlier slot is free. The slot's list index comes from
        // IndexOf on its id, so the slot and the lists must be in step, which show() keeps them.
        if (
            //id相同且已打开
            ob1.activeSelf&&ob1ID == itemID
        ) {
            ob1num = ob1num + itemNum;
            int tempindex = 物品ID.IndexOf (ob1ID);
            物品数量 [tempindex] = ob1num;

            isOk = 1;
            refresh ();
            return isOk;
        }  
        else if (
            //id相同且已打开
            ob2.activeSelf&&ob2ID == itemID
        ) {
            ob2num = ob2num + itemNum;
            int tempindex = 物品ID.IndexOf (ob2ID);
            物品数量 [tempindex] = ob2num;

            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (
            //id相同且已打开
            ob3.activeSelf&&ob3ID == itemID
        ) {
            ob3num = ob3num + itemNum;
            int tempindex = 物品ID.IndexOf (ob3ID);
            物品数量 [tempindex] = ob3num;

            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (
            //id相同且已打开
            ob4.activeSelf&&ob4ID == itemID
        ) {
            ob4num = ob4num + itemNum;
            int tempindex = 物品ID.IndexOf (ob4ID);
            物品数量 [tempindex] = ob4num;

            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (
            //id相同且已打开
            ob5.activeSelf&&ob5ID == itemID
        ) {
            ob5num = ob5num + itemNum;
            int tempindex = 物品ID.IndexOf (ob5ID);
            物品数量 [tempindex] = ob5num;

            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (
            //id相同且已打开
            ob6.activeSelf&&ob6ID == itemID
        ) {
            ob6num = ob6num + itemNum;
            int tempindex = 物品ID.IndexOf (ob6ID);
            物品数量 [tempindex] = ob6num;

            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (
            //id相同且已打开
            ob7.activeSelf&&ob7ID == itemID
        ) {
            ob7num = ob7num + itemNum;
            int tempindex = 物品ID.IndexOf (ob7ID);
            物品数量 [tempindex] = ob7num;

            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (
            //id相同且已打开
            ob8.activeSelf&&ob8ID == itemID
        ) {
            ob8num = ob8num + itemNum;
            int tempindex = 物品ID.IndexOf (ob8ID);
            物品数量 [tempindex] = ob8num;

            isOk = 1;
            refresh ();
            return isOk;
        }
        else if (!ob1.activeSelf) {
            ob1ID = itemID;
            ob1num = itemNum;
            物品ID.Add (ob1ID);
            物品数量.Add (ob1num);
            ob1.SetActive (true);
            isOk = 1;
            refresh ();
            return isOk;
        }  
        else if (!ob2.activeSelf) {
            ob2ID = itemID;
            ob2num = itemNum;
            物品ID.Add (ob2ID);
            物品数量.Add (ob2num);
            ob2.SetActive (true);
            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (!ob3.activeSelf) {
            ob3ID = itemID;
            ob3num = itemNum;
            物品ID.Add (ob3ID);
            物品数量.Add (ob3num);
            ob3.SetActive (true);
            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (!ob4.activeSelf) {
            ob4ID = itemID;
            ob4num = itemNum;
            物品ID.Add (ob4ID);
            物品数量.Add (ob4num);
            ob4.SetActive (true);
            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (!ob5.activeSelf) {
            ob5ID = itemID;
            ob5num = itemNum;
            物品ID.Add (ob5ID);
            物品数量.Add (ob5num);
            ob5.SetActive (true);
            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (!ob6.activeSelf) {
            ob6ID = itemID;
            ob6num = itemNum;
            物品ID.Add (ob6ID);
            物品数量.Add (ob6num);
            ob6.SetActive (true);
            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (!ob7.activeSelf) {
            ob7ID = itemID;
            ob7num = itemNum;
            物品ID.Add (ob7ID);
            物品数量.Add (ob7num);
            ob7.SetActive (true);
            isOk = 1;
            refresh ();
            return isOk;
        } 
        else if (!ob8.activeSelf) {
            ob8ID = itemID;
            ob8num = itemNum;
            物品ID.Add (ob8ID);
            物品数量.Add (ob8num);
            ob8.SetActive (true);
            isOk = 1;
            refresh ();
            return isOk;
        }
        //若触发，此处8个格子已满，无法添加
        return isOk;
    }
    //获取所有物品
    public void get_all_items(){
        背包剩余空间=gridbag.GetComponent<initItem> ().背包剩余空间函数();
        //重新获取munu list数据
        if(物品IDstr.Length>0){
            // When the cached string is nonempty the lists are reparsed from PlayerPrefs, so the
            // loop works on the saved state for the current map.
            物品ID=fenge.str_to_int(PlayerPrefs.GetString("关卡/物品IDstr/"+PlayerPrefs.GetString("当前地图ABC")));
            物品数量=fenge.str_to_int(PlayerPrefs.GetString("关卡/物品数量str/"+PlayerPrefs.GetString("当前地图ABC")));
            
        }
        // With no free space the message is stored and nothing moves; tishi() writes the same
        // tishiwenzi key, so its text replaces the one set just above.
        if(背包剩余空间<=0){
            PlayerPrefs.SetString("tishiwenzi","背包空间不足!");
            //显示提示UI跳出...
            if (fenge.checklan() == "en") {
                fenge.tishi("Insufficient bag space!");
            } else {
                fenge.tishi("背包空间不足!");
            }
            return;
        }
        string tempstr2=string.Empty;
        for(int i=0;i<物品ID.Count;i++){
            Debug.LogError ("i====="+ i);
            int add=0;
            //比较战利品数量和背包剩余可添加数量,由于背包部分没加while循环机制，无法找寻空格，所以这部分保护逻辑也要加下。
            背包剩余空间=gridbag.GetComponent<initItem> ().背包剩余空间函数();
            if(背包剩余空间>=物品数量 [i]){
                add=物品数量 [i];
            }else{
                if(背包剩余空间<=0){
                    break;
                }
                add=背包剩余空间;
            }
            tempstr2+="droppannel-------------add_item_to_bag"+物品ID [i]+"  "+add+"\n"; 
            // Adds without the bag's restore step; bag_restore runs once after the loop instead of
            // after each item.
            gridbag.GetComponent<initItem> ().add_item_to_bag_no_restore(物品ID [i],add);
            // The count is lowered in place; refresh() later drops entries that reach 0, so partly
            // taken stacks stay in the panel.
            物品数量[i]=物品数量 [i]-add;
            Debug.LogError ("i====="+ "end " + i);
        }
        gridbag.GetComponent<initItem> ().bag_restore ();
        Debug.LogError (tempstr2);
        refresh ();
    }
    public void close(){
        // Moves the bag panel aside to x 1000 and hides the loot panel; show() moves the bag back
        // to 349.
        this.背包.transform.localPosition = new Vector2 (1000, 17);
        this.gameObject.SetActive (false);
    }
    //显示界面UI相对于透明方框大小位置等
    public void show(){
        Debug.LogError ("drop pannel show" + UnityEngine.Random.Range(1,9999));
        this.背包.transform.localPosition = new Vector2 (349,17);
        this.transform.localPosition = new Vector2 (421, -227);
        gridbag = GameObject.Find ("Gridbag");
        // The lists are cleared first, so a map with no saved loot shows no slots instead of the
        // previous contents.
        物品ID.Clear ();
        物品数量.Clear ();
        物品IDstr = PlayerPrefs.GetString("关卡/物品IDstr/"+PlayerPrefs.GetString("当前地图ABC"));
        物品数量str = PlayerPrefs.GetString("关卡/物品数量str/"+PlayerPrefs.GetString("当前地图ABC"));
        // Parsing only when both strings are nonempty keeps an empty string away from int.Parse.
        // The count list is read at the same positions as the id list, so both strings need at
        // least as many entries as there are slots to fill.
        if ( PlayerPrefs.GetString("关卡/物品IDstr/"+PlayerPrefs.GetString("当前地图ABC")).Length > 0 && PlayerPrefs.GetString("关卡/物品数量str/"+PlayerPrefs.GetString("当前地图ABC")).Length > 0) {
            物品ID = fenge.str_to_int (PlayerPrefs.GetString ("关卡/物品IDstr/" + PlayerPrefs.GetString ("当前地图ABC")));
            物品数量 = fenge.str_to_int (PlayerPrefs.GetString ("关卡/物品数量str/" + PlayerPrefs.GetString ("当前地图ABC")));
        }
        // All slots are hidden, then the first min(count, 8) are filled in list order; entries
        // past the eighth stay in the lists but have no slot.
        ob1.SetActive (false);
        ob2.SetActive (false);
        ob3.SetActive (false);
        ob4.SetActive (false);
        ob5.SetActive (false);
        ob6.SetActive (false);
        ob7.SetActive (false);
        ob8.SetActive (false);
        if (物品ID.Count >= 1) {
            ob1ID = 物品ID [0];
            ob1num = 物品数量 [0];
            ob1numtxt.text = ob1num + string.Empty;
            drop (ob1, ob1ID, ob1num);
        } 
        if (物品ID.Count >= 2) {
            ob2ID = 物品ID [1];
            ob2num = 物品数量 [1];
            ob2numtxt.text = ob2num + string.Empty;
            drop (ob2, ob2ID, ob2num);
        } 
        if (物品ID.Count >= 3) {
            ob3ID = 物品ID [2];
            ob3num = 物品数量 [2];
            ob3numtxt.text = ob3num + string.Empty;
            drop (ob3, ob3ID, ob3num);
        } 
        if (物品ID.Count >= 4) {
            ob4ID = 物品ID [3];
            ob4num = 物品数量 [3];
            ob4numtxt.text = ob4num + string.Empty;
            drop (ob4, ob4ID, ob4num);
        } 
        if (物品ID.Count >= 5) {
            ob5ID = 物品ID [4];
            ob5num = 物品数量 [4];
            ob5numtxt.text = ob5num + string.Empty;
            drop (ob5, ob5ID, ob5num);
        } 
        if (物品ID.Count >= 6) {
            ob6ID = 物品ID [5];
            ob6num = 物品数量 [5];
            ob6numtxt.text = ob6num + string.Empty;
            drop (ob6, ob6ID, ob6num);
        } 
        if (物品ID.Count >= 7) {
            ob7ID = 物品ID [6];
            ob7num = 物品数量 [6];
            ob7numtxt.text = ob7num + string.Empty;
            drop (ob7, ob7ID, ob7num);
        } 
        if (物品ID.Count >= 8) {
            ob8ID = 物品ID [7];
            ob8num = 物品数量 [7];
            ob8numtxt.text = ob8num + string.Empty;
            drop (ob8, ob8ID, ob8num);
        }
        // Writes back the strings just read, leaving the saved values as they were.
        PlayerPrefs.SetString("关卡/物品IDstr/"+PlayerPrefs.GetString("当前地图ABC"),物品IDstr);
        PlayerPrefs.SetString("关卡/物品数量str/"+PlayerPrefs.GetString("当前地图ABC"),物品数量str);
    }
    //当点击物品时，用ob属性表示id，拿到id后进行减一个操作(数量与物品类型无关)
    public void getItem(GameObject ob){
        // One unit moves per click. The slot is chosen by the clicked object's name, OB1 to OB8;
        // any other name changes nothing before refresh().
        背包剩余空间=gridbag.GetComponent<initItem> ().背包剩余空间函数();
        if(背包剩余空间<=0){
            //显示提示UI跳出...
            if (fenge.checklan() == "en") {
                fenge.tishi("Insufficient bag space!");
            } else {
                fenge.tishi("背包空间不足!");
            }
            return;
        }
        if (ob.name == "OB1") {
            // The index is taken before the count changes. At 0 the entry leaves both lists, so on
            // refresh() every later slot shifts down by one; e.g. emptying OB2 puts the old OB3
            // item into OB2.
            int index = 物品ID.IndexOf (ob1ID);
            gridbag.GetComponent<initItem> ().add_item_to_bag (ob1ID, 1);
            ob1num = ob1num - 1;
            if (ob1num == 0) {
                // Remove by value takes the first match of that id, which is the same index as
                // long as ids are unique.
                物品ID.Remove (ob1ID);
                物品数量.RemoveAt (index);
            } else {
                物品数量 [index] = ob1num;
            }
        } else if (ob.name == "OB2") {
            int index = 物品ID.IndexOf (ob2ID);
            gridbag.GetComponent<initItem> ().add_item_to_bag (ob2ID, 1);
            ob2num = ob2num - 1;
            if (ob2num == 0) {
                物品ID.Remove (ob2ID);
                物品数量.RemoveAt (index);
            } else {
                物品数量 [index] = ob2num;
            }
        } else if (ob.name == "OB3") {
            int index = 物品ID.IndexOf (ob3ID);
            gridbag.GetComponent<initItem> ().add_item_to_bag (ob3ID, 1);
            ob3num = ob3num - 1;
            if (ob3num == 0) {
                物品ID.Remove (ob3ID);
                物品数量.RemoveAt (index);
            } else {
                物品数量 [index] = ob3num;
            }
        } else if (ob.name == "OB4") {
            int index = 物品ID.IndexOf (ob4ID);
            gridbag.GetComponent<initItem> ().add_item_to_bag (ob4ID, 1);
            ob4num = ob4num - 1;
            if (ob4num == 0) {
                物品ID.Remove (ob4ID);
                物品数量.RemoveAt (index);
            } else {
                物品数量 [index] = ob4num;
            }
        } else if (ob.name == "OB5") {
            int index = 物品ID.IndexOf (ob5ID);
            gridbag.GetComponent<initItem> ().add_item_to_bag (ob5ID, 1);
            ob5num = ob5num - 1;
            if (ob5num == 0) {
                物品ID.Remove (ob5ID);
                物品数量.RemoveAt (index);
            } else {
                物品数量 [index] = ob5num;
            }
        } else if (ob.name == "OB6") {
            int index = 物品ID.IndexOf (ob6ID);
            gridbag.GetComponent<initItem> ().add_item_to_bag (ob6ID, 1);
            ob6num = ob6num - 1;
            if (ob6num == 0) {
                物品ID.Remove (ob6ID);
                物品数量.RemoveAt (index);
            } else {
                物品数量 [index] = ob6num;
            }
        } else if (ob.name == "OB7") {
            int index = 物品ID.IndexOf (ob7ID);
            gridbag.GetComponent<initItem> ().add_item_to_bag (ob7ID, 1);
            ob7num = ob7num - 1;
            if (ob7num == 0) {
                物品ID.Remove (ob7ID);
                物品数量.RemoveAt (index);
            } else {
                物品数量 [index] = ob7num;
            }
        } else if (ob.name == "OB8") {
            int index = 物品ID.IndexOf (ob8ID);
            gridbag.GetComponent<initItem> ().add_item_to_bag (ob8ID, 1);
            ob8num = ob8num - 1;
            if (ob8num == 0) {
                物品ID.Remove (ob8ID);
                物品数量.RemoveAt (index);
            } else {
                物品数量 [index] = ob8num;
            }
        }
        refresh ();
    }
    /// <summary>
    /// Only entries with a count above 0 are kept, joined with "|"; e.g. ids [5,9,12] with counts
    /// [2,0,1] give "5|12" and "2|1", and a single entry gives a plain "5". The strings are saved
    /// for the current map, and show() rebuilds the lists and slots from them.
    /// </summary>
    public void refresh(){
        List<int> 物品IDlist = new List<int> ();
        List<int> 物品数量list = new List<int> ();
        物品IDstr = string.Empty;
        for (int i = 0; i < 物品ID.Count; i++) {
            if (物品数量 [i] > 0) {
                物品IDlist.Add (物品ID [i]);
                物品数量list.Add (物品数量 [i]);
            }
        }
        for (int i = 0; i < 物品IDlist.Count; i++) {
            if (i > 0) {
                物品IDstr = 物品IDstr + "|";
            }
            物品IDstr = 物品IDstr + 物品IDlist [i];
        }
        物品数量str = string.Empty;
        for (int i = 0; i < 物品数量list.Count; i++) {
            if (i > 0) {
                物品数量str = 物品数量str + "|";
            }
            物品数量str = 物品数量str + 物品数量list [i];
        }
        PlayerPrefs.SetString("关卡/物品IDstr/"+PlayerPrefs.GetString("当前地图ABC"),物品IDstr);
        PlayerPrefs.SetString("关卡/物品数量str/"+PlayerPrefs.GetString("当前地图ABC"),物品数量str);
        show ();
    }
    //负责确定是否激活，以及加载图片
    void drop(GameObject ob,int id,int dropnum){
        ob.SetActive (true);
        loadImage (ob, id);
    }
    //负责显示图片内容--从本类的drop过来
    public void loadImage(GameObject ob, int id){
        //物品预设页载入
        GameObject tempob = GameObject.Find ("Save");
        // The id is looked up in the item dictionary held by InitXml on the Save object, and the
        // icon sprite is loaded from Resources under food/ plus the item's Icon name.
        Dictionary<int, itemdic> itemdic = tempob.GetComponent<InitXml>().get_itemdic();
        itemdic item= itemdic[id];
        ob.GetComponent<Image> ().overrideSprite = Resources.Load ("food/" + item.Icon, typeof(Sprite)) as Sprite;
    }

}
