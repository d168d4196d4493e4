/*
 * Routes map rooms to panels: roomTypeSelect reads the room's fenzu from InitXml's mapxiao table
 * and opens the 战斗ui, 拾荒ui or 采集ui panel. Each of these hides the small map, passes the room ID to
 * the panel's component and calls its show(). The other methods only switch single panels on or
 * off.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIManager : MonoBehaviour {

    public GameObject 关卡信息UI;

    public GameObject saveob;

    public GameObject 小地图;

    public GameObject 拾荒ui;

    public GameObject 战斗ui;

    public GameObject 任务ui;

    public GameObject 采集ui;

    public GameObject 小地图任务ui;

    public GameObject 商城UI;

    public GameObject 建筑;

    public GameObject guanqiaxinxi(GameObject ob)
    {

        关卡信息UI.GetComponent<guanqiaxinxi>().btn = ob;

        关卡信息UI.SetActive(true);

        return 关卡信息UI;
    }


    public void roomTypeSelect(int ID)
    {
        Debug.LogError("进入房间类型选择" + ID);

        Dictionary<int, mapxiaodic> mapxiao_dic = saveob.GetComponent<InitXml>().get_mapxiao_dic();

        mapxiaodic id_dic = mapxiao_dic[ID];

        int fenzu = id_dic.fenzu;

        // fenzu 3000 and up opens battle, 2000–2999 拾荒, 1000–1999 采集, and below 1000 nothing
        // opens; e.g. 2500 goes to 小地图拾荒. An unknown ID throws KeyNotFoundException above.
        if (fenzu >= 3000)
        {
            小地图战斗(ID);
        }

        else if (fenzu >= 2000)
        {
            小地图拾荒(ID);
        }
        else if (fenzu >= 1000)
        {
            小地图采集(ID);
        }
        // GameObject.Find returns null when no active object has that name; the exception that
        // follows is swallowed, so a missing object is skipped.
        try{
        GameObject.Find("主界面的建筑").SetActive(false);
        }
        catch{}
    }

    public void 建筑open()
    {
        建筑.SetActive(true);
    }

    public void 建筑close()
    {
        建筑.SetActive(false);
    }

    public void 商城open()
    {

        商城UI.SetActive(true);
    }

    public void 小地图拾荒(int ID)
    {
        Debug.LogError("小地图拾荒" + ID);
        小地图.SetActive(false);
        拾荒ui.SetActive(true);
        拾荒ui.GetComponent<caiji>().ID = ID;
        拾荒ui.GetComponent<caiji>().show();
    }
    public void 小地图战斗(int ID)
    {
        Debug.LogError("小地图战斗" + ID);
        小地图.SetActive(false);
        // ID is set before activation as well as before show().
        战斗ui.GetComponent<zhandou>().ID = ID;
        战斗ui.SetActive(true);
        战斗ui.GetComponent<zhandou>().ID = ID;
        战斗ui.GetComponent<zhandou>().show();

    }
    public void 小地图任务(int ID)
    {
        Debug.LogError("小地图任务" + ID);
        小地图.SetActive(false);
        小地图任务ui.SetActive(true);
        小地图任务ui.GetComponent<job>().jobID = ID;
        小地图任务ui.GetComponent<job>().show();
    }
    public void 小地图采集(int ID)
    {
        Debug.LogError("小地图采集" + ID);
        小地图.SetActive(false);
        采集ui.SetActive(true);
        采集ui.GetComponent<caiji>().ID = ID;
        采集ui.GetComponent<caiji>().show();

    }
}
