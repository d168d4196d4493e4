/*
 * Runs a real-time battle between the player and one monster of a stage, driven by fill gauges in
 * Update. Enabling the object runs init_battle. It picks the weapon, then calls show() to load the
 * first monster listed for stage ID from the map and monster tables. The player's current HP lives
 * in PlayerPrefs key 生命, and the monster's lives in tempHp. Each frame two player gauges and one
 * enemy gauge grow: a full player gauge sets stop to 1 and calls attackmonster, and a full enemy
 * gauge calls monsterAttack. When tempHp reaches 0, MonsterDie records the kill, opens the reward
 * UI and rolls the drop lists that the three ListAdd methods fill.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine.UI;

public class zhandou : MonoBehaviour
{
    public GameObject 当前装备UI;
    public GameObject 人物头像UI;
    public GameObject 当前装备;
    public GameObject questOB;

    public GameObject 敌方掉血提示;
    public GameObject kejiUI;//科技的gameobject
    public GameObject kejiBox;//科技的放大
    public GameObject 摄像机;
    public GameObject FightController;//切换子弹表现
    public GameObject EnemyOB;//敌方怪物
    public GameObject SoundOB;//声音返回
    public GameObject 拳头;

    public int 我方攻击力;
    public int 我方攻击力2;
    public int 敌方攻击力;
    public int 逃跑率;//逃跑率
    public GameObject saveOb;
    public GameObject grid;

    public int ID;//小关卡的编号
    //Name，hp，at,distance,speed
    public int 原始距离;//怪物的原始距离
    public string Name;//怪物的名称
    public int Hp;//怪物的hp
    public int tempHp;//怪物的HP
    public int Atk;//怪物的攻击力
    public int atkRange;//攻击距离
    public int Speed;//怪物的速度
    public int DefenceA;
    public int DefenceB;
    public int DefenceC;

    private Dictionary<int, mapxiaodic> mapxiao_dic;//地图总表字典
    /// <summary>
    /// Static, so these lists are shared by every zhandou instance; show() replaces them from the
    /// stage row and monsterAttack reads monsterIDList[0], so show must have run first.
    /// </summary>
    private static List<int> monsterIDList = new List<int>();//地图总表中的怪物组装表
    private static List<int> monsterNumList = new List<int>();//地图总表中的怪物数量组装表
    private static List<int> monsterJilvList = new List<int>();//地图总表中的怪物几率组装表
    private Dictionary<int, monsterdic> monster_dic;//怪物总表的字典

    public Text monsterName;//怪物的名称
    public Text monsterHp;//怪物的HP
    public Text playerHp;//玩家的HP
    public Text Range;//当前距离
    public int monsterAtk;//怪物的攻击
    public int monsterID;//出现的怪物的ID

    public int equip1shecheng;//装备1射程
    public int equip1tili;//装备1消耗体力
    public int equip1jingli;//装备1消耗精力
    public int equip1hp;//装备1消耗HP
    public int equip2shecheng;//装备2射程
    public int equip2tili;//装备2消耗体力
    public int equip2jingli;//装备2消耗精力
    public int equip2hp;//装备2消耗HP

    public Text 装备1名称;
    public Text 装备1射程;
    public Text 装备1体力;
    public Text 敌我攻击1;

    public Text 装备2名称;
    public Text 装备2射程;
    public Text 装备2体力;
    public Text 敌我攻击2;

    public Text 逃跑率txt;//逃跑率的text
    public GameObject 奖励ui;
    public GameObject 战斗ui;
    public GameObject 冒险ui;

    public GameObject 血条我方;
    public GameObject 血条敌方;

    public GameObject 科技1;
    public GameObject 科技2;

    public GameObject 我方掉血位置;
    public GameObject 我方攻速;
    public GameObject 我方攻速2;
    public GameObject 敌方攻速;

    /// <summary>
    /// Pause flag for the gauges. Update advances nothing while it is 1, and attackmonster,
    /// rangeChange and xingdong return at once while it is 0. Each of those that passes the check
    /// sets it back to 0.
    /// </summary>
    public int stop = 0;

    /// <summary>
    /// When true, show() resets atkRange to the monster's base distance and clears the flag, so
    /// later show() calls keep the distance the player moved to. init_battle sets it again for each
    /// new fight.
    /// </summary>
    public bool 初始化距离 = true;

    public GameObject equip1;//装备1
    public GameObject equip2;//装备2
    GameObject 武器;
    GameObject tempob2;

    //掉落组
    public List<int> dropItemIDList = new List<int>();//物品ID的组装表
    public List<int> dropMostNumList = new List<int>();//最大掉落数量的组装表
    public List<int> dropPercentList = new List<int>();//掉落几率的组装表

    int MyAttack = 10;
    /// <summary>
    /// Maximum HP, copied from initItem.生命上限 in init_battle. The current HP is PlayerPrefs 生命, and
    /// every player HP bar divides by this value, so it must not be 0.
    /// </summary>
    int MyHP = 100;

    public float MySpeed = 5;//持有剑攻击速度
    public float DiSpeed = 4;//敌方攻击速度

    /// <summary>
    /// Keyed by buffID, so each buff kind appears at most once; addPlayerBuff replaces an older
    /// entry of the same kind.
    /// </summary>
    Dictionary<int, buffconditiondic> playerBuffList = new Dictionary<int, buffconditiondic>();
    Dictionary<int, buffconditiondic> monsterBuffList = new Dictionary<int, buffconditiondic>();
    public Dictionary<int, kejidic> keji_dic;//科技表
    int 分割类型;
    /// <summary>
    /// Selects which SetAtribute and SetAtributeFloat branch handles parsed key:value pairs; any
    /// other value makes them ignore the pair.
    /// </summary>
    string 装备处理分割类型;
    //增加玩家buff
    public void addPlayerBuff(int buffconditionID)
    {
        // Looks the condition up in the table, where an unknown ID throws KeyNotFoundException.
        // The entry with the same buffID is removed before adding, because Dictionary.Add throws
        // on a duplicate key.
        Dictionary<int, buffconditiondic> buffcondition_dic = saveOb.GetComponent<InitXml>().get_buffcondition_dic();
        Dictionary<int, buffdic> buff_dic = saveOb.GetComponent<InitXml>().get_buff_dic();

        int tempInt = 0;
        foreach (buffconditiondic buff in playerBuffList.Values)
        {
            if (buff.buffID == buffcondition_dic[buffconditionID].buffID)
            {
                tempInt = buff.buffID;
            }
        }
        playerBuffList.Remove(tempInt);
        playerBuffList.Add(buffcondition_dic[buffconditionID].buffID, buffcondition_dic[buffconditionID]);
    }
    // 玩家攻击
    public void playeruseBuff(int buffconditionID)
    {

    }
    #region 初始化系统
    /// <summary>
    /// On first activation Unity calls OnEnable before Start, so init_battle runs twice then; each
    /// later re-enable runs it once.
    /// </summary>
    void Start()
    {
        init_battle();
    }
    void OnEnable()
    {
        init_battle();
    }

    void OnDisable()
    {
        // Restores the portrait that init_battle hides.
        人物头像UI.SetActive(true);
    }

    void kejiimage()
    {//显示科技图片，获得科技ID后显示，然后设置科技
        // Reads the melee and ranged tech IDs. An unset PlayerPrefs key returns 0, which is stored
        // back as 1 so attackmonster later reads a set value. Each ID must exist in keji_dic or
        // the lookup throws.
        keji_dic = saveOb.GetComponent<InitXml>().get_keji_dic();
        int jinzhanID = PlayerPrefs.GetInt("科技近战");
        int yuanzhanID = PlayerPrefs.GetInt("科技远战");
        if (jinzhanID == 0)
        {
            PlayerPrefs.SetInt("科技近战", 1);
            jinzhanID = 1;
        }
        if (yuanzhanID == 0)
        {
            PlayerPrefs.SetInt("科技远战", 1);
            yuanzhanID = 1;
        }

        kejidic jinzhanKeji = keji_dic[jinzhanID];
        // The sprite is loaded from Resources under food/ plus the entry's picture name; a missing
        // asset gives a null override.
        科技1.GetComponent<Image>().overrideSprite = Resources.Load("food/" + jinzhanKeji.picture, typeof(Sprite)) as Sprite;

        kejidic yuanzhanKeji = keji_dic[yuanzhanID];
        科技2.GetComponent<Image>().overrideSprite = Resources.Load("food/" + yuanzhanKeji.picture, typeof(Sprite)) as Sprite;
    }

    void init_battle()
    {
        人物头像UI.SetActive(false);
        PlayerPrefs.SetInt("已战斗", 1);
        EnemyOB.SetActive(true);
        EnemyOB.name = "enemy";
        // Clearing this flag stops Update from sinking the enemy model that MonsterDie set moving
        // in the previous fight.
        PlayerPrefs.DeleteKey("怪物下沉");
        kejiimage();
        // Removes a damage text still in the scene from the previous fight, found by its object
        // name.
        GameObject 旧掉血文字 = GameObject.Find("战斗掉血文字");
        if (旧掉血文字 != null)
        {
            DestroyImmediate(旧掉血文字);
        }
        kejiUI.SetActive(false);
        摄像机.GetComponent<CameraControl>().fight();

        FightController.GetComponent<FightController>().ChangeEnemy(0);
        int equipID = PlayerPrefs.GetInt(PlayerPrefsGet.选中装备1);
        // MyHP is the maximum HP. The fist object for item 6006 is created on each init and serves
        // as the fallback weapon.
        MyHP = grid.GetComponent<initItem>().生命上限;
        拳头 = grid.GetComponent<initItem>().create_new_ob(6006);
        equipID = PlayerPrefs.GetInt(PlayerPrefsGet.选中装备1);
        // Item ID 0 (nothing chosen) and 6006 both mean the fist, given a count of 999.
        if (equipID == 6006 || equipID == 0)
        {
            武器 = 拳头;
            武器.GetComponent<item>().count = 999;
        }
        else
        {
            // equip looks the item up and creates its object; any exception there, such as an
            // unknown ID, leaves the fist equipped with count 99999.
            try
            {
                equip(equipID);
            }
            catch
            {
                武器 = 拳头;
                武器.GetComponent<item>().count = 99999;
            }
        }
        GameObject.Find("Sound").GetComponent<SoundManager>().音乐修改(3);
        血条敌方.transform.localScale = new Vector3(1f, 1, 1);
        // Integer math runs before the float division, so the ratio is truncated to hundredths: 生命
        // 33 of MyHP 90 gives 3300/90 = 36, scale 0.36.
        float bilv2 = (100 * PlayerPrefs.GetInt("生命") / MyHP) / 100f;
        血条我方.transform.localScale = new Vector3(bilv2, 1, 1);
        // Stores the key name PlayerPrefsGet.选中装备1 itself, not the equipped ID.
        PlayerPrefs.SetString(PlayerPrefsGet.预选更换装备, PlayerPrefsGet.选中装备1);
        // A 0 here means no weapon was ever chosen; it is stored as 6006 and equipped again so
        // later reads see the fist.
        if (PlayerPrefs.GetInt(PlayerPrefsGet.选中装备1) == 0)
        {
            PlayerPrefs.SetInt(PlayerPrefsGet.选中装备1, 6006);
            equip(6006);
        }
        初始化距离 = true;
        // show() comes last because it needs 初始化距离 true to place the monster at its base distance.
        show();
    }
    #endregion
    #region 动作
    //被miss后
    public void attackMiss()
    {
        // Ends the pause like xingdong but without its stop check, then redraws both HP bars and
        // restarts any player gauge that is full. Hp must be nonzero for the enemy bar's integer
        // division.
        stop = 0;
        float bilv = (100 * PlayerPrefs.GetInt("生命") / MyHP) / 100f;
        血条我方.transform.localScale = new Vector3(bilv, 1, 1);
        float bilv2 = (100 * tempHp / Hp) / 100f;
        血条敌方.transform.localScale = new Vector3(bilv2, 1, 1);
        if (我方攻速.transform.localScale.x >= 1)
        {
            我方攻速.transform.localScale = new Vector3(0.01f, 1, 1);
        }
        if (我方攻速2.transform.localScale.x >= 1)
        {
            我方攻速2.transform.localScale = new Vector3(0.01f, 1, 1);
        }
    }
    public void show()
    {
        int tempint = 0;
        tempint = grid.GetComponent<initItem>().近战攻击;
        if (tempint < grid.GetComponent<initItem>().远程攻击)
        {
            tempint = grid.GetComponent<initItem>().远程攻击;
        }
        if (tempint < grid.GetComponent<initItem>().魔法攻击)
        {
            tempint = grid.GetComponent<initItem>().魔法攻击;
        }
        // MyAttack becomes the largest of melee, ranged and magic attack.
        MyAttack = MyDamage("");
        mapxiao_dic = saveOb.GetComponent<InitXml>().get_mapxiao_dic();
        // ID selects the stage row; a missing ID throws KeyNotFoundException.
        mapxiaodic mapxiao_dic2 = mapxiao_dic[ID];

        monsterIDList = fenge.str_to_int(mapxiao_dic2.monsterid);//地图的小关卡中的怪物id，
        monsterNumList = fenge.str_to_int(mapxiao_dic2.monsterNum);//地图的小关卡中的怪物数量，
        monsterJilvList = fenge.str_to_int(mapxiao_dic2.jilv);//地图的小关卡中的怪物几率，
        // Only the first monster ID of the stage list is fought.
        monsterID = monsterIDList[0];//取第一个怪物id
        int temp2 = UnityEngine.Random.Range(1, 20);

        monster_dic = saveOb.GetComponent<InitXml>().get_monster_dic();
        monsterdic monster_dic2 = monster_dic[monsterID];
        PlayerPrefs.SetInt("FightController", monster_dic2.model);
        // The enemy gauge in Update grows at this speed times 0.1 per second.
        DiSpeed = monster_dic2.speed;
        monsterName.text = monster_dic2.Name;
        tempHp = monster_dic2.hp;
        Hp = monster_dic2.hp;
        monsterHp.text = tempHp + "/" + Hp;
        playerHp.text = PlayerPrefs.GetInt("生命") + "/" + grid.GetComponent<initItem>().生命上限;
        // Atk is the table attack plus 20 and is what monsterAttack starts from; monsterAtk keeps
        // the raw table value for the slot-2 label. Table atk 30 gives Atk 50.
        Atk = monster_dic2.atk + 20;
        monsterAtk = monster_dic2.atk;
        if (初始化距离)
        {
            atkRange = monster_dic2.distance;
            初始化距离 = false;
        }
        Range.text = "距离" + atkRange;
        // 原始距离 is refreshed on every call while atkRange is only reset on the first call of a
        // fight, so taopaolv compares the moved distance with the base one.
        原始距离 = monster_dic2.distance;
        逃跑率txt.text = taopaolv() + "%";
        PlayerPrefs.SetString(PlayerPrefsGet.预选更换装备, PlayerPrefsGet.选中装备1);
    }

    //改变距离
    public void rangeChange(int num)
    {
        // Ignored unless the gauges are paused (stop is 1).
        if (stop == 0)
        {
            return;
        }
        // A num of 1 moves closer and 2 moves away, kept within 0 to 10; any other num only
        // refreshes the texts. At 0, a 1 leaves the distance at 0.
        if (num == 1)
        {
            if (atkRange > 0)
            {
                atkRange = atkRange - 1;
            }
        }
        else if (num == 2)
        {
            if (atkRange < 10)
            {
                atkRange = atkRange + 1;
            }
        }
        Range.text = "距离" + atkRange + "";
        逃跑率txt.text = taopaolv() + "%";
        // xingdong resumes the gauges and restarts gauge 1, so moving uses up that turn.
        xingdong();
    }

    public void 选择更换武器1()
    {
    }
    public void 选择更换武器2()
    {
    }
    public void equip(int equipID)
    {
        //根据装备ID获取持有数量
        itemdic itemob_dic = saveOb.GetComponent<InitXml>().get_itemdic_byID(equipID);
        // The held count is looked up by the item's name, not by its ID.
        int heldNum = grid.GetComponent<initItem>().getItemNum(itemob_dic.Name);
        if (heldNum > 0)
        {//还有的话，先使用
            // The new weapon object's count mirrors the inventory amount.
            武器 = grid.GetComponent<initItem>().create_new_ob(equipID);
            武器.GetComponent<item>().count = heldNum;
        }
        else if (heldNum <= 0)
        {
            // With none held, a language-dependent hint is stored in tishiwenzi, the selection is
            // reset to the fist 6006, and the equipment panel is redrawn.
            if (fenge.checklan() == "en")
            {
                PlayerPrefs.SetString("tishiwenzi", "Ammunition shortage");
            }
            else
            {
                PlayerPrefs.SetString("tishiwenzi", "弹药不足，自动更换武器");
            }
            PlayerPrefs.SetInt(PlayerPrefsGet.选中装备1, 6006);
            当前装备.GetComponent<zhuangbeigenghuan>().equipedShow();
            武器 = 拳头;
            武器.GetComponent<item>().count = 99999;
        }
    }
    public List<string> str_split(string split_str)
    {
        Debug.Log("进入分割区" + split_str);
        List<string> result = new List<string> { };
        // Splits only when the first | is neither the first nor the last character: 1:5|20:3 gives
        // two pieces, while |1:5 or 1:5| is kept whole. Every piece also goes through
        // str_split_int, which applies its pairs via SetAtribute.
        if (split_str.IndexOf("|") > 0 && split_str.IndexOf("|") < split_str.Length - 1)
        {
            string[] temp_str = Regex.Split(split_str, @"\|", RegexOptions.IgnoreCase);
            foreach (string s in temp_str)
            {
                Debug.Log("被分离到字符为" + s);
                str_split_int(s);
                result.Add(s);
            }
        }
        else
        {
            str_split_int(split_str);
            result.Add(split_str);
        }
        return result;
    }
    public List<int> str_split_int(string split_str)
    {
        List<int> result = new List<int> { };
        // Needs a colon that is neither first nor last. The first part is the key, and every later
        // part is applied as a value with that same key, so 20:3:4 calls SetAtribute(20,3) then
        // SetAtribute(20,4). int.Parse throws FormatException on non-numeric parts.
        if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length - 1)
        {
            int itemob_atribute_key = 0;
            int itemob_atribute_value = 0;
            float itemob_atribute_float = 0f;
            string[] temp_str = Regex.Split(split_str, @"\:", RegexOptions.IgnoreCase);
            int index = 0;
            foreach (string s in temp_str)
            {
                if (index == 0)
                {
                    itemob_atribute_key = int.Parse(s);
                    Debug.LogError("itemob_atribute_key ==" + itemob_atribute_key);
                }
                else if (itemob_atribute_key == 22)
                {
                    // Values for key 22 are parsed as float and sent to SetAtributeFloat; all
                    // other keys go through int.Parse.
                    itemob_atribute_float = float.Parse(s);
                    SetAtributeFloat(itemob_atribute_key, itemob_atribute_float);
                }
                else
                {
                    itemob_atribute_value = int.Parse(s);
                    SetAtribute(itemob_atribute_key, itemob_atribute_value);
                }
                Debug.Log("被分离到int字符为" + s);
                index++;
            }
        }
        // The returned list is always empty; the work is done through SetAtribute.
        return result;
    }
    //根据分割类型设置装备属性
    void SetAtribute(int itemob_atribute_key, int itemob_atribute_value)
    {
        if (装备处理分割类型 == "属性消耗1")
        {
            // In the cost modes all three costs are zeroed before the key is applied, so only the
            // latest cost survives: (1,5) then (2,3) leaves stamina 0 and energy 3. Key 1 is
            // stamina, 2 energy and 6 HP.
            equip1tili = 0;
            equip1jingli = 0;
            equip1hp = 0;
            if (itemob_atribute_key == 1)
            {
                equip1tili = itemob_atribute_value;
                Debug.LogError("消耗体力设置为" + equip1tili);
                装备1体力.text = "体力 " + itemob_atribute_value;
            }
            if (itemob_atribute_key == 2)
            {
                equip1jingli = itemob_atribute_value;
                装备1体力.text = "精力 " + itemob_atribute_value;
            }
            if (itemob_atribute_key == 6)
            {
                equip1hp = itemob_atribute_value;
                装备1体力.text = "气血 " + itemob_atribute_value;
            }
        }
        else if (装备处理分割类型 == "属性消耗2")
        {
            // Same zeroing rule and keys as slot 1.
            equip2tili = 0;
            equip2jingli = 0;
            equip2hp = 0;
            if (itemob_atribute_key == 1)
            {
                equip2tili = itemob_atribute_value;
                装备2体力.text = "体力 " + itemob_atribute_value;
            }
            if (itemob_atribute_key == 2)
            {
                equip2jingli = itemob_atribute_value;
                装备2体力.text = "精力 " + itemob_atribute_value;
            }
            if (itemob_atribute_key == 6)
            {
                equip2hp = itemob_atribute_value;
                装备2体力.text = "气血 " + itemob_atribute_value;
            }
        }
        else if (装备处理分割类型 == "装备属性增加1")
        {
            // In the bonus modes key 20 sets the range, and keys 13, 23 and 24 all set the attack
            // value, with later keys overwriting earlier ones.
            if (itemob_atribute_key == 20)
            {
                equip1shecheng = itemob_atribute_value;
                装备1射程.text = "射程" + itemob_atribute_value;
            }
            if (itemob_atribute_key == 13 || itemob_atribute_key == 23 || itemob_atribute_key == 24)
            {
                Debug.LogError("我方攻击力  itemob_atribute_value ==" + itemob_atribute_value);
                我方攻击力 = itemob_atribute_value;
                // Slot 1's label shows MyDamage, the best of the three attack stats, against Atk,
                // rather than the parsed value.
                敌我攻击1.text = MyDamage("") + "Vs" + Atk;
            }
        }
        else if (装备处理分割类型 == "装备属性增加2")
        {
            if (itemob_atribute_key == 20)
            {
                equip2shecheng = itemob_atribute_value;
                装备2射程.text = "射程~ " + itemob_atribute_value;
            }
            if (itemob_atribute_key == 13 || itemob_atribute_key == 23 || itemob_atribute_key == 24)
            {
                我方攻击力2 = itemob_atribute_value;
                // Slot 2's label shows the parsed value against the raw monster attack.
                敌我攻击2.text = 我方攻击力2 + "VS" + monsterAtk;
            }
        }
    }
    void SetAtributeFloat(int itemob_atribute_key, float itemob_atribute_value)
    {
        if (装备处理分割类型 == "装备属性增加1")
        {
            if (itemob_atribute_key == 20)
            {
                // The field keeps the value truncated toward zero while the label shows the float:
                // 3.7 stores 3 and displays 3.7.
                equip1shecheng = (int)itemob_atribute_value;
                装备1射程.text = "射程" + itemob_atribute_value;
            }
        }
        else if (装备处理分割类型 == "装备属性增加2")
        {
            if (itemob_atribute_key == 20)
            {
                equip2shecheng = (int)itemob_atribute_value;
                装备2射程.text = "射程" + itemob_atribute_value;
            }
        }
    }
    public int str_split_int2(string split_str)
    {
        // Returns the last value part, or 1 when the string has no inner colon. SetAtribute runs
        // once after the loop with the last key and value, so 1:5 returns 5 and applies (1,5).
        int result = 1;
        if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length - 1)
        {
            int itemob_atribute_key = 0;
            int itemob_atribute_value = 0;
            string[] temp_str = Regex.Split(split_str, @"\:", RegexOptions.IgnoreCase);
            int index = 0;
            foreach (string s in temp_str)
            {
                if (index == 0)
                {
                    itemob_atribute_key = int.Parse(s);
                }
                else
                {
                    itemob_atribute_value = int.Parse(s);
                    result = itemob_atribute_value;
                }
                index++;
            }
            SetAtribute(itemob_atribute_key, itemob_atribute_value);
        }
        return result;
    }

    public int MyDamage(string target)
    {
        // The target argument is not read. The result is the largest of melee, ranged and magic
        // attack, so 12, 8 and 15 give 15.
        int i = 1;
        i = grid.GetComponent<initItem>().近战攻击;
        if (i < grid.GetComponent<initItem>().远程攻击)
        {
            i = grid.GetComponent<initItem>().远程攻击;
        }
        if (i < grid.GetComponent<initItem>().魔法攻击)
        {

            i = grid.GetComponent<initItem>().魔法攻击;
        }
        return i;
    }
    //玩家buff对怪物的伤害
    public int MonsterDamage()
    {
        // Walks the player buffs in the order the dictionary yields them. Buff 1 adds par to a
        // running total and takes that total off tempHp at once; 3 raises MyHP by par; 4 lowers
        // the total by par down to 0; 11 clears it. Buff 1 par 10 seen before buff 4 par 3 takes
        // 10 HP and returns 7.
        int tempbufferatk = 0;
        foreach (buffconditiondic buff in playerBuffList.Values)
        {
            if (buff.buffID == 1)
            {
                tempbufferatk += buff.par;
                tempHp = tempHp - tempbufferatk;
            }
            if (buff.buffID == 3)
            {
                MyHP = MyHP + buff.par;
            }
            if (buff.buffID == 4)
            {
                tempbufferatk = tempbufferatk - buff.par;
                if (tempbufferatk <= 0)
                {
                    tempbufferatk = 0;
                }
            }
            if (buff.buffID == 11)
            {
                tempbufferatk = 0;
            }
        }
        return tempbufferatk;
    }
    //对象为敌人
    public void attackmonster(string target)
    {
        keji_dic = saveOb.GetComponent<InitXml>().get_keji_dic();

        // Runs only while paused; Update sets stop to 1 just before calling this.
        if (stop == 0)
        {
            return;
        }
        // The sound follows the first attack type above 0, checked in the order melee, ranged,
        // magic; none above 0 plays nothing.
        if (grid.GetComponent<initItem>().近战攻击 > 0)
        {
            //攻击前加上攻击类型
            SoundOB.GetComponent<SoundManager>().weapon(1);
        }
        else if (grid.GetComponent<initItem>().远程攻击 > 0)
        {
            SoundOB.GetComponent<SoundManager>().weapon(2);
        }
        else if (grid.GetComponent<initItem>().魔法攻击 > 0)
        {
            SoundOB.GetComponent<SoundManager>().weapon(3);
        }
        // Target 1 refreshes the GameManager durability text when the item it shows is the current
        // weapon. An exception there, such as from a destroyed weapon object, swaps in the fist
        // and retries.
        if (target == "1")
        {
            GameObject gameManager = GameObject.Find("GameManager");
            try
            {
                if (gameManager.GetComponent<GameManager>().物品名.text == this.武器.GetComponent<item>().itemName)
                {
                    gameManager.GetComponent<GameManager>().耐久条.text = "" + this.武器.GetComponent<item>().耐久 + "/" + this.武器.GetComponent<item>().耐久临时;
                }
            }
            catch
            {
                this.武器 = 拳头;
                Debug.LogError("tempob.GetComponent<item>().itemName==" + this.武器.GetComponent<item>().itemName);
                if (gameManager.GetComponent<GameManager>().物品名.text == this.武器.GetComponent<item>().itemName)
                {
                    gameManager.GetComponent<GameManager>().耐久条.text = "" + this.武器.GetComponent<item>().耐久 + "/" + this.武器.GetComponent<item>().耐久临时;
                }
            }
        }
        // Setting stop to 0 here lets Update move the gauges again from the next frame.
        stop = 0;
        MyAttack = grid.GetComponent<initItem>().近战攻击;
        // Random.Range with ints excludes the upper bound, so the roll is 0 to 98. 暴击 30 crits on
        // 30 of 99 rolls, and 爆数 150 turns 40 into 60.
        if (UnityEngine.Random.Range(0, 99) < grid.GetComponent<initItem>().暴击)
        {
            MyAttack = (MyAttack * grid.GetComponent<initItem>().爆数) / 100;
        }
        kejidic temp_keji_dic;
        // 当前技能状态 is 1 when gauge 1 fired and 2 when gauge 2 did. A 1 uses the melee tech and
        // anything else the ranged one; a stored ID missing from keji_dic throws.
        if (PlayerPrefs.GetInt("当前技能状态") == 1)
        {
            temp_keji_dic = keji_dic[PlayerPrefs.GetInt("科技近战")];
        }
        else
        {
            temp_keji_dic = keji_dic[PlayerPrefs.GetInt("科技远战")];
        }
        int zidanbuzu = 0;//子弹补足
        // A tech with zidan above 0 uses one unit of that item per hit. With none held, the ranged
        // tech is reset to 1, the hint is stored, and this hit deals 0.
        if (temp_keji_dic.zidan > 0)
        {
            Dictionary<int, itemdic> itemob_dic = saveOb.GetComponent<InitXml>().get_itemdic();
            itemdic zidanItem = itemob_dic[temp_keji_dic.zidan];
            int zidanNum = grid.GetComponent<initItem>().getItemNum(zidanItem.Name);
            //消耗弥补子弹
            if (zidanNum > 0)
            {
                grid.GetComponent<initItem>().costItem(zidanItem.Name, 1);
            }
            else
            {
                if (fenge.checklan() == "en")
                {
                    PlayerPrefs.SetString("tishiwenzi", "Ammunition shortage");
                }
                else
                {
                    PlayerPrefs.SetString("tishiwenzi", "弹药不足，自动更换武器");
                }
                PlayerPrefs.SetInt("科技远战", 1);
                当前装备.GetComponent<zhuangbeigenghuan>().equipedShow();
                zidanbuzu = 1;
            }
        }
        // Damage comes from the tech entry, not from MyAttack: attributeNum 15 deals 35.
        int tempshanghai = temp_keji_dic.attributeNum + 20;
        if (zidanbuzu == 1)
        {
            tempshanghai = 0;
        }

        GameObject.Find("FightController").GetComponent<FightController>().EnemyHit();
        tempHp = tempHp - tempshanghai;
        //敌方掉血ui生成
        GameObject 掉血提示 = Instantiate(敌方掉血提示);
        掉血提示.transform.Find("战斗掉血文字").GetComponent<Text>().text = "" + tempshanghai + "";
        // The damage text is parented to this object and kept at scale 1.
        掉血提示.transform.SetParent(transform);
        掉血提示.transform.localScale = new Vector2(1, 1);
        monsterHp.text = tempHp + "/" + Hp;
        if (MyHP <= 0)
        {
            Mydie();
            return;
        }
        // On a kill the enemy model's Die runs before MonsterDie, and the bars below are still
        // redrawn.
        if (tempHp <= 0)
        {
            EnemyOB.GetComponent<EnemyActionScript>().Die();
            MonsterDie();
        }
        float bilv = (100 * PlayerPrefs.GetInt("生命") / MyHP) / 100f;
        血条我方.transform.localScale = new Vector3(bilv, 1, 1);
        float bilv2 = (100 * tempHp / Hp) / 100f;
        血条敌方.transform.localScale = new Vector3(bilv2, 1, 1);
        // Only a full gauge is reset, so the gauge that did not fire keeps its progress.
        if (我方攻速.transform.localScale.x >= 1)
        {
            我方攻速.transform.localScale = new Vector3(0.01f, 1, 1);
        }
        if (我方攻速2.transform.localScale.x >= 1)
        {
            我方攻速2.transform.localScale = new Vector3(0.01f, 1, 1);
        }
        //子弹消耗
        try
        {
            // Wear is charged by the weapon's item name. An emptied stack, or any exception such
            // as a missing weapon object, switches to item 6006.
            grid.GetComponent<initItem>().costItemNaijiu(武器.GetComponent<item>().itemName, 1);
            if (武器.GetComponent<item>().count <= 0)
            {
                equip(6006);
            }
        }
        catch
        {
            equip(6006);
        }
    }
    //继续行动
    public void xingdong()
    {
        // Ends the pause; unlike attackMiss, only gauge 1 is reset, so gauge 2 keeps its fill.
        if (stop == 0)
        {
            return;
        }
        stop = 0;
        float bilv = (100 * PlayerPrefs.GetInt("生命") / MyHP) / 100f;
        Debug.LogError("withbilv == " + bilv);
        血条我方.transform.localScale = new Vector3(bilv, 1, 1);
        float bilv2 = (100 * tempHp / Hp) / 100f;
        血条敌方.transform.localScale = new Vector3(bilv2, 1, 1);
        我方攻速.transform.localScale = new Vector3(0.01f, 1, 1);
    }
    //子弹消耗
    void attackCost()
    {

    }
    /// <summary>
    /// Monster attack, triggered when the enemy gauge fills. Dodge ends it with no damage.
    /// Otherwise Atk is cut by 防御 percent, set to at least 1, and raised by 20. There is a 10%
    /// chance it is halved after the hint is built, so the hint shows the full value. This works on
    /// a copy of Atk, so every attack starts again from the monster's own attack.
    /// </summary>
    public void monsterAttack()
    {
        int Atk = this.Atk;
        GameObject.Find("Sound").GetComponent<SoundManager>().OnClick(GameObject.Find("Sound").GetComponent<SoundManager>().僵尸攻击);
        EnemyOB.GetComponent<EnemyActionScript>().Action1();
        string tishi = "";
        // Reads the static list filled by show(), so show must have run; an empty list throws.
        monsterID = monsterIDList[0];//取第一个怪物id
        monster_dic = saveOb.GetComponent<InitXml>().get_monster_dic();
        monsterdic monster_dic2 = monster_dic[monsterID];
        string tempname = monster_dic2.Name;

        int tempbufferatk = 0;
        // Same buff pass as MonsterDamage: on every monster attack, buff 1 lowers tempHp and buff
        // 3 raises MyHP.
        foreach (buffconditiondic buff in playerBuffList.Values)
        {
            if (buff.buffID == 1)
            {
                tempbufferatk += buff.par;
                tempHp = tempHp - tempbufferatk;
            }
            else if (buff.buffID == 3)
            {
                MyHP = MyHP + buff.par;
            }
            else if (buff.buffID == 4)
            {
                tempbufferatk = tempbufferatk - buff.par;
                if (tempbufferatk <= 0)
                {
                    tempbufferatk = 0;
                }
            }
            else if (buff.buffID == 11)
            {
                tempbufferatk = 0;
            }
        }
        //判断闪避状态
        int MyShanbi = grid.GetComponent<initItem>().闪避;
        if (MyShanbi > UnityEngine.Random.Range(0, 99))
        {
            tishi = GetComponent<zhandoutishi>().玩家闪避(tempname);
            return;
        }
        else
        {
            int MyDefence = grid.GetComponent<initItem>().防御;
            // Integer percent cut: Atk 50 with 防御 30 gives 35, then 55 after the +20 below. 防御 of
            // 100 or more gives 0 or less, which is lifted to 1.
            Atk = (Atk * (100 - MyDefence)) / 100;
        }
        if (Atk < 1)
        {
            Atk = 1;//保证怪物的最低伤害为伤害
        }
        Atk = Atk + 20;
        // 10 > roll hits on 10 of 99 rolls, and the halving is integer, so 55 becomes 27.
        if (10 > UnityEngine.Random.Range(0, 99))
        {
            tishi += GetComponent<zhandoutishi>().monsterAttack(tempname, Atk);
            Atk = Atk / 2;
        }
        else
        {
            tishi += GetComponent<zhandoutishi>().monsterAttack(tempname, Atk);
        }
        // The player's current HP is written straight into PlayerPrefs, so it persists after the
        // fight.
        PlayerPrefs.SetInt("生命", PlayerPrefs.GetInt("生命") - Atk);

        monsterHp.text = tempHp + "/" + Hp;
        playerHp.text = PlayerPrefs.GetInt("生命") + "/" + MyHP;
        // The damage text shows the value actually taken, after any halving.
        我方掉血文字显示(Atk);
        // Player death is checked before the monster's, so when both are at 0 only Mydie runs.
        if (PlayerPrefs.GetInt("生命") <= 0)
        {
            Mydie();
            return;
        }
        if (tempHp <= 0)
        {
            // Here MonsterDie runs without the enemy model's Die call that attackmonster makes.
            MonsterDie();
        }
        float bilv = (100 * PlayerPrefs.GetInt("生命") / MyHP) / 100f;
        Debug.LogError("withbilv == " + bilv);
        血条我方.transform.localScale = new Vector3(bilv, 1, 1);
        float bilv2 = (100 * tempHp / Hp) / 100f;
        血条敌方.transform.localScale = new Vector3(bilv2, 1, 1);
    }
    //我方掉血文字显示
    public void 我方掉血文字显示(int Atk)
    {
        // Reuses the enemy damage-text prefab, centred on 我方掉血位置.
        GameObject 掉血提示 = Instantiate(敌方掉血提示);

        掉血提示.transform.Find("战斗掉血文字").GetComponent<Text>().text = "" + Atk + "";
        掉血提示.transform.SetParent(我方掉血位置.transform);
        掉血提示.transform.localScale = new Vector2(1, 1);
        掉血提示.transform.localPosition = new Vector2(0, 0);
    }
    public void Mydie()
    {
        Debug.LogError("我方死亡");
    }
    public int taopaolv()
    {
        // Base 30% plus 5 per step of distance beyond the base; both branches use the same
        // formula, so closing in lowers it. With base 4, distance 7 gives 45 and distance 2 gives
        // 20. The value is not clamped, so distance 0 against base 10 gives -20.
        逃跑率 = 30;
        if (原始距离 < atkRange)
        {
            Debug.LogError("atkRange" + atkRange + "原始距离" + 原始距离);
            逃跑率 = 逃跑率 + (atkRange - 原始距离) * 5;
        }
        else
        {
            逃跑率 = 逃跑率 + (atkRange - 原始距离) * 5;
        }
        return 逃跑率;
    }

    public void 逃跑()
    {
        // Escaping swaps the battle panel for the adventure panel.
        战斗ui.SetActive(false);
        冒险ui.SetActive(true);
        Debug.LogError("返回");
    }
    public void MonsterDie()
    {
        Debug.LogError("敌方死亡");
        GameObject.Find("Sound").GetComponent<SoundManager>().OnClick(GameObject.Find("Sound").GetComponent<SoundManager>().僵尸死亡);
        int guanqiaID = 0;
        // The stage being fought comes from temp_current_guanqia and is marked cleared under
        // current_guanqia/ plus that ID, and the kill counter goes up by 1.
        guanqiaID = PlayerPrefs.GetInt("temp_current_guanqia");

        PlayerPrefs.SetInt("current_guanqia/" + guanqiaID, 1);
        PlayerPrefs.SetInt("消灭怪物数量", PlayerPrefs.GetInt("消灭怪物数量") + 1);
        奖励ui.SetActive(true);
        奖励ui.GetComponent<zhandoudrop>().monsterID = monsterID;
        奖励ui.GetComponent<zhandoudrop>().show();
        战斗ui.SetActive(false);

        // This flag makes Update push the enemy 10 units along z every frame, a step not scaled by
        // frame time; init_battle clears it.
        PlayerPrefs.SetInt("怪物下沉", 1);
        // Drops are rolled after the reward UI has already been shown with the monster ID.
        dropAward();
    }

    public void dropAward()
    {
        Debug.LogError("dropAward()+dropMostNumList.Count" + dropMostNumList.Count);
        // The three drop lists are matched by index, and dropPercentList and dropMostNumList must
        // be at least as long as dropItemIDList. The roll is 0 to 99 and the test uses <, so an
        // entry of N% drops N times in 100. The count is 1 to the maximum, inclusive.
        for (int i = 0; i < dropItemIDList.Count; i++)
        {
            int roll = UnityEngine.Random.Range(0, 100);
            if (roll < dropPercentList[i])
            {
                // A maximum of 3 gives Random.Range(1, 4), so 1, 2 or 3 items.
                int tempdropnum = UnityEngine.Random.Range(1, dropMostNumList[i] + 1);

                AddItem(dropItemIDList[i], tempdropnum);
            }
        }
    }

    public void AddItem(int id, int num)
    {
        // Only logs the count; the id is not used.
        Debug.LogError("id add ++++ " + num);
    }


    public void dropItemIDListAdd(string dropid)
    {
        // Each list is cleared and rebuilt from a |-separated string: 101|102 gives [101, 102]. An
        // empty piece, as from a trailing |, makes int.Parse throw and leaves the list partly
        // filled.
        dropItemIDList.Clear();
        string[] words = dropid.Split('|');
        foreach (string s in words)
        {
            dropItemIDList.Add(int.Parse(s.ToString()));
        }
    }
    public void dropMostNumListAdd(string dropnum)
    {
        dropMostNumList.Clear();
        string[] words = dropnum.Split('|');
        foreach (string s in words)
        {
            dropMostNumList.Add(int.Parse(s.ToString()));
        }
    }
    public void dropPercentListAdd(string dropper)
    {
        dropPercentList.Clear();
        string[] words = dropper.Split('|');
        foreach (string s in words)
        {
            dropPercentList.Add(int.Parse(s.ToString()));
        }
    }

    #endregion
    #region 不弹自动攻击、攻速的表现
    void Update()
    {
        // While 怪物下沉 is 1 the enemy keeps sinking, even while the gauges are paused.
        if (PlayerPrefs.GetInt("怪物下沉") == 1)
        {
            EnemyOB.transform.localPosition = new Vector3(EnemyOB.transform.localPosition.x,
                EnemyOB.transform.localPosition.y,
                 EnemyOB.transform.localPosition.z - 10f);
        }
        // stop 1 freezes all three gauges until an action sets it back to 0.
        if (stop == 1)
        {
            return;
        }
        float gaugeSpeed1;//获得我方攻速的表现时间
        // Gauge 1 grows 0.30 per second, so from 0.01 it fills in about 3.3 s and fires with
        // 当前技能状态 1.
        gaugeSpeed1 = 0.30f;
        float gaugeStep1 = Time.deltaTime * gaugeSpeed1;
        我方攻速.transform.localScale = 我方攻速.transform.localScale + new Vector3(gaugeStep1, 0, 0);
        if (我方攻速.transform.localScale.x >= 1)
        {
            PlayerPrefs.SetInt("当前技能状态", 1);
            stop = 1;
            attackmonster("1");
            // Returning here means gauge 2 and the enemy gauge do not move in the frame a player
            // gauge fires.
            return;
        }
        float gaugeSpeed2;//获得我方攻速的表现时间

        // Gauge 2 grows 0.50 per second, filling in about 2 s, and fires with 当前技能状态 2, which
        // selects the ranged tech.
        gaugeSpeed2 = 0.50f;
        float gaugeStep2 = Time.deltaTime * gaugeSpeed2;
        我方攻速2.transform.localScale = 我方攻速2.transform.localScale + new Vector3(gaugeStep2, 0, 0);
        if (我方攻速2.transform.localScale.x >= 1)
        {
            PlayerPrefs.SetInt("当前技能状态", 2);
            stop = 1;
            attackmonster("1");
            return;
        }
        //获得敌人攻速表现时间
        float diGaugeSpeed = DiSpeed * 0.1f;
        float diGaugeStep = Time.deltaTime * diGaugeSpeed;
        敌方攻速.transform.localScale = 敌方攻速.transform.localScale + new Vector3(diGaugeStep, 0, 0);
        if (敌方攻速.transform.localScale.x > 1)
        {
            monsterAttack();
            //在此处修改攻速
            敌方攻速.transform.localScale = new Vector3(0.01f, 1, 1);
        }
    }
    #endregion
    public void chuti()
    {
        // Does nothing while the equipment panel is open.
        if (当前装备.gameObject.activeSelf)
        {
            return;
        }
        questOB.SetActive(true);
        questOB.GetComponent<questChoice>().show();
        // The bar must be active, because GameObject.Find only returns active objects. Turning it
        // off and on makes Unity call OnDisable and OnEnable on its scripts.
        GameObject tempTimeOB = GameObject.Find("时间倒计时透明条");//显示是否是机会教育的临时处理
        tempTimeOB.SetActive(false);
        tempTimeOB.transform.localScale = new Vector3(1, 1, 1);
        tempTimeOB.SetActive(true);
        questOB.transform.localPosition = new Vector2(204,-330);
    }
}
