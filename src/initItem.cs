/*
 * Keeps the player's attribute totals and the bag's item stacks for a Unity UI. The bag is stored
 * in PlayerPrefs as numbered slots whose keys "bag_item_<n>_id", "_count" and "_naijiu" hold item
 * id, stack size and current durability. 属性刷新 zeroes the stats and sums them from food buff flags,
 * the attribute table on SaveOb, the profession string parsed by str_split2 and keji levels, then
 * derives secondary stats. The adding and spending methods edit the saved slots and either patch
 * the live item objects or call bag_restore, which rebuilds the children from the slots and pads
 * them with empty cells and one plus cell. Bag lookups match children by GameObject name, which
 * initItemOB sets to the item's Name, and skip the two placeholder clone names.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class initItem : MonoBehaviour
{
    /// <summary>
    /// Buff conditions keyed by their buffID, filled by addWeaponBuffList and replaced with an
    /// empty dictionary by buff刷新.
    /// </summary>
    private Dictionary<int, buffconditiondic> weaponBuffList = new Dictionary<int, buffconditiondic>();
    /// <summary>
    /// Tech table loaded from SaveOb on every 属性刷新; its keys are read as 1..Count, so a gap in the
    /// keys throws KeyNotFoundException there.
    /// </summary>
    public Dictionary<int, kejidic> keji_dic;

    /// <summary>
    /// Shows used/max, where used is the total of all saved stack counts, not the number of stacks.
    /// </summary>
    public Text 包裹数量显示;
    /// <summary>
    /// Starts empty and is replaced by SaveOb's attribute table part-way through 属性刷新, so the food
    /// buff loop in that method reads whatever this held before the call.
    /// </summary>
    private Dictionary<int, initattributedic> initattribute_dic = new Dictionary<int, initattributedic>();

    /// <summary>
    /// Set to 1 in Start and OnEnable; this class does not read it.
    /// </summary>
    public int 首次初始化物品;
    /// <summary>
    /// Player stats rebuilt from zero by 属性刷新; the if chains number them 1 to 24 in declaration
    /// order from 体力 to 魔法攻击, so key 6 is 生命 and key 22 is 攻速.
    /// </summary>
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
    /// <summary>
    /// Float, unlike the other stats, because the equip parsers read key 22 with float.Parse.
    /// </summary>
    public float 攻速;
    public int 远程攻击;
    public int 魔法攻击;
    /// <summary>
    /// Caps are reset to fixed bases in 属性刷新 (800, 800, 520, 800); keji rows can raise only 生命上限,
    /// 体力上限 and 满腹上限.
    /// </summary>
    public int 生命上限;
    public int 精神上限;
    public int 体力上限;
    public int 满腹上限;

    /// <summary>
    /// Prefab cloned for each item stack; its item component receives the definition fields.
    /// </summary>
    public GameObject item;

    public GameObject GameM;
    /// <summary>
    /// Holds the InitXml component that supplies the item, attribute and keji tables.
    /// </summary>
    public GameObject SaveOb;
    /// <summary>
    /// Container whose children are scanned as bag stacks; its InitXml also supplies the buff
    /// tables to addWeaponBuffList.
    /// </summary>
    public GameObject 背包;
    /// <summary>
    /// Box container; 箱子UI carries the MyBox component that getItemNum and costItem call.
    /// </summary>
    public GameObject 箱子;
    public GameObject 箱子UI;
    /// <summary>
    /// Prefabs for the filler cells and the single plus cell that bag_restore appends after the
    /// real stacks.
    /// </summary>
    public GameObject 空格子;
    public GameObject 加号;

    /// <summary>
    /// Counts every child of this object, so after bag_restore the filler cells and the plus cell
    /// are included: once the old cells' deferred Destroy has run, 3 stacks give 3 + 77 + 1 = 81.
    /// </summary>
    public int getAllItemCount()
    {
        int count = gameObject.transform.childCount;
        return count;
    }

    /// <summary>
    /// Awake, OnEnable and Start each run 属性刷新, so on first activation the stats are rebuilt three
    /// times; only Start also rebuilds the bag from the saved slots.
    /// </summary>
    private void Start()
    {
        首次初始化物品 = 1;

        属性刷新();
        bag_restore();
    }

    private void OnEnable()
    {
        首次初始化物品 = 1;

        属性刷新();
    }

    //首先初始化属性
    private void Awake()
    {
        属性刷新();
    }

    /// <summary>
    /// Set by bag_restore to 80 minus the sum of saved counts; it counts single items, not stacks,
    /// and can go below zero.
    /// </summary>
    public int 背包剩余空间;


    /// <summary>
    /// Dictionary.Add throws ArgumentException when the buffID is already a key, so each buffID can
    /// be added once between calls to buff刷新. A buffconditionID missing from the table throws
    /// KeyNotFoundException.
    /// </summary>
    public void addWeaponBuffList(int buffconditionID)
    {
        Dictionary<int, buffconditiondic> buffcondition_dic = 背包.GetComponent<InitXml>().get_buffcondition_dic();
        Dictionary<int, buffdic> buff_dic = 背包.GetComponent<InitXml>().get_buff_dic();
        var id = 0;
        foreach (var weaponBuff in weaponBuffList.Values)
            if (weaponBuff.buffID == buffcondition_dic[buffconditionID].buffID)
                id = weaponBuff.buffID;

        weaponBuffList.Add(buffcondition_dic[buffconditionID].buffID, buffcondition_dic[buffconditionID]);
    }

    //刷新属性
    public void 属性刷新()
    {
        // The stats are summed in a fixed order: food buff flags, the attribute table, the
        // profession string, derived values, then caps and keji. Reordering changes the results,
        // because the derived lines read the sums made so far.
        体力 = 0;
        精神 = 0;
        感染 = 0;
        满腹 = 0;
        水分 = 0;
        生命 = 0;
        体温 = 0;

        体质 = 0;
        感知 = 0;
        魅力 = 0;
        运气 = 0;
        灵巧 = 0;
        近战攻击 = 0;
        防御 = 0;
        暴击 = 0;
        爆数 = 0;
        闪避 = 0;
        命中 = 0;
        逃脱 = 0;

        射程 = 0;
        移速 = 0;
        攻速 = 0;
        远程攻击 = 0;
        魔法攻击 = 0;

        // Reads the buff condition table from the object named "Save"; GameObject.Find returns
        // null when no such object exists, and then this line throws.
        var buffcondition_dic = GameObject.Find("Save").GetComponent<InitXml>().get_buffcondition_dic();
        var foodbuffList = new List<int>();

        // Food buff flags are PlayerPrefs ints "fooddebuffid/<n>" for n from 1 to 299; any value
        // above zero marks buff condition n as active.
        for (var i = 1; i < 300; i++)
        {
            var num = PlayerPrefs.GetInt("fooddebuffid/" + i);
            if (num > 0) foodbuffList.Add(i);
        }


        // Each active condition's attribute field is an id into initattribute_dic, and that row's
        // own initial value and id decide which stat gains how much. A missing key throws inside
        // the try, and the empty catch skips just that buff.
        for (var i = 1; i <= foodbuffList.Count; i++)
        {
            try
            {
                var dic_buffcondition = buffcondition_dic[foodbuffList[i - 1]];

                var id = dic_buffcondition.attribute; //找到影响的id是几
                var dic_initattribute = initattribute_dic[id]; //通过id找到是什么属性
                var num = dic_initattribute.initial; //通过id找到影响属性的多少
                var id2 = dic_initattribute.id;

                // Example: a condition whose attribute points at a row with id 6 and initial 30
                // adds 30 to 生命.
                if (id2 == 1)
                    体力 += num;
                else if (id2 == 2)
                    精神 += num;
                else if (id2 == 3)
                    感染 += num;
                else if (id2 == 4)
                    满腹 += num;
                else if (id2 == 5)
                    水分 += num;
                else if (id2 == 6)
                    生命 += num;
                else if (id2 == 7)
                    体温 += num;
                else if (id2 == 8)
                    体质 += num;
                else if (id2 == 9)
                    感知 += num;
                else if (id2 == 10)
                    魅力 += num;
                else if (id2 == 11)
                    运气 += num;
                else if (id2 == 12)
                    灵巧 += num;
                else if (id2 == 13)
                    近战攻击 += num;
                else if (id2 == 14)
                    防御 += num;
                else if (id2 == 15)
                    暴击 += num;
                else if (id2 == 16)
                    爆数 += num;
                else if (id2 == 17)
                    闪避 += num;
                else if (id2 == 18)
                    命中 += num;
                else if (id2 == 19)
                    逃脱 += num;
                else if (id2 == 20)
                    射程 += num;
                else if (id2 == 21)
                    移速 += num;
                else if (id2 == 22)
                    攻速 += num;
                else if (id2 == 23)
                    远程攻击 += num;
                else if (id2 == 24)
                    魔法攻击 += num;
            }
            catch
            {
            }
        }

        // Keys are read from 1 to Count. With keys 1, 2 and 4 (Count 3), key 3 throws
        // KeyNotFoundException, which is not caught here.
        initattribute_dic = SaveOb.GetComponent<InitXml>().get_initattribute_dic();
        for (var index_ = 1; index_ <= initattribute_dic.Count; index_++)
        {
            var dic_initattribute = initattribute_dic[index_];

            var num = dic_initattribute.initial; //通过id找到影响属性的多少
            var id = dic_initattribute.id;

            // Each row adds its initial value to the stat its id names; ids outside 1 to 24 are
            // ignored, and key 22 adds an int to the float 攻速.
            if (id == 1)
                体力 += num;
            else if (id == 2)
                精神 += num;
            else if (id == 3)
                感染 += num;
            else if (id == 4)
                满腹 += num;
            else if (id == 5)
                水分 += num;
            else if (id == 6)
                生命 += num;
            else if (id == 7)
                体温 += num;
            else if (id == 8)
                体质 += num;
            else if (id == 9)
                感知 += num;
            else if (id == 10)
                魅力 += num;
            else if (id == 11)
                运气 += num;
            else if (id == 12)
                灵巧 += num;
            else if (id == 13)
                近战攻击 += num;
            else if (id == 14)
                防御 += num;
            else if (id == 15)
                暴击 += num;
            else if (id == 16)
                爆数 += num;
            else if (id == 17)
                闪避 += num;
            else if (id == 18)
                命中 += num;
            else if (id == 19)
                逃脱 += num;
            else if (id == 20)
                射程 += num;
            else if (id == 21)
                移速 += num;
            else if (id == 22)
                攻速 += num;
            else if (id == 23)
                远程攻击 += num;
            else if (id == 24)
                魔法攻击 += num;
        }

        // str_split2 first sets 体质, 感知, 魅力, 运气 and 灵巧 to 0, so whatever the two loops above gave
        // those five is replaced by the profession string's values. An empty or missing string
        // adds nothing, because no colon is found.
        var 职业属性初始化 = PlayerPrefs.GetString("职业属性初始化");
        str_split2(职业属性初始化);
        // Derived values use integer division: with 闪避 20 and 感知 15, 闪避 gains 20*15/100 = 3 and
        // becomes 23; with 爆数 50 and 运气 3, 爆数 gains 50*10*3/100 = 15 and becomes 65.
        防御 += 体质;
        闪避 += 闪避 * 感知 / 100;
        暴击 += 运气;
        爆数 += 爆数 * 10 * 运气 / 100;

        // Caps are set to fixed bases here rather than summed, so every call starts them fresh
        // before keji raise them.
        生命上限 = 800;
        精神上限 = 800;
        体力上限 = 520;
        满腹上限 = 800;

        命中 += 灵巧;
        逃脱 += 灵巧;

        // A keji row counts only when its level equals the level saved for its type at
        // "/keji/<type>", so levels don't stack. A saved level 2 with rows of +50 at level 1 and
        // +120 at level 2 raises 生命上限 from 800 to 920. A saved level of 0 skips every row of that
        // type.
        keji_dic = SaveOb.GetComponent<InitXml>().get_keji_dic();
        for (var i = 1; i <= keji_dic.Count; i++)
        {
            var dic_keji = keji_dic[i];
            var type = dic_keji.type;
            var attribute = dic_keji.attribute;

            if (PlayerPrefs.GetInt("/keji/" + type) == 0)
                continue;

            if (attribute == "生命上限" && dic_keji.level == PlayerPrefs.GetInt("/keji/" + type)) 生命上限 += dic_keji.attributeNum;
            if (attribute == "体力上限" && dic_keji.level == PlayerPrefs.GetInt("/keji/" + type)) 体力上限 += dic_keji.attributeNum;
            if (attribute == "满腹上限" && dic_keji.level == PlayerPrefs.GetInt("/keji/" + type)) 满腹上限 += dic_keji.attributeNum;
        }
    }

    /// <summary>
    /// Resets weaponBuffList and logs the positive ids that fenge.str_to_int returns from buffStr
    /// for each 背包 child whose item has equip == 1; weaponBuffList stays empty afterwards.
    /// </summary>
    public void buff刷新()
    {
        Debug.LogError("buff刷新");
        weaponBuffList = new Dictionary<int, buffconditiondic>();
        GameObject equip_ob = null;
        foreach (Transform child in 背包.transform)
            if (child.GetComponent<item>().equip == 1)
            {
                equip_ob = child.gameObject;
                Debug.LogError("属性刷新中OB的名字是" + equip_ob.name);
                var buffStr = equip_ob.GetComponent<item>().buffStr;
                var buffconditionList = fenge.str_to_int(buffStr);
                for (var j = 0; j < buffconditionList.Count; j++)
                    if (buffconditionList[j] > 0)
                        Debug.LogError("buffconditionList==" + buffconditionList[j]);
            }

        Debug.LogError("buff刷新end");
    }

    /// <summary>
    /// Returns the last 背包 child with this itemId, since the loop does not break, or null when none
    /// matches. Placeholder cells are skipped by their clone names.
    /// </summary>
    public GameObject getItemFromID(int id)
    {
        GameObject returnOB = null;
        foreach (Transform child in 背包.transform)
        {
            if (child.name == "箱子空格(Clone)")
                continue;
            if (child.name == "箱子加号(Clone)")
                continue;

            if (child.GetComponent<item>().itemId == id)
            {
                returnOB = child.gameObject;
            }
        }

        return returnOB;
    }

    //检查正常使用
    public int getItemNum(string name)
    {
        // Totals the counts of every 背包 child named name, then adds the count of only the first
        // matching child in the box. For example, bag stacks of 4 and 2 and a box stack of 5 give
        // 11.
        var returnInt = 0;
        foreach (Transform child in 背包.transform)
        {
            if (child.name == "箱子空格(Clone)")
                continue;
            if (child.name == "箱子加号(Clone)")
                continue;

            if (child.name == name)
            {
                var temp = child.gameObject;
                returnInt += temp.GetComponent<item>().count;
            }
        }

        // When the box has no children, MyBox.zhengli is called on 箱子UI before the box is scanned.
        if (箱子.transform.childCount <= 0)
            箱子UI.GetComponent<MyBox>().zhengli();


        foreach (Transform child in 箱子.transform)
        {
            if (child.name == "箱子空格(Clone)")
                continue;
            if (child.name == "箱子加号(Clone)")
                continue;

            if (child.name == name)
            {
                var temp = child.gameObject;
                returnInt += temp.GetComponent<item>().count;
                break;
            }
        }

        Debug.LogError("此时count2 == " + returnInt);
        return returnInt;
    }

    //检查正常使用
    public int costBagItem(string name, int costNum)
    {
        // returnInt is never changed, so this returns 0 in every path. Matching is by GameObject
        // name, and a matching child without an item component stops the whole scan.
        var returnInt = 0;
        foreach (Transform child in 背包.transform)
            if (child.name == name)
            {
                if (child.GetComponent<item>() == null)
                    break;
                var temp = child.gameObject;
                // The whole cost fits in this stack: the live count is lowered, then costNum is
                // subtracted from every saved slot with the same itemId. If a slot reaches exactly
                // 0, the object is destroyed at once, the slot's three keys are removed, and the
                // outer loop ends through shanchu.
                if (costNum <= temp.GetComponent<item>().count)
                {
                    temp.GetComponent<item>().count = temp.GetComponent<item>().count - costNum;
                    var shanchu = 0;
                    for (var i = 1; i < 100; i++)
                    {
                        var itemid = PlayerPrefs.GetInt("bag_item_" + i + "_id");
                        if (itemid == temp.GetComponent<item>().itemId)
                        {
                            var count2 = PlayerPrefs.GetInt("bag_item_" + i + "_count");
                            count2 -= costNum;
                            PlayerPrefs.SetInt("bag_item_" + i + "_count", count2);

                            if (PlayerPrefs.GetInt("bag_item_" + i + "_count") == 0)
                            {
                                DestroyImmediate(temp);
                                shanchu = 1;
                                Debug.LogError("bag_item_id==" + PlayerPrefs.GetInt("bag_item_" + i + "_id"));
                                PlayerPrefs.DeleteKey("bag_item_" + i + "_id");
                                PlayerPrefs.DeleteKey("bag_item_" + i + "_naijiu");
                                PlayerPrefs.DeleteKey("bag_item_" + i + "_count");
                                break;
                            }
                        }
                    }

                    // Once a stack has been removed with DestroyImmediate, the scan of 背包 stops
                    // here.
                    if (shanchu > 0)
                    {
                        shanchu = 0;
                        break;
                    }


                    // costNum is zeroed, so any later stack with the same name is charged nothing;
                    // for example, a cost of 3 on a stack of 5 leaves 2 and refreshes the label
                    // through showDes2.
                    costNum = 0;
                    if (temp.GetComponent<item>().count == 0)
                        DestroyImmediate(temp);
                    else
                        temp.GetComponent<item>().showDes2();
                }
                else
                {
                    // If the stack holds less than what is asked for, the stack and its save slot
                    // are removed whole and the rest is carried on to the next stack with the same
                    // name. Destroy waits for the frame's end, so no sibling is skipped.
                    costNum = costNum - temp.GetComponent<item>().count;
                    // Every saved slot whose id matches this stack's itemId is deleted, not only
                    // the first.
                    for (var i = 1; i < 100; i++)
                        if (PlayerPrefs.GetInt("bag_item_" + i + "_id") == temp.GetComponent<item>().itemId)
                        {
                            PlayerPrefs.DeleteKey("bag_item_" + i + "_id");
                            PlayerPrefs.DeleteKey("bag_item_" + i + "_naijiu");
                            PlayerPrefs.DeleteKey("bag_item_" + i + "_count");
                        }
                    Destroy(temp);
                }
            }

        return returnInt;
    }

    //检查正常使用
    public int costItemNaijiu(string name, int costNum)
    {
        // Spends durability, where 耐久临时 is the remaining durability of the current item and 耐久 the
        // full value. Every 背包 child named name is charged, and the method returns 0 in every
        // path.
        var returnInt = 0;
        foreach (Transform child in 背包.transform)
            if (child.name == name)
            {
                var temp = child.gameObject;

                // The cost is within the current durability: subtract it, then sync every saved
                // slot with the same itemId.
                if (costNum <= temp.GetComponent<item>().耐久临时)
                {
                    temp.GetComponent<item>().耐久临时 = temp.GetComponent<item>().耐久临时 - costNum;


                    for (var i = 1; i < 100; i++)
                    {
                        var itemid = PlayerPrefs.GetInt("bag_item_" + i + "_id");
                        var naijiu = PlayerPrefs.GetInt("bag_item_" + i + "_naijiu");
                        if (itemid == temp.GetComponent<item>().itemId)
                        {
                            // The current item is worn out: one item comes off the stack and the
                            // next starts at full durability. For example, 耐久 100, 耐久临时 5, count 3
                            // and cost 5 give a saved naijiu of 100 and a count of 2. If the count
                            // reaches 0, the object is destroyed and the slot's keys are deleted.
                            if (temp.GetComponent<item>().耐久临时 == 0)
                            {
                                PlayerPrefs.SetInt("bag_item_" + i + "_naijiu", temp.GetComponent<item>().耐久);
                                PlayerPrefs.SetInt("bag_item_" + i + "_count", temp.GetComponent<item>().count - 1);
                                Debug.LogError("扣了耐久kkkkkkkkk" + Random.Range(0, 9999));
                                temp.GetComponent<item>().count = temp.GetComponent<item>().count - 1;
                                temp.GetComponent<item>().耐久临时 = PlayerPrefs.GetInt("bag_item_" + i + "_naijiu");

                                temp.GetComponent<item>().showDes3();

                                if (temp.GetComponent<item>().count == 0)
                                {
                                    DestroyImmediate(temp);
                                    PlayerPrefs.DeleteKey("bag_item_" + i + "_id");
                                    PlayerPrefs.DeleteKey("bag_item_" + i + "_naijiu");
                                    PlayerPrefs.DeleteKey("bag_item_" + i + "_count");
                                    break;
                                }

                                break;
                            }

                            // Not worn out: the saved slot takes the new durability and the
                            // unchanged count.
                            PlayerPrefs.SetInt("bag_item_" + i + "_naijiu", temp.GetComponent<item>().耐久临时);
                            PlayerPrefs.SetInt("bag_item_" + i + "_count", temp.GetComponent<item>().count);
                            temp.GetComponent<item>().showDes3();
                        }
                        else
                        {
                            continue;
                        }

                        if (itemid > 0)
                            Debug.LogError("i==" + i + "id==" + PlayerPrefs.GetInt("bag_item_" + i + "_id") +
                                           "naijiu==" + PlayerPrefs.GetInt("bag_item_" + i + "_naijiu") + "count==" +
                                           PlayerPrefs.GetInt("bag_item_" + i + "_count"));
                    }

                    Debug.LogError(temp.GetComponent<item>().itemName + temp.GetComponent<item>().耐久临时);
                }
                else
                {
                    // A cost above the current durability uses up the current item and takes the
                    // overflow from the next one, so only stacks of 2 or more are handled here; a
                    // single item with too little durability is left unchanged.
                    if (temp.GetComponent<item>().count > 1)
                    {
                        for (var i = 1; i < 100; i++)
                        {
                            var itemid = PlayerPrefs.GetInt("bag_item_" + i + "_id");
                            var naijiu = PlayerPrefs.GetInt("bag_item_" + i + "_naijiu");
                            if (itemid == temp.GetComponent<item>().itemId)
                            {
                                // The new durability is 耐久 + saved naijiu - costNum: with 耐久 100,
                                // a saved 5 and a cost of 8, the next item is left with 97 and the
                                // count drops by one.
                                PlayerPrefs.SetInt("bag_item_" + i + "_naijiu",
                                    temp.GetComponent<item>().耐久 + naijiu - costNum);
                                PlayerPrefs.SetInt("bag_item_" + i + "_count", temp.GetComponent<item>().count - 1);
                                Debug.LogError("扣了耐久tttttttt" + Random.Range(0, 9999));
                                temp.GetComponent<item>().count =
                                    PlayerPrefs.GetInt("bag_item_" + i + "_count");
                                temp.GetComponent<item>().耐久临时 =
                                    PlayerPrefs.GetInt("bag_item_" + i + "_naijiu");
                                temp.GetComponent<item>().showDes3();
                                if (temp.GetComponent<item>().count == 0)
                                {
                                    DestroyImmediate(temp);
                                    PlayerPrefs.DeleteKey("bag_item_" + i + "_id");
                                    PlayerPrefs.DeleteKey("bag_item_" + i + "_naijiu");
                                    PlayerPrefs.DeleteKey("bag_item_" + i + "_count");
                                    break;
                                }

                                // If the GameManager's displayed item name matches this item, its
                                // durability label is rewritten as current/max, for example
                                // "97/100"; GameObject.Find looks the object up by the name
                                // "GameManager".
                                var gameManager = GameObject.Find("GameManager");
                                if (gameManager.GetComponent<GameManager>().物品名.text == temp.GetComponent<item>().itemName)
                                    gameManager.GetComponent<GameManager>().耐久条.text =
                                        string.Empty + temp.GetComponent<item>().耐久临时 + "/" +
                                        temp.GetComponent<item>().耐久;

                                temp.GetComponent<item>().showDes3();
                            }

                            if (itemid > 0)
                                Debug.LogError("i==" + i + "id==" + PlayerPrefs.GetInt("bag_item_" + i + "_id") +
                                               "naijiu==" + PlayerPrefs.GetInt("bag_item_" + i + "_naijiu") + "count==" +
                                               PlayerPrefs.GetInt("bag_item_" + i + "_count"));
                        }
                    }
                }
            }

        return returnInt;
    }

    //检查正常使用
    public int costItem(string name, int costNum)
    {
        // Only logged at the end; it records how much was passed on to the box.
        var withdrawLog = string.Empty; //用于记录在箱子里扣除的消耗数值
        var returnInt = 0;
        // For each 背包 child named name, every saved slot with the same itemId is charged from the
        // live stack. A cost up to the count is taken and costNum zeroed; a larger cost empties
        // the stack and carries the rest on. Returns 0 in every path.
        foreach (Transform child in 背包.transform)
            if (child.name == name)
            {
                var temp = child.gameObject;
                for (var i = 1; i < 100; i++)
                {
                    var itemid = PlayerPrefs.GetInt("bag_item_" + i + "_id");
                    var count2 = PlayerPrefs.GetInt("bag_item_" + i + "_count");
                    var naijiu = PlayerPrefs.GetInt("bag_item_" + i + "_naijiu");
                    if (itemid == temp.GetComponent<item>().itemId)
                    {
                        Debug.LogError("costItemaaaaaaa");
                        if (costNum <= temp.GetComponent<item>().count)
                        {
                            Debug.LogError("costItembbbbbbb" + temp.GetComponent<item>().count);
                            temp.GetComponent<item>().count = temp.GetComponent<item>().count - costNum;
                            temp.GetComponent<item>().showDes3();
                            costNum = 0;
                            Debug.LogError("costItemccccccc" + temp.GetComponent<item>().count);
                        }
                        else
                        {
                            costNum = costNum - temp.GetComponent<item>().count;
                            temp.GetComponent<item>().count = 0;
                        }


                        // The slot is rewritten from the live object, including its 耐久临时. A count
                        // of 0 or less deletes the slot's keys and destroys the object at the end
                        // of the frame.
                        PlayerPrefs.SetInt("bag_item_" + i + "_count", temp.GetComponent<item>().count);
                        PlayerPrefs.SetInt("bag_item_" + i + "_naijiu", temp.GetComponent<item>().耐久临时);

                        if (PlayerPrefs.GetInt("bag_item_" + i + "_count") <= 0)
                        {
                            Debug.LogError("costItem44444444444");
                            PlayerPrefs.DeleteKey("bag_item_" + i + "_id");
                            PlayerPrefs.DeleteKey("bag_item_" + i + "_naijiu");
                            PlayerPrefs.DeleteKey("bag_item_" + i + "_count");
                            Debug.LogError("costItem55555555555");
                            Destroy(temp);
                        }
                    }
                }
            }

        // Whatever the bag could not cover goes to the box: a cost of 5 against a bag stack of 3
        // empties that stack and asks MyBox.costitem2 for the remaining 2.
        if (costNum >= 1)
        {
            withdrawLog = withdrawLog + "我想在箱子里扣除" + costNum;
            箱子UI.GetComponent<MyBox>().costitem2(name, costNum);
        }

        Debug.LogError(withdrawLog);
        return returnInt;
    }

    //算出背包剩余空间
    public int 背包剩余空间函数()
    {
        // Free space is 80 minus the summed counts of the saved slots, so it counts items, not
        // stacks: slots holding 10 and 5 leave 65.
        var returnInt = BagMaxNum();
        for (var i = 0; i < 100; i++)
        {
            var itemid = PlayerPrefs.GetInt("bag_item_" + i + "_id");
            if (itemid == 0) continue;
            itemid = PlayerPrefs.GetInt("bag_item_" + i + "_id");
            var count = PlayerPrefs.GetInt("bag_item_" + i + "_count");
            returnInt -= count;
        }

        return returnInt;
    }

    public int BagMaxNum()
    {
        // bag_restore's filler cells, the bag label and both free-space counts start from this
        // fixed value.
        var returnInt = 80; //初始80格
        return returnInt;
    }

    public GameObject create_new_ob(int id)
    {
        // Builds a stack object with count 1 from the item definition; it is neither parented nor
        // saved, so the caller places it.
        var item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        var dic = item_dic[id];
        var temp = Instantiate(item);

        temp = initItemOB(dic, temp, 1);

        return temp;
    }

    //背包恢复，检查正确
    public void bag_restore()
    {
        //1.通过xml得到物品字典
        var dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        var bagOB = new List<GameObject>(); //预备删去的实例化物品OB
        var player_bag = new List<GameObject>(); //背包已有的格子
        var player_bag_int = new List<int>();
        var player_bag_count = new List<int>();
        // Saved slots 1 to 99 with a nonzero id and a positive count form the list of ids that
        // should appear in the bag.
        for (var i = 1; i < 100; i++)
        {
            var itemid = PlayerPrefs.GetInt("bag_item_" + i + "_id");
            if (itemid == 0) continue;
            itemid = PlayerPrefs.GetInt("bag_item_" + i + "_id");
            var count = PlayerPrefs.GetInt("bag_item_" + i + "_count");
            if (count > 0)
            {
                player_bag_int.Add(itemid);
                player_bag_count.Add(count);
            }
        }

        // Filler and plus cells, recognized by their clone names, and children whose itemId is no
        // longer saved are destroyed; Destroy is deferred to the end of the frame. The remaining
        // children are reused below instead of being cloned again.
        foreach (Transform child in 背包.transform)
        {
            if (child.name == "箱子空格(Clone)" || child.name == "箱子加号(Clone)")
            {
                Destroy(child.gameObject);
            }
            else if (player_bag_int.IndexOf(child.GetComponent<item>().itemId) < 0)
            {
                Destroy(child.gameObject);
            }
            else
            {
                player_bag.Add(child.gameObject);
            }
        }

        // Rebuild pass: each valid slot lowers the free space by its count, looks up its
        // definition, and either updates a reused child or clones the item prefab.
        var bagMax = BagMaxNum();
        var stackCount = 0;
        背包剩余空间 = BagMaxNum();
        for (var i = 1; i < 100; i++)
        {
            var itemid = PlayerPrefs.GetInt("bag_item_" + i + "_id");
            if (itemid == 0) continue;
            itemid = PlayerPrefs.GetInt("bag_item_" + i + "_id");
            var count = PlayerPrefs.GetInt("bag_item_" + i + "_count");
            // A slot with a count of 0 or less was left out above, so it is not rebuilt.
            if (count <= 0) continue;
            Debug.LogError("背包剩余空间==" + 背包剩余空间 + "count==" + count);
            背包剩余空间 -= count;

            itemdic bag_dic;

            // An id with no definition is logged, and its id and count keys are deleted so the
            // slot is skipped from then on.
            try
            {
                bag_dic = dic[itemid];
            }
            catch
            {
                Debug.LogError("物品" + itemid + "初始化失败！");
                PlayerPrefs.DeleteKey("bag_item_" + i + "_id");
                PlayerPrefs.DeleteKey("bag_item_" + i + "_count");
                continue;
            }

            // A saved durability of 0 is treated as unset: the definition's 耐久 is written back and
            // used.
            var naijiu = PlayerPrefs.GetInt("bag_item_" + i + "_naijiu");
            if (naijiu == 0)
            {
                PlayerPrefs.SetInt("bag_item_" + i + "_naijiu", bag_dic.耐久);
                naijiu = bag_dic.耐久;
            }

            // The first reused child with the same itemId takes this slot. New clones go under
            // this component's own transform, while the reuse scan read 背包's children.
            GameObject realOB = null;
            for (var z = 0; z < player_bag.Count; z++)
                if (player_bag[z].GetComponent<item>().itemId == itemid)
                {
                    realOB = player_bag[z];
                    break;
                }

            if (realOB == null)
            {
                realOB = Instantiate(item);
                realOB.transform.SetParent(transform);
                realOB.transform.localScale = new Vector2(1, 1);
                realOB = initItemOB(bag_dic, realOB, count);
            }
            else
            {
                realOB.GetComponent<item>().count = count;
                realOB.GetComponent<item>().showDes3();
            }

            // The saved durability replaces the full value that initItemOB set.
            realOB.GetComponent<item>().耐久临时 = naijiu;
            stackCount++;
            // The stack whose itemId equals PlayerPrefs "最后一次装备" is marked as equipped and shows
            // its equip frame.
            if (realOB.GetComponent<item>().itemId == PlayerPrefs.GetInt("最后一次装备"))
            {
                realOB.GetComponent<item>().equipkuang.SetActive(true);
                realOB.GetComponent<item>().equip = 1;
            }

            // The definition's ShuxingStr is applied to the object again, so reused children also
            // get their item stats set.
            str_split(bag_dic.ShuxingStr, realOB);
        }

        // Filler cells make up the grid to 80: 3 stacks give 77 empty cells, and more than 80
        // stacks add none. One plus cell always follows.
        for (var i = 1; i <= bagMax - stackCount; i++)
        {
            var itemOb = Instantiate(空格子);
            itemOb.transform.SetParent(transform);
            itemOb.transform.localScale = new Vector2(1, 1);
        }

        var itemOb2 = Instantiate(加号);
        itemOb2.transform.SetParent(transform);
        itemOb2.transform.localScale = new Vector2(1, 1);
        // The label shows used/max; for example, saved counts of 10 and 5 give "15/80".
        包裹数量显示.text = string.Empty + (BagMaxNum() - 背包剩余空间) + "/" + BagMaxNum();
    }

    //正确
    public GameObject initItemOB(itemdic dic, GameObject itemob, int count)
    {
        // Copies the definition onto the item component and names the GameObject after dic.Name,
        // which the name-based lookup and cost methods depend on.
        itemob.GetComponent<item>().itemName = dic.Name;
        itemob.name = dic.Name;
        itemob.GetComponent<item>().Attackcoststr = dic.Attackcost;
        itemob.GetComponent<item>().itemDes = dic.Des;
        itemob.GetComponent<item>().itemId = dic.ID;
        itemob.GetComponent<item>().itemIcon = dic.Icon;
        itemob.GetComponent<item>().count = count;

        // Sprites load from the Resources paths "food/<Icon>" and "ui/<daojuhong>"; a missing
        // asset gives null through the as cast.
        itemob.GetComponent<item>().img.overrideSprite =
            Resources.Load("food/" + dic.Icon, typeof(Sprite)) as Sprite;

        itemob.GetComponent<item>().底框.overrideSprite =
            Resources.Load("ui/" + dic.daojuhong, typeof(Sprite)) as Sprite;

        itemob.GetComponent<item>().type = dic.Type;
        itemob.GetComponent<item>().ShuxingStr = dic.ShuxingStr;
        itemob.GetComponent<item>().buffStr = dic.buffStr;
        itemob.GetComponent<item>().fooddebuffid = dic.fooddebuffid;
        itemob.GetComponent<item>().foodprobability = dic.foodprobability;
        itemob.GetComponent<item>().Equipmentattribute = dic.Equipmentattribute;
        itemob.GetComponent<item>().耐久 = dic.耐久;
        // A fresh object starts at full durability; bag_restore overwrites 耐久临时 with the saved
        // value afterwards.
        itemob.GetComponent<item>().耐久临时 = dic.耐久;
        itemob.GetComponent<item>().sound = dic.sound;
        itemob.GetComponent<item>().words = dic.words;
        itemob.GetComponent<item>().colour = dic.colour;

        //开始分析ShuxingStr
        str_split(dic.ShuxingStr, itemob);
        return itemob;
    }

    /// <summary>
    /// Puts the food icon of item id on ob's Image component.
    /// </summary>
    public void loadImage(GameObject ob, int id)
    {
        var item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        var dic = item_dic[id];
        ob.GetComponent<Image>().overrideSprite =
            Resources.Load("food/" + dic.Icon, typeof(Sprite)) as Sprite;
    }

    //正常使用
    //医药箱使用该函数来装入新物品
    public int add_item_to_bag_no_restore(int id, int count)
    {
        // Edits only the saved slots and does not rebuild the bag objects, so the change appears
        // after the next bag_restore. Returns 1 in every case.
        Debug.LogError("-------add_item_to_bag1" + id + "=" + count);
        var maxBagNum = BagMaxNum();
        var exist = false;
        // Stacks onto the first slot from 1 to 80 that holds the same id; for example, a saved
        // count of 4 plus a count of 3 gives 7.
        for (var i = 0; i < maxBagNum; i++)
        {
            var i2 = i + 1;
            var itemid = PlayerPrefs.GetInt("bag_item_" + i2 + "_id");
            if (itemid == id)
            {
                exist = true;
                var count2 = PlayerPrefs.GetInt("bag_item_" + i2 + "_count");
                PlayerPrefs.SetInt("bag_item_" + i2 + "_count", count2 + count);
                break;
            }
        }

        // Otherwise the id and count go into the first slot with id 0 among slots 1 to 100. No
        // naijiu key is written, and bag_restore later reads that as full durability. If every
        // slot is taken, nothing is saved.
        if (!exist)
        {
            var item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
            for (var i = 0; i < 100; i++)
            {
                var i2 = i + 1;
                var itemid = PlayerPrefs.GetInt("bag_item_" + i2 + "_id");
                if (itemid == 0)
                {
                    PlayerPrefs.SetInt("bag_item_" + i2 + "_id", id);
                    PlayerPrefs.SetInt("bag_item_" + i2 + "_count", count);
                    break;
                }
            }
        }

        return 1;
    }

    //添加物品
    public int add_item_to_bag(int id, int count)
    {
        // Same slot logic as add_item_to_bag_no_restore, followed by bag_restore to rebuild the
        // objects from the slots; returns 1 in every case.
        Debug.LogError("-------add_item_to_bag1" + id + "=" + count);
        //先检查能否堆叠

        var maxBagNum = BagMaxNum();
        var exist = false;
        // The first slot from 1 to 80 with the same id gains count.
        for (var i = 0; i < maxBagNum; i++)
        {
            var i2 = i + 1;
            var itemid = PlayerPrefs.GetInt("bag_item_" + i2 + "_id");
            if (itemid == id)
            {
                exist = true;
                var count2 = PlayerPrefs.GetInt("bag_item_" + i2 + "_count");
                PlayerPrefs.SetInt("bag_item_" + i2 + "_count", count2 + count);
                break;
            }
        }

        // Otherwise the first free slot from 1 to 100 receives the id and count.
        if (!exist)
        {
            var item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
            for (var i = 0; i < 100; i++)
            {
                var i2 = i + 1;
                var itemid = PlayerPrefs.GetInt("bag_item_" + i2 + "_id");
                if (itemid == 0)
                {
                    PlayerPrefs.SetInt("bag_item_" + i2 + "_id", id);
                    PlayerPrefs.SetInt("bag_item_" + i2 + "_count", count);
                    break;
                }
            }
        }

        // Rebuilding here brings the objects, 背包剩余空间 and the label in line with the slots just
        // written.
        bag_restore();
        return 1;
    }

    private void BagSave()
    {
        var temp = gameObject;
        var count = temp.transform.childCount;
    }

    //添加物品
    public int add_item_to_bag(int id)
    {
        // Adds a single item to the live objects only. PlayerPrefs is not written, so a later
        // bag_restore destroys the object if its id has no saved slot. Returns 1 in every case.
        var item_dic = SaveOb.GetComponent<InitXml>().get_itemdic();
        // Unlike initItemOB, this copy sets no durability, no frame sprite and no ShuxingStr
        // stats.
        var itemob = Instantiate(item);
        var dic = item_dic[id];
        itemob.GetComponent<item>().itemName = dic.Name;
        itemob.GetComponent<item>().Attackcoststr = dic.Attackcost;
        itemob.name = dic.Name;
        itemob.GetComponent<item>().itemDes = dic.Des;
        itemob.GetComponent<item>().itemIcon = dic.Icon;
        itemob.GetComponent<item>().img.overrideSprite =
            Resources.Load("food/" + dic.Icon, typeof(Sprite)) as Sprite;
        itemob.GetComponent<item>().type = dic.Type;
        itemob.GetComponent<item>().ShuxingStr = dic.ShuxingStr;
        itemob.GetComponent<item>().buffStr = dic.buffStr;
        itemob.GetComponent<item>().fooddebuffid = dic.fooddebuffid;
        itemob.GetComponent<item>().foodprobability = dic.foodprobability;
        itemob.GetComponent<item>().Equipmentattribute = dic.Equipmentattribute;
        itemob.GetComponent<item>().itemId = dic.ID;

        var exist = false;
        //1.如果背包有该物品，数量+1，删除原实例化OB 
        //2.如果背包无该物品，直接加入新OB
        for (int i = 背包.transform.childCount, j = 0; j < i; j++)
        {
            var child = 背包.transform.GetChild(j).gameObject;
            // Placeholder slots and the plus button have no item data.
            if (child.name == "箱子空格(Clone)" || child.name == "箱子加号(Clone)")
                continue;
            if (child.GetComponent<item>().itemId == id)
            {
                child.GetComponent<item>().count = child.GetComponent<item>().count + 1;
                child.GetComponent<item>().showDes3();
                exist = true;
                Destroy(itemob);
                break;
            }
        }

        if (!exist)
        {
            itemob.GetComponent<item>().count = 1;
            itemob.transform.SetParent(背包.transform);
            itemob.transform.localScale = new Vector2(1, 1);
            itemob.GetComponent<item>().showDes3();
        }


        return 1;
    }

    /// <summary>
    ///     字符串分割函数
    /// </summary>
    /// <returns>The split.</returns>
    /// <param name="split_str">分割的字符串.</param>
    /// <param name="itemob">物品对象.</param>
    public List<string> str_split(string split_str, GameObject itemob)
    {
        // Splits on "|" only when the first "|" is neither the first nor the last character:
        // "1:10|6:-5" yields "1:10" and "6:-5", while "|1:10" is passed whole to str_split_int.
        // The parts are returned as strings.
        var returnStringList = new List<string>(); //这可是返回的列表，用来记录被分割出来的各个字符
        if ((split_str.IndexOf("|") > 0) & (split_str.IndexOf("|") < split_str.Length - 1))
        {
            //这里假设你的这个被分割的字符串是这么长的
            //这个正则表达式可以理解为分割符～注意！！！！斜杆是表达式必须要加的。然后我加了RegexOptions.IgnoreCase,这个意思是可以忽略大小写
            var sArray = Regex.Split(split_str, @"\|", RegexOptions.IgnoreCase);

            foreach (var part in sArray)
            {
                Debug.Log("被分离到字符为" + part);
                str_split_int(part, itemob);
                returnStringList.Add(part);
            }
        }
        else
        {
            // A string without such a "|" is handled as one part; an empty string reaches
            // int.Parse("") in str_split_int and throws FormatException.
            str_split_int(split_str, itemob);
            returnStringList.Add(split_str);
        }

        return returnStringList;
    }


    /// <summary>
    ///     字符串分割函数
    /// </summary>
    /// <returns>The split.</returns>
    /// <param name="split_str">分割的字符串.</param>
    public List<int> str_split_int(string split_str, GameObject itemob)
    {
        var returnStringList = new List<int>(); //这可是返回的列表，用来记录被分割出来的各个字符
        // A part with an inner ":" becomes a key and a value: "6:-5" parses to [6, -5] and sets
        // the item's 生命 to -5, and with more pieces the last one is the value. A part without a
        // usable ":" is parsed whole, so "7" gives [7] and sets nothing.
        if ((split_str.IndexOf(":") > 0) & (split_str.IndexOf(":") < split_str.Length - 1))
        {
            var itemob_atribute_key = 0;
            var itemob_atribute_value = 0;
            //这里假设你的这个被分割的字符串是这么长的
            //这个正则表达式可以理解为分割符～注意！！！！斜杆是表达式必须要加的。然后我加了RegexOptions.IgnoreCase,这个意思是可以忽略大小写
            var sArray = Regex.Split(split_str, @"\:", RegexOptions.IgnoreCase);
            var count = 0;
            foreach (var part in sArray)
            {
                if (count == 0)
                    itemob_atribute_key = int.Parse(part);
                else
                    itemob_atribute_value = int.Parse(part);
                returnStringList.Add(int.Parse(part));
                count++;
            }

            SetAtribute(itemob_atribute_key, itemob_atribute_value, itemob);
        }
        else
        {
            returnStringList.Add(int.Parse(split_str));
        }

        return returnStringList;
    }

    private void SetAtribute(int itemob_atribute_key, int itemob_atribute_value, GameObject itemob)
    {
        // Assigns rather than adds, and only keys 1 to 7 reach the item, with key 7 going to its
        // 温度 field; other keys are dropped.
        if (itemob_atribute_key == 1)
            itemob.GetComponent<item>().体力 = itemob_atribute_value;
        else if (itemob_atribute_key == 2)
            itemob.GetComponent<item>().精神 = itemob_atribute_value;
        else if (itemob_atribute_key == 3)
            itemob.GetComponent<item>().感染 = itemob_atribute_value;
        else if (itemob_atribute_key == 4)
            itemob.GetComponent<item>().满腹 = itemob_atribute_value;
        else if (itemob_atribute_key == 5)
            itemob.GetComponent<item>().水分 = itemob_atribute_value;
        else if (itemob_atribute_key == 6)
            itemob.GetComponent<item>().生命 = itemob_atribute_value;
        else if (itemob_atribute_key == 7) itemob.GetComponent<item>().温度 = itemob_atribute_value;
    }


    /// <summary>
    ///     字符串分割函数
    /// </summary>
    /// <returns>The split.</returns>
    /// <param name="split_str">分割的字符串.</param>
    /// <param name="itemob">物品对象.</param>
    public List<string> str_split2(string split_str, GameObject itemob)
    {
        // Same "|" splitting as str_split, but each part goes to str_split_int_equip(part,
        // itemob), which adds to this component's stats, not the item's.
        Debug.LogError("str_split2 被执行 ==" + split_str);
        var returnStringList = new List<string>(); //这可是返回的列表，用来记录被分割出来的各个字符
        if ((split_str.IndexOf("|") > 0) & (split_str.IndexOf("|") < split_str.Length - 1))
        {
            //这里假设你的这个被分割的字符串是这么长的
            //这个正则表达式可以理解为分割符～注意！！！！斜杆是表达式必须要加的。然后我加了RegexOptions.IgnoreCase,这个意思是可以忽略大小写
            var sArray = Regex.Split(split_str, @"\|", RegexOptions.IgnoreCase);

            foreach (var part in sArray)
            {
                Debug.Log("装备被分离到字符为" + part);
                str_split_int_equip(part, itemob);
                returnStringList.Add(part);
            }
        }
        else
        {
            str_split_int_equip(split_str, itemob);
            returnStringList.Add(split_str);
        }

        return returnStringList;
    }


    /// <summary>
    ///     字符串分割函数
    /// </summary>
    /// <returns>The split.</returns>
    /// <param name="split_str">分割的字符串.</param>
    public List<int> str_split_int_equip(string split_str, GameObject itemob)
    {
        Debug.LogError("str_split_int_equip 被执行 ==" + split_str);
        // Always returns an empty list, since nothing is added to it. After the key, every further
        // piece is added to the matching stat: "13:5" adds 5 to 近战攻击, and "13:5:5" adds it twice.
        // Key 22 is parsed as a float, so "22:0.5" adds 0.5 to 攻速.
        var returnStringList = new List<int>(); //这可是返回的列表，用来记录被分割出来的各个字符
        if ((split_str.IndexOf(":") > 0) & (split_str.IndexOf(":") < split_str.Length - 1))
        {
            var itemob_atribute_key = 0;
            var itemob_atribute_value = 0;
            //这里假设你的这个被分割的字符串是这么长的
            //这个正则表达式可以理解为分割符～注意！！！！斜杆是表达式必须要加的。然后我加了RegexOptions.IgnoreCase,这个意思是可以忽略大小写
            var sArray = Regex.Split(split_str, @"\:", RegexOptions.IgnoreCase);
            var count = 0;
            foreach (var part in sArray)
            {
                if (count == 0)
                {
                    Debug.LogError("itemob_atribute_key==" + itemob_atribute_key);
                    itemob_atribute_key = int.Parse(part);
                }
                else if (itemob_atribute_key == 22) 
                {
                    // float.Parse follows the current culture, so the decimal separator in the
                    // string has to match that culture.
                    var atribute_value = float.Parse(part);
                    Debug.LogError("atribute_value==" + atribute_value);
                    攻速 += atribute_value;
                } else
                {
                    var atribute_value = int.Parse(part);
                    Debug.LogError("其实吧还是可以进入else选择其他属性的");
                    if (itemob_atribute_key == 1) 体力 += atribute_value;
                    else if (itemob_atribute_key == 2) 精神 += atribute_value;
                    else if (itemob_atribute_key == 3) 感染 += atribute_value;
                    else if (itemob_atribute_key == 4) 满腹 += atribute_value;
                    else if (itemob_atribute_key == 5) 水分 += atribute_value;
                    else if (itemob_atribute_key == 6) 生命 += atribute_value;
                    else if (itemob_atribute_key == 7) 体温 += atribute_value;
                    else if (itemob_atribute_key == 8) 体质 += atribute_value;
                    else if (itemob_atribute_key == 9) 感知 += atribute_value;
                    else if (itemob_atribute_key == 10) 魅力 += atribute_value;
                    else if (itemob_atribute_key == 11) 运气 += atribute_value;
                    else if (itemob_atribute_key == 12) 灵巧 += atribute_value;
                    else if (itemob_atribute_key == 13) 近战攻击 += atribute_value;
                    else if (itemob_atribute_key == 14) 防御 += atribute_value;
                    else if (itemob_atribute_key == 15) 暴击 += atribute_value;
                    else if (itemob_atribute_key == 16) 爆数 += atribute_value;
                    else if (itemob_atribute_key == 17) 闪避 += atribute_value;
                    else if (itemob_atribute_key == 18) 命中 += atribute_value;
                    else if (itemob_atribute_key == 19) 逃脱 += atribute_value;
                    else if (itemob_atribute_key == 20) 射程 += atribute_value;
                    else if (itemob_atribute_key == 21) 移速 += atribute_value;
                    else if (itemob_atribute_key == 22) 攻速 += atribute_value;
                    else if (itemob_atribute_key == 23) 远程攻击 += atribute_value;
                    else if (itemob_atribute_key == 24) 魔法攻击 += atribute_value;
                    itemob_atribute_value = int.Parse(part);
                }
                count++;
            }

            // SetAtributeEquip only logs the key.
            SetAtributeEquip(itemob_atribute_key, itemob_atribute_value, itemob);
        }

        return returnStringList;
    }

    private void SetAtributeEquip(int itemob_atribute_key, int itemob_atribute_value, GameObject itemob)
    {
        Debug.LogError("itemob_atribute_key==" + itemob_atribute_key);
    }

    /// <summary>
    ///     读取时的字符串分割函数
    /// </summary>
    /// <returns>The split.</returns>
    /// <param name="split_str">分割的字符串.</param>
    public List<string> str_split2(string split_str)
    {
        // Zeroes the five base stats first; the other stats keep what 属性刷新 has summed before this
        // call, so this overload adds to them.
        体质 = 0;
        感知 = 0;
        魅力 = 0;
        运气 = 0;
        灵巧 = 0;
        var returnStringList = new List<string>(); //这可是返回的列表，用来记录被分割出来的各个字符
        // Splits like str_split, and every part goes to the itemless str_split_int_equip.
        if ((split_str.IndexOf("|") > 0) & (split_str.IndexOf("|") < split_str.Length - 1))
        {
            //这里假设你的这个被分割的字符串是这么长的
            //这个正则表达式可以理解为分割符～注意！！！！斜杆是表达式必须要加的。然后我加了RegexOptions.IgnoreCase,这个意思是可以忽略大小写
            var sArray = Regex.Split(split_str, @"\|", RegexOptions.IgnoreCase);

            foreach (var part in sArray)
            {
                Debug.Log("装备被分离到字符为" + part);
                str_split_int_equip(part);
                returnStringList.Add(part);
            }
        }
        else
        {
            str_split_int_equip(split_str);
            returnStringList.Add(split_str);
        }

        return returnStringList;
    }


    /// <summary>
    ///     读取时的字符串分割函数
    /// </summary>
    /// <returns>The split.</returns>
    /// <param name="split_str">分割的字符串.</param>
    public List<int> str_split_int_equip(string split_str)
    {
        // Unlike the other parsers, a part without an inner ":" is skipped rather than parsed, so
        // an empty profession string changes nothing. The returned list is always empty. Values
        // add up piece by piece, with key 22 read as a float: "8:3|22:0.2" adds 3 to 体质 and 0.2 to
        // 攻速.
        var returnStringList = new List<int>(); //这可是返回的列表，用来记录被分割出来的各个字符
        if ((split_str.IndexOf(":") > 0) & (split_str.IndexOf(":") < split_str.Length - 1))
        {
            var itemob_atribute_key = 0;
            var itemob_atribute_value = 0;
            //这里假设你的这个被分割的字符串是这么长的
            //这个正则表达式可以理解为分割符～注意！！！！斜杆是表达式必须要加的。然后我加了RegexOptions.IgnoreCase,这个意思是可以忽略大小写
            var sArray = Regex.Split(split_str, @"\:", RegexOptions.IgnoreCase);
            var count = 0;
             foreach (var part in sArray)
            {
                if (count == 0)
                { 
                    itemob_atribute_key = int.Parse(part);
                }
                else if (itemob_atribute_key == 22)
                {
                    var atribute_value = float.Parse(part);
                    Debug.LogError("atribute_value==" + atribute_value);
                    攻速 += atribute_value;
                } else
                {
                    var atribute_value = int.Parse(part);
                    Debug.LogError("其实吧还是可以进入else选择其他属性的");
                    if (itemob_atribute_key == 1) 体力 += atribute_value;
                    else if (itemob_atribute_key == 2) 精神 += atribute_value;
                    else if (itemob_atribute_key == 3) 感染 += atribute_value;
                    else if (itemob_atribute_key == 4) 满腹 += atribute_value;
                    else if (itemob_atribute_key == 5) 水分 += atribute_value;
                    else if (itemob_atribute_key == 6) 生命 += atribute_value;
                    else if (itemob_atribute_key == 7) 体温 += atribute_value;
                    else if (itemob_atribute_key == 8) 体质 += atribute_value;
                    else if (itemob_atribute_key == 9) 感知 += atribute_value;
                    else if (itemob_atribute_key == 10) 魅力 += atribute_value;
                    else if (itemob_atribute_key == 11) 运气 += atribute_value;
                    else if (itemob_atribute_key == 12) 灵巧 += atribute_value;
                    else if (itemob_atribute_key == 13) 近战攻击 += atribute_value;
                    else if (itemob_atribute_key == 14) 防御 += atribute_value;
                    else if (itemob_atribute_key == 15) 暴击 += atribute_value;
                    else if (itemob_atribute_key == 16) 爆数 += atribute_value;
                    else if (itemob_atribute_key == 17) 闪避 += atribute_value;
                    else if (itemob_atribute_key == 18) 命中 += atribute_value;
                    else if (itemob_atribute_key == 19) 逃脱 += atribute_value;
                    else if (itemob_atribute_key == 20) 射程 += atribute_value;
                    else if (itemob_atribute_key == 21) 移速 += atribute_value;
                    else if (itemob_atribute_key == 22) 攻速 += atribute_value;
                    else if (itemob_atribute_key == 23) 远程攻击 += atribute_value;
                    else if (itemob_atribute_key == 24) 魔法攻击 += atribute_value;
                    Debug.LogError("itemob_atribute_value==" + itemob_atribute_value);
                    itemob_atribute_value = int.Parse(part);
                }
                count++;
            }

             
        }

        return returnStringList;
    }

    private void Update()
    {
    }
}
