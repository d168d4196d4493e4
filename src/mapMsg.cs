/*
 * Holds one region's data, which mapsource assigns. 消耗时间 only advances the clock. 出发 also stores
 * the cost time and ID in PlayerPrefs, and hands the room and task id lists to mapsmall on 冒险界面
 * before showing it.
 */
using UnityEngine;
using gxstructs;
using System.Collections.Generic;
using UnityEngine.UI;

public class mapMsg : MonoBehaviour {
	public Text 副本图片文字;
	public Text 副本描述文字;
	public Text 耗时文字;
	public int ID;
	public Image img;
	public List<int> sourceIds;
	public List<int> shihuangIds;
	public List<int> zhandouIds;
	public List<int> npcIds;
	public int CostTime;
	void Start () {
	
	}
	public void 消耗时间(){
		GameObject totalTime = GameObject.Find ("活过的天数");
		totalTime.GetComponent<time> ().addHour (CostTime);
	}
	/// <summary>
	/// The lists are assigned before SetActive because activating the map runs mapsmall.OnEnable,
	/// which already builds the rooms from them. The lists are shared by reference, not copied.
	/// </summary>
	public void 出发(){
		
		GameObject ui_wai = GameObject.Find ("外出界面");
		ui_wai.GetComponent<外出ui> ().出发 ();
		GameObject map = GameObject.Find("冒险界面");
		GameObject totalTime = GameObject.Find ("活过的天数");
		totalTime.GetComponent<time> ().addHour (CostTime);

		PlayerPrefs.SetInt ("小地图返回时间",CostTime);

		PlayerPrefs.SetInt ("进度条",CostTime);
		PlayerPrefs.SetInt ("当前地图ID",ID);
		map.GetComponent<mapsmall> ().sourceIds = sourceIds;
		map.GetComponent<mapsmall> ().shihuangIds = shihuangIds;
		map.GetComponent<mapsmall> ().zhandouIds = zhandouIds;
		map.GetComponent<mapsmall> ().npcIds = npcIds;
		map.GetComponent<mapsmall> ().ID = ID;
		map.SetActive (true);
		map.GetComponent<mapsmall> ().InitRoom ();
		map.GetComponent<mapsmall> ().ID = ID;
	}
	void Update () {
	
	}
}
