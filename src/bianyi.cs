/*
 * Rebuilds a character's appearance from saved preferences: it reads the chosen role, a discomfort
 * level and a mutation value, decides whether parts may reroll, then draws sprites for six body
 * parts onto one of two UI figure sets. 变异 drives the whole path: checkzhiye sets which figure set
 * is visible, nanshou writes the discomfort label, 变异度成功 gates rerolls, and entries from the
 * variation table that InitXml on saveob supplies are sorted per part. Part IDs and sprite keys
 * are persisted under "emote/<part>/id" and "emote/<part>", so each call starts from the previous
 * result. show is the public entry that runs 变异.
 */
using UnityEngine;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class bianyi : MonoBehaviour {
    /// <summary>
    /// Holds the InitXml component from which 变异 pulls variation_dic on every call.
    /// </summary>
    public GameObject saveob;
    /// <summary>
    /// Variation entries keyed by ID, refilled by 变异 on each call; 变异 walks keys 1 to Count and
    /// looks chosen parts up by their ID, so keys must be contiguous and equal to the IDs.
    /// </summary>
    public Dictionary<int, variationdic> variation_dic;
    /// <summary>
    /// Each Image in a set receives a loaded sprite through overrideSprite, while the matching
    /// ...ob GameObject is what 变异 shows or hides; set 1 serves the role "妈妈" with sprites under
    /// ui/mam.
    /// </summary>
    public Image 眼睛1;
    public Image 角1;
    public Image 魔纹1;
    public Image 耳朵1;
    public Image 前发1;
    public Image 阴影1;
    public GameObject 眼睛1ob;
    public GameObject 角1ob;
    public GameObject 魔纹1ob;
    public GameObject 耳朵1ob;
    public GameObject 前发1ob;
    public GameObject 阴影1ob;
    public GameObject 身体1;
    public GameObject 表情1;
    /// <summary>
    /// Second figure set, driven the same way as set 1 but for any role other than "妈妈", with
    /// sprites under ui/baba.
    /// </summary>
    public Image 眼睛2;
    public Image 角2;
    public Image 魔纹2;
    public Image 耳朵2;
    public Image 前发2;
    public Image 阴影2;
    public GameObject 眼睛2ob;
    public GameObject 角2ob;
    public GameObject 魔纹2ob;
    public GameObject 耳朵2ob;
    public GameObject 前发2ob;
    public GameObject 阴影2ob;
    public GameObject 身体2;
    public GameObject 表情2;
    /// <summary>
    /// Receives the discomfort label written by nanshou.
    /// </summary>
    public Text 名字栏6个字;
    public int 变异值 = 10;


    /// <summary>
    /// Normalises the saved role and toggles which figure set is active. A stored role shorter than
    /// two characters is replaced with "妈妈" before any test. Only the exact strings "妈妈" and "爸爸"
    /// toggle objects; any other role leaves every object as it was. The 妈妈 branch turns on only
    /// the front hair, body and expression of set 1 and leaves set 1's other parts untouched,
    /// because 变异 later shows or hides each part from its sprite key.
    /// </summary>
    public void checkzhiye()
    {
        if (PlayerPrefs.GetString("职业").Length<2) { PlayerPrefs.SetString("职业", "妈妈"); }
        if (PlayerPrefs.GetInt("职业检测") == 1) { 
        }
        if (PlayerPrefs.GetString("职业")=="妈妈")
        {
            Debug.LogError("职业 ==妈妈");
            前发1ob.SetActive(true);
            身体1.SetActive(true);
            表情1.SetActive(true);
            眼睛2ob.SetActive(false);
            角2ob.SetActive(false);
            魔纹2ob.SetActive(false);
            耳朵2ob.SetActive(false);
            前发2ob.SetActive(false);
            阴影2ob.SetActive(false);
            身体2.SetActive(false);
            表情2.SetActive(false);
            PlayerPrefs.SetInt("职业检测",1);
        }
        else if(PlayerPrefs.GetString("职业") == "爸爸")
        {
            Debug.LogError("职业 ==爸爸");
            // For 爸爸 the second set's eyes, front hair and body are turned on, and every listed
            // set 1 object, eyes included, is turned off.
            眼睛2ob.SetActive(true);
            前发2ob.SetActive(true);
            身体2.SetActive(true);
            角1ob.SetActive(false);
            魔纹1ob.SetActive(false);
            耳朵1ob.SetActive(false);
            前发1ob.SetActive(false);
            阴影1ob.SetActive(false);
            身体1.SetActive(false);
            表情1.SetActive(false);
            眼睛1ob.SetActive(false);
            PlayerPrefs.SetInt("职业检测", 1);
        }
    }
    /// <summary>
    /// Maps a discomfort level to the label text. The tests run in order, so a negative value falls
    /// into the "&lt;= 1" branch and shows 有点难受, and only values above 5 reach the final 正常; 变异
    /// clamps to 5 before calling, so from there only 0 to 5 arrive.
    /// </summary>
    public void nanshou(int 难受度)
    {
        
        
        if(难受度==0)
        {
            名字栏6个字.text = "一切正常";
        }
        else if(难受度<=1)
        {
            名字栏6个字.text = "有点难受";
        }
        
        else if(难受度<=2)
        {
            名字栏6个字.text = "比较难受";
        }
        
        else if(难受度<=3)
        {
            名字栏6个字.text = "非常难受";
        }
        
        else if(难受度<=4)
        {
            名字栏6个字.text = "难受到死";
        }
        
        else if(难受度<=5)
        {
            名字栏6个字.text = "吾命休矣";
        }
        else
        {
            名字栏6个字.text = "正常";
        }
    }
    /// <summary>
    /// Decides whether this call may reroll parts. Random.Range(0, 99) yields an integer from 0 to
    /// 98, and the roll succeeds when it is at or below the tier's bound: below 30 never; 30–49
    /// needs 0–3, 4 in 99; 50–79 needs 0–5, 6 in 99; 80–200 needs 0–10, 11 in 99; above 200 needs
    /// 0–80, 81 in 99.
    /// </summary>
    public bool 变异度成功(int 变异度)
    {
        var success = false;
        {
            // While 变异恢复 is above zero every threshold is skipped and the method falls through to
            // return true.
            if (PlayerPrefs.GetInt("变异恢复") > 0)
            {

            }
            else
            {
                if (变异度 < 30)
                {
                    return false;
                }
                else if (变异度 < 50)
                {
                    if (3 < UnityEngine.Random.Range(0, 99))
                    {
                        return false;
                    }
                }
                else if (变异度 < 80)
                {
                    if (5 < UnityEngine.Random.Range(0, 99))
                    {
                        return false;
                    }
                }
                else if (变异度 > 200)
                {
                    if (80 < UnityEngine.Random.Range(0, 99))
                    {
                        return false;
                    }
                }
                else if (10 < UnityEngine.Random.Range(0, 99))
                {
                    return false;
                }
            }

            return true;
        }
    }
    /// <summary>
    /// Runs one full appearance update and exits before touching anything unless 我已经选过人 is
    /// non-zero. The order matters: checkzhiye must normalise the role before it is read into 职业,
    /// and renwuzhuangtai.refresh must run before its 难受度 is read. The success roll is made once
    /// and shared by all six part rolls, so a failed roll keeps every part's ID unchanged.
    /// </summary>
    public void 变异()
    {
        if (PlayerPrefs.GetInt("我已经选过人") == 0) { return; }
        checkzhiye();
        gameObject.GetComponent<renwuzhuangtai>().refresh();
        var 难受度 = gameObject.GetComponent<renwuzhuangtai>().难受度;
        // Clamped because only state1 through state6 exist, so anything above 5 selects state6.
        // Negative values are not clamped and match none of the state branches below, leaving
        // every key empty and every part hidden.
        if (难受度 > 5) { 难受度 = 5; }
        nanshou(难受度);
        var 变异度 = PlayerPrefs.GetInt("变异度");
        var all_success = 变异度成功(变异度);
        var 职业 = PlayerPrefs.GetString("职业");
        List<int> normal_emoteList = new List<int>();
        variation_dic = saveob.GetComponent<InitXml>().get_variation_dic();

        List<int> normal_shadowList = new List<int>();
        List<int> normal_HairList = new List<int>();
        List<int> normal_EyeList = new List<int>();
        List<int> normal_foreheadList = new List<int>();
        List<int> normal_hornList = new List<int>();
        List<int> normal_EarsList = new List<int>();

        List<int> attr_shadowList = new List<int>();
        List<int> attr_HairList = new List<int>();
        List<int> attr_EyeList = new List<int>();
        List<int> attr_foreheadList = new List<int>();
        List<int> attr_hornList = new List<int>();
        List<int> attr_EarsList = new List<int>();
        // The Random.Range calls inside these log lines draw from the same generator as the
        // mutation rolls, so adding or removing a log line shifts the values the rolls receive.
        Debug.LogError(UnityEngine.Random.Range(1, 9999) + "QQQ==" + 职业);
        // Only entries whose name equals the current role are kept, sorted by position into one
        // list per part. The attr lists hold every candidate for a part, while the normal lists
        // hold only those whose brief2 contains 默认 and supply starting defaults. A position
        // outside the six names is still added to normal_emoteList but to no part list. A gap in
        // the keys throws KeyNotFoundException.
        for (var i = 1; i <= variation_dic.Count; ++i)
        {
            
            var this_dic = variation_dic[i];
            if (this_dic.name == 职业)
            {

                if (this_dic.position == "shadow")
                {
                    if (this_dic.brief2.IndexOf("默认") >= 0)
                    {
                        normal_shadowList.Add(this_dic.ID);
                    }
                    attr_shadowList.Add(this_dic.ID);
                    Debug.LogError(UnityEngine.Random.Range(1, 9999) + "qqq...shadowList.Add" + this_dic.ID);
                }
                else if(this_dic.position == "Hair")
                {
                    if (this_dic.brief2.IndexOf("默认") >= 0)
                    {
                        normal_HairList.Add(this_dic.ID);
                    }
                    attr_HairList.Add(this_dic.ID);
                    Debug.LogError(UnityEngine.Random.Range(1, 9999) + "qqq...HairList.Add" + this_dic.ID);
                }
                else if (this_dic.position == "Eye")
                {
                    if (this_dic.brief2.IndexOf("默认") >= 0)
                    {
                        normal_EyeList.Add(this_dic.ID);
                    }
                    attr_EyeList.Add(this_dic.ID);
                    Debug.LogError(UnityEngine.Random.Range(1, 9999) + "qqq...EyeList.Add" + this_dic.ID);
                }
                else if (this_dic.position == "forehead")
                {
                    if (this_dic.brief2.IndexOf("默认") >= 0)
                    {
                        normal_foreheadList.Add(this_dic.ID);
                    }
                    attr_foreheadList.Add(this_dic.ID);
                    Debug.LogError(UnityEngine.Random.Range(1, 9999) + "qqq....foreheadList.Add" + this_dic.ID);
                }
                else if (this_dic.position == "horn")
                {
                    if (this_dic.brief2.IndexOf("默认") >= 0)
                    {
                        normal_hornList.Add(this_dic.ID);
                    }
                    attr_hornList.Add(this_dic.ID);
                    Debug.LogError(UnityEngine.Random.Range(1, 9999) + "qqq...hornList.Add" + this_dic.ID);
                }
                else if (this_dic.position == "Ears")
                {
                    if (this_dic.brief2.IndexOf("默认") >= 0)
                    {
                        normal_EarsList.Add(this_dic.ID);
                    }
                    attr_EarsList.Add(this_dic.ID);
                    Debug.LogError(UnityEngine.Random.Range(1, 9999) + "qqq...EarsList.Add" + this_dic.ID);
                }

                normal_emoteList.Add(this_dic.ID);
            }
        }

        // A stored ID of 0, which is also what GetInt returns for an absent key, means the part
        // has no ID yet, so the first default entry is taken and saved. Indexing [0] needs at
        // least one 默认 entry per part for the role, or an ArgumentOutOfRangeException ends the
        // method here.
        var now_shadow = PlayerPrefs.GetInt("emote/shadow/id");
        if (now_shadow == 0) { now_shadow = normal_shadowList[0]; PlayerPrefs.SetInt("emote/shadow/id",now_shadow); }
        var now_Hair = PlayerPrefs.GetInt("emote/Hair/id");
        if (now_Hair == 0) { now_Hair = normal_HairList[0]; PlayerPrefs.SetInt("emote/Hair/id", now_Hair); }
        var now_Eye = PlayerPrefs.GetInt("emote/Eye/id");
        Debug.LogError(UnityEngine.Random.Range(1, 9999)+ "FFF 000  Eye_id==" + now_Eye);
        if (now_Eye == 0) { now_Eye = normal_EyeList[0]; PlayerPrefs.SetInt("emote/Eye/id", now_Eye); }
        for (var mm = 0; mm < normal_EyeList.Count; ++mm)
        {
            Debug.LogError("FFF normal_EyeList[i]==" + normal_EyeList[mm]);
        }
        Debug.LogError(UnityEngine.Random.Range(1, 9999)+ "FFF  Eye_id==" + now_Eye);
        var now_forehead = PlayerPrefs.GetInt("emote/forehead/id");
        if (now_forehead == 0) { now_forehead = normal_foreheadList[0]; PlayerPrefs.SetInt("emote/forehead/id", now_forehead); }
        var now_horn = PlayerPrefs.GetInt("emote/horn/id");
        if (now_horn == 0) { now_horn = normal_hornList[0]; PlayerPrefs.SetInt("emote/horn/id", now_horn); }
        var now_Ears = PlayerPrefs.GetInt("emote/Ears/id");
        if (now_Ears == 0) { now_Ears = normal_EarsList[0]; PlayerPrefs.SetInt("emote/Ears/id", now_Ears); }

        for (var i = 0; i < attr_EyeList.Count; ++i)
        {
            
            Debug.LogError("BBB EyeList i==" + attr_EyeList[i]+"  "+ UnityEngine.Random.Range(1, 9999));
        }
        for (var m = 0; m < normal_EyeList.Count; ++m)
        {

            Debug.LogError("ccc normal_EyeList i==" + normal_EyeList[m] + "  " + UnityEngine.Random.Range(1, 9999));
        }
        // Each part rerolls independently: Random.Range(0, 100) gives 0–99 and only 71–99 pass ">
        // 70", a 29% chance per part once all_success is true. The new ID is drawn uniformly from
        // the part's full attr list, since the integer Range excludes its upper bound, and it may
        // equal the current ID.
        var randomV = 0;
        var ran_shadow = now_shadow;
        if (all_success && UnityEngine.Random.Range(0,100)> 70)
        {
            randomV = UnityEngine.Random.Range(0, attr_shadowList.Count);
            ran_shadow = attr_shadowList[randomV];
        }
        PlayerPrefs.SetInt("emote/shadow/id", ran_shadow);
        var ran_Hair = now_Hair;
        if (all_success && UnityEngine.Random.Range(0, 100) > 70)
        {
            randomV = UnityEngine.Random.Range(0, attr_HairList.Count);
            ran_Hair = attr_HairList[randomV];
        }
        PlayerPrefs.SetInt("emote/Hair/id", ran_Hair);
        var ran_Eye = now_Eye;
        Debug.LogError(UnityEngine.Random.Range(1, 9999)+"DDDD  ranEye=="+ ran_Eye);
        if (all_success && UnityEngine.Random.Range(0, 100) > 70)
        {
            randomV = UnityEngine.Random.Range(0, attr_EyeList.Count);
            ran_Eye = attr_EyeList[randomV];
        }
        PlayerPrefs.SetInt("emote/Eye/id", ran_Eye);
        var ran_forehead = now_forehead;
        if (all_success && UnityEngine.Random.Range(0, 100) > 70)
        {
            randomV = UnityEngine.Random.Range(0, attr_foreheadList.Count);
            ran_forehead = attr_foreheadList[randomV];
        }
        PlayerPrefs.SetInt("emote/forehead/id", ran_forehead);
        var ran_horn = now_horn;
        if (all_success && UnityEngine.Random.Range(0, 100) > 70)
        {
            randomV = UnityEngine.Random.Range(0, attr_hornList.Count);
            ran_horn = attr_hornList[randomV];
        }
        PlayerPrefs.SetInt("emote/horn/id", ran_horn);
        var ran_Ears = now_Ears;
        if (all_success && UnityEngine.Random.Range(0, 100) > 70)
        {
            randomV = UnityEngine.Random.Range(0, attr_EarsList.Count);
            ran_Ears = attr_EarsList[randomV];
        }
        PlayerPrefs.SetInt("emote/Ears/id", ran_Ears);
        Debug.LogError("QQQQQAA" + UnityEngine.Random.Range(1, 999) +"难受度=="+ 难受度+"ranshadow=="+ ran_shadow+ "ransHair==" + ran_Hair+ "ranEye==" + ran_Eye+ "ranforehead==" + ran_forehead+ "ranhorn==" + ran_horn+ "ranEars==" + ran_Ears);
        // Discomfort picks the sprite key: level 0 reads state1, level 1 reads state2, up to level
        // 5 reading state6. For example, 难受度 2 with ran_Eye 14 sets Eye_key to
        // variation_dic[14].state3.
        variationdic tempV_dic = new variationdic();
        string shadow_key = string.Empty;
        string Hair_key = string.Empty;
        string Eye_key = string.Empty;
        string forehead_key = string.Empty;
        string horn_key = string.Empty;
        string Ears_key = string.Empty;
        var dd = UnityEngine.Random.Range(0, 5);

        if (难受度 == 0)
        {
            tempV_dic = variation_dic[ran_shadow];
            shadow_key = tempV_dic.state1;
            tempV_dic = variation_dic[ran_Hair];
            Hair_key = tempV_dic.state1;
            tempV_dic = variation_dic[ran_Eye];
            Eye_key = tempV_dic.state1;
            tempV_dic = variation_dic[ran_forehead];
            forehead_key = tempV_dic.state1;
            tempV_dic = variation_dic[ran_horn];
            horn_key = tempV_dic.state1;
            tempV_dic = variation_dic[ran_Ears];
            Ears_key = tempV_dic.state1;
        }
        else if (难受度 == 1)
        {
            tempV_dic = variation_dic[ran_shadow];
            shadow_key = tempV_dic.state2;
            tempV_dic = variation_dic[ran_Hair];
            Hair_key = tempV_dic.state2;
            tempV_dic = variation_dic[ran_Eye];
            Eye_key = tempV_dic.state2;
            tempV_dic = variation_dic[ran_forehead];
            forehead_key = tempV_dic.state2;
            tempV_dic = variation_dic[ran_horn];
            horn_key = tempV_dic.state2;
            tempV_dic = variation_dic[ran_Ears];
            Ears_key = tempV_dic.state2;
        }
        else if (难受度 == 2)
        {
            tempV_dic = variation_dic[ran_shadow];
            shadow_key = tempV_dic.state3;
            tempV_dic = variation_dic[ran_Hair];
            Hair_key = tempV_dic.state3;
            tempV_dic = variation_dic[ran_Eye];
            Eye_key = tempV_dic.state3;
            tempV_dic = variation_dic[ran_forehead];
            forehead_key = tempV_dic.state3;
            tempV_dic = variation_dic[ran_horn];
            horn_key = tempV_dic.state3;
            tempV_dic = variation_dic[ran_Ears];
            Ears_key = tempV_dic.state3;
        }
        else if (难受度 == 3)
        {
            tempV_dic = variation_dic[ran_shadow];
            shadow_key = tempV_dic.state4;
            tempV_dic = variation_dic[ran_Hair];
            Hair_key = tempV_dic.state4;
            tempV_dic = variation_dic[ran_Eye];
            Eye_key = tempV_dic.state4;
            tempV_dic = variation_dic[ran_forehead];
            forehead_key = tempV_dic.state4;
            tempV_dic = variation_dic[ran_horn];
            horn_key = tempV_dic.state4;
            tempV_dic = variation_dic[ran_Ears];
            Ears_key = tempV_dic.state4;
        }
        else if (难受度 == 4)
        {

            tempV_dic = variation_dic[ran_shadow];
            shadow_key = tempV_dic.state5;
            tempV_dic = variation_dic[ran_Hair];
            Hair_key = tempV_dic.state5;
            tempV_dic = variation_dic[ran_Eye];
            Eye_key = tempV_dic.state5;
            tempV_dic = variation_dic[ran_forehead];
            forehead_key = tempV_dic.state5;
            tempV_dic = variation_dic[ran_horn];
            horn_key = tempV_dic.state5;
            tempV_dic = variation_dic[ran_Ears];
            Ears_key = tempV_dic.state5;
        }
        else if (难受度 == 5)
        {
            tempV_dic = variation_dic[ran_shadow];
            shadow_key = tempV_dic.state6;
            tempV_dic = variation_dic[ran_Hair];
            Hair_key = tempV_dic.state6;
            tempV_dic = variation_dic[ran_Eye];
            Eye_key = tempV_dic.state6;
            tempV_dic = variation_dic[ran_forehead];
            forehead_key = tempV_dic.state6;
            tempV_dic = variation_dic[ran_horn];
            horn_key = tempV_dic.state6;
            tempV_dic = variation_dic[ran_Ears];
            Ears_key = tempV_dic.state6;
        }
        Debug.LogError("QQQQQ" + UnityEngine.Random.Range(1, 999) + "难受度==" + 难受度 + "ranshadow==" + ran_shadow + "ransHair==" + ran_Hair + "ranEye==" + ran_Eye + "ranforehead==" + ran_forehead + "ranhorn==" + ran_horn + "ranEars==" + ran_Ears);
        Debug.LogError("QQQQQ" + UnityEngine.Random.Range(1, 999) + "难受度==" + 难受度 + "stateKey_ranshadow==" + shadow_key + "stateKey_ransHair==" + Hair_key + "stateKey_ranEye==" + Eye_key + "stateKey_ranforehead==" + forehead_key + "stateKey_ranhorn==" + horn_key + "stateKey_ranEars==" + Ears_key);
       Debug.LogError("QQQQQ" + UnityEngine.Random.Range(1, 999) + "normal_shadowList==" + normal_shadowList.Count + "normal_HairList==" + normal_HairList.Count + "normal_EyeList==" + normal_EyeList.Count + "normal_foreheadList==" + normal_foreheadList.Count + "normal_hornList==" + normal_hornList.Count + "normal_EarsList==" + normal_EarsList.Count );
       // Unlike the seeding lines, this indexes [0] of every normal list even when all IDs were
       // already stored, so it also needs a default entry for each part.
       Debug.LogError("QQQQQ" + UnityEngine.Random.Range(1, 999) + "normal_shadowList==" + normal_shadowList[0] + "normal_HairList==" + normal_HairList[0] + "normal_EyeList==" + normal_EyeList[0] + "normal_foreheadList==" + normal_foreheadList[0] + "normal_hornList==" + normal_hornList[0] + "normal_EarsList==" + normal_EarsList[0]);

        // The ID is the starting point for the next call's reroll, and the string key is what the
        // drawing code below reads back.
        PlayerPrefs.SetString("emote/shadow", shadow_key);
        PlayerPrefs.SetInt("emote/shadow/id", ran_shadow);
        PlayerPrefs.SetString("emote/Hair", Hair_key);
        PlayerPrefs.SetInt("emote/Hair/id", ran_Hair);
        PlayerPrefs.SetString("emote/Eye", Eye_key);
        PlayerPrefs.SetInt("emote/Eye/id", ran_Eye);
        PlayerPrefs.SetString("emote/forehead", forehead_key);
        PlayerPrefs.SetInt("emote/forehead/id", ran_forehead);
        PlayerPrefs.SetString("emote/horn", horn_key);
        PlayerPrefs.SetInt("emote/horn/id", ran_horn);
        PlayerPrefs.SetString("emote/Ears", Ears_key);
        PlayerPrefs.SetInt("emote/Ears/id", ran_Ears);
        // While 变异恢复 is set, the flag is cleared and every stored key becomes "0". Because 变异度成功
        // returns true in that state, parts may still reroll and their new IDs stay saved, but a
        // one-character key fails the "Length > 1" tests below, so every part image is hidden on
        // this pass. With the flag deleted, the next call rolls against 变异度 again.
        if (PlayerPrefs.GetInt("变异恢复")>0) {
            Debug.LogError("进行变异恢复!!!");
        PlayerPrefs.DeleteKey("变异恢复");
        PlayerPrefs.SetString("emote/shadow", "0");
        PlayerPrefs.SetString("emote/Hair", "0");
        PlayerPrefs.SetString("emote/Eye", "0");
        PlayerPrefs.SetString("emote/forehead", "0");
        PlayerPrefs.SetString("emote/horn", "0");
        PlayerPrefs.SetString("emote/Ears", "0");
        }

        // Keys are read back from PlayerPrefs rather than the locals so the recovery overrides
        // above take effect.
        var emote_shadow = PlayerPrefs.GetString("emote/shadow");
        var Hair = PlayerPrefs.GetString("emote/Hair");
        var Eye = PlayerPrefs.GetString("emote/Eye");
        var forehead = PlayerPrefs.GetString("emote/forehead");
        var horn = PlayerPrefs.GetString("emote/horn");
        var Ears = PlayerPrefs.GetString("emote/Ears");
        // Role 妈妈 draws on set 1 from ui/mam; every other role, not only 爸爸, draws on set 2 from
        // ui/baba. A key longer than one character is loaded as a Sprite from Resources and its
        // object shown, otherwise the part is hidden; if no Sprite exists at that path the object
        // is still shown with a null overrideSprite.
        if (PlayerPrefs.GetString("职业")== "妈妈")
        {
            {
                身体1.SetActive(true);
                表情1.SetActive(true);
                if (emote_shadow.Length > 1)
                {

                  
                    阴影1.overrideSprite = Resources.Load("ui/mam/" + emote_shadow, typeof(Sprite)) as Sprite;
                    阴影1ob.SetActive(true);
                }
                else { 阴影1ob.SetActive(false); }
                if (Hair.Length > 1)
                {


                    前发1.overrideSprite = Resources.Load("ui/mam/" + Hair, typeof(Sprite)) as Sprite;
                    前发1ob.SetActive(true);

                }
                else { 前发1ob.SetActive(false); }
                if (Eye.Length > 1)
                {
                    Debug.LogError("Eye ==="+ Eye);

                    眼睛1.overrideSprite = Resources.Load("ui/mam/" + Eye, typeof(Sprite)) as Sprite;
                    眼睛1ob.SetActive(true);
                }
                else { 眼睛1ob.SetActive(false); }

                if (forehead.Length > 1)
                {


                    魔纹1.overrideSprite = Resources.Load("ui/mam/" + forehead, typeof(Sprite)) as Sprite;
                    魔纹1ob.SetActive(true);
                }
                else { 魔纹1ob.SetActive(false); }

                if (horn.Length > 1)
                {

                    Debug.LogError("horn....." + horn);
                    角1.overrideSprite = Resources.Load("ui/mam/" + horn, typeof(Sprite)) as Sprite;
                    角1ob.SetActive(true);
                }
                else { 角1ob.SetActive(false); }


                if (Ears.Length > 1)
                {
                    Debug.LogError("Ears............." + Ears);
                    耳朵1.overrideSprite = Resources.Load("ui/mam/" + Ears, typeof(Sprite)) as Sprite;
                    耳朵1ob.SetActive(true);
                }
                else { 耳朵1ob.SetActive(false); }

            }
        }
        else
        {


            {
                // This branch turns on 身体2 but not 表情2, and leaves set 1's objects as checkzhiye
                // left them.
                身体2.SetActive(true);
                if (emote_shadow.Length > 1)
                {
                    
                    阴影2.overrideSprite = Resources.Load("ui/baba/" + emote_shadow, typeof(Sprite)) as Sprite;
                    阴影2ob.SetActive(true);
                }
                else { 阴影2ob.SetActive(false); }

                if (Hair.Length > 1)
                {


                    前发2.overrideSprite = Resources.Load("ui/baba/" + Hair, typeof(Sprite)) as Sprite;
                    前发2ob.SetActive(true);

                }
                else { 前发2ob.SetActive(false); }
                if (Eye.Length > 1)
                {


                    眼睛2.overrideSprite = Resources.Load("ui/baba/" + Eye, typeof(Sprite)) as Sprite;
                    眼睛2ob.SetActive(true);
                }
                else { 眼睛2ob.SetActive(false); }

                if (forehead.Length > 1)
                {
                    魔纹2.overrideSprite = Resources.Load("ui/baba/" + forehead, typeof(Sprite)) as Sprite;
                    魔纹2ob.SetActive(true);
                }
                else { 魔纹2ob.SetActive(false); }

                if (horn.Length > 1)
                {


                    Debug.LogError("horn....." + horn);
                    角2.overrideSprite = Resources.Load("ui/baba/" + horn, typeof(Sprite)) as Sprite;
                    角2ob.SetActive(true);
                }
                else { 角2ob.SetActive(false); }


                if (Ears.Length > 1)
                {
                    Debug.LogError("Ears............." + Ears);
                    耳朵2.overrideSprite = Resources.Load("ui/baba/" + Ears, typeof(Sprite)) as Sprite;
                    耳朵2ob.SetActive(true);
                }
                else { 耳朵2ob.SetActive(false); }
            }
        }
        // Both expression objects end hidden, including 表情1 that the set 1 branch turned on above,
        // so no expression stays visible after a call.
        表情1.SetActive(false);
        表情2.SetActive(false);
    }
    /// <summary>
    /// Public entry that runs 变异 once and adds no logic of its own.
    /// </summary>
    public void show()
    {

        变异();

    }
    void Start () {
	
	}

}
