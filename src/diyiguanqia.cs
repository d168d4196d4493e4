/*
 * Fills a monster info panel from the monster dictionary and drives the hunt start. show() writes
 * the name and stats and keeps the passed hunt object. btnSure() spends 10 体力 from PlayerPrefs and
 * then calls 狩猎 on that object. A null hunt object switches the panel to the end state with the
 * confirm button hidden. Enabling this panel also opens the drop panel, and disabling it closes
 * that panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class diyiguanqia:MonoBehaviour{
    //预设
    //内部预设
    public GameObject droppannelOb;
    public GameObject sureBtn;
    //Text显示区域
    public Text titleMsg,gongji,hp,speed,nandu;

    //外部预设
    public GameObject 狩猎模板,怪物模型ui;

    void Start(){
    }
    void Update(){
    }
    /// <summary>
    /// 显示data下的xml数据，这是从室外地图点击了怪物时涉及
    /// ob这个变量是为了判定数据的：
    ///进来时如果没有传入狩猎模板则为终结点，此时直接返回
    /// </summary>
    /// <param name="dic">Dic.</param>
    public void show(mapxiaodic dic,GameObject ob){
        // Only the first id parsed from monsterid is shown; e.g. "7|9" gives [7,9], and monster 7
        // is looked up in the dictionary held by InitXml on the object named Save.
        List<int> tlist = new List<int>();
        tlist = fenge.str_to_int(dic.monsterid);
        int tempid = tlist[0];
        Dictionary<int,monsterdic> tdic = GameObject.Find("Save").GetComponent<InitXml>().get_monster_dic();
        //怪物属性
        monsterdic monstertemp= tdic[tempid];
        this.titleMsg.text = monstertemp.Name;
        // The attack shown is the stored atk plus 40, so atk 12 appears as 攻击:52.
        this.gongji.text = "攻击:" + (monstertemp.atk+40);
        this.hp.text = "生命:" +  monstertemp.hp;
        this.speed.text = "速度:" + monstertemp.speed;
        if (fenge.checklan() == "en") {
            this.gongji.text = "Atk:" + (monstertemp.atk+40);
            this.hp.text = "Life:" +  monstertemp.hp;
            this.speed.text = "Speed:" + monstertemp.speed;
        }
        // The hunt object is stored before the null test so that btnSure and OnEnable see the same
        // value.
        this.狩猎模板 = ob;
        if (this.狩猎模板 == null) {
            this.titleMsg.text = "【终结】";
            this.gongji.text = "关卡终结!";
            if (fenge.checklan() == "en") {
                this.titleMsg.text = "【Clear】";
                this.gongji.text = "Checkpoint end!";
            }
            this.hp.text = string.Empty;
            this.speed.text = string.Empty;
            this.sureBtn.SetActive (false);
            return;
        }

        this.sureBtn.SetActive (true);
    }
    public void btnSure(){
        
        // Energy is checked first, then 10 is deducted and saved before the hunt starts; with 体力
        // at exactly 10 the hunt runs and leaves 0.
        if(PlayerPrefs.GetInt("体力")<10){
            if (fenge.checklan() == "en") {
                fenge.tishi("Lack of energy!");
            } else {
                fenge.tishi("体力不足，无法战斗!");
            }
            return;
        }
        int tili=PlayerPrefs.GetInt("体力");
        tili=tili-10;
        PlayerPrefs.SetInt("体力",tili);
        //启用脚本--开始狩猎
        this.狩猎模板.GetComponent<狩猎模板> ().狩猎 ();
    }
    public void myClear(){
        this.titleMsg.text = "【终结】";
        this.gongji.text = "关卡终结!";
        if (fenge.checklan() == "en") {
            this.titleMsg.text = "【Clear】";
            this.gongji.text = "Checkpoint end!";
        }
        this.hp.text = string.Empty;
        this.speed.text = string.Empty;
        this.sureBtn.SetActive (false);
    }
    void OnEnable(){
        this.droppannelOb.SetActive(true);
        // If the drop panel was inactive, SetActive(true) already runs its OnEnable, which calls
        // show(), so show runs twice here.
        this.droppannelOb.GetComponent<dropPannel> ().show ();

        if (this.狩猎模板 == null) {
            this.titleMsg.text = "【终结】";
            this.gongji.text = "关卡终结!";
            if (fenge.checklan() == "en") {
                this.titleMsg.text = "【Clear】";
                this.gongji.text = "Checkpoint end!";
            }
            this.hp.text = string.Empty;
            this.speed.text = string.Empty;
            this.sureBtn.SetActive (false);
            return;
        }
    }
    void OnDisable(){
        this.droppannelOb.GetComponent<dropPannel> ().close();
    }
}
