/*
 * Backs one job row: show copies the entry for jobID from the job table that the Save object's
 * InitXml provides into public fields and fills the name and first description labels, while 任务
 * passes jobID to the UIManager's 小地图任务.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class 任务模板 : MonoBehaviour {
    public int jobID;
    public string Name;
    public string needitemid;
    public int skillid;
    public string itemid1;
    public string itemid2;
    public string itemid3;
    public string itemNums;
    public string openMapIds;
    public string mapIds;
    public int close;
    public string des1;
    public string des2;
    public string des3; 
    public Image img;
    public Text Name_txt;
    public Text des1_txt;
    public Text des2_txt;
    public Text 需求1描述;
    public Text 需求2描述;
    public Text 需求3描述;
    public Dictionary<int, jobdic> job_dic;

	void Start () {
        
	}
    void enable() {
        show(jobID);
    }
    /// <summary>
    /// The entry is looked up by the jobID field; GameObject.Find needs an active object named
    /// Save, and a jobID absent from job_dic makes the indexer throw.
    /// </summary>
    public void show(int id) {
          GameObject saveob = GameObject.Find("Save");
          job_dic = saveob.GetComponent<InitXml>().get_job_dic(); 
          jobdic jdic = job_dic[jobID];
          Name = jdic.Name;
          Name_txt.text = Name;
          needitemid = jdic.needitemid;
          skillid = jdic.skillid;
          itemid1 = jdic.itemid1;
          itemid2 = jdic.itemid2;
          itemid3 = jdic.itemid3;
          openMapIds = jdic.openid;
          mapIds = jdic.mapIds;
          close = jdic.close;
          des1 = jdic.des1;
          des1_txt.text = des1; 
    }
	void Update () {
	
	}
    public void checkIfDone1() {
          
    }

    public void checkIfDone2() {
          
    }

    public void checkIfDone3() {
          
    }


    public void doneJob() { 
          
    }
    public void 任务() {
        GameObject.Find("UIManager").GetComponent<UIManager>().小地图任务(jobID);
    }
}
