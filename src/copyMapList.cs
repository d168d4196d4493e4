/*
 * Builds one button per building under this object and points each at its building's transform
 * through btnGetTxt, and moves a follow target for a dot marker. OnEnable calls datixml on the
 * InitXml of the object named Save, then rebuilds buildList_name from the object names in
 * buildList. newButtons looks names up in that list, so OnEnable must have run first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class copyMapList : MonoBehaviour
{
	public GameObject xiaoyuandian;

	public GameObject enemyob;

	public Text btnTxt;

	public Button btn;

	public List<GameObject> buildList;

	public List<string> buildList_name;

	public Camera 建筑相机;

	public GameObject bihusuo;

	public void moveToRoom(float x, float y)
	{
		// The target is placed 25 units below the given point and renamed 可跟随, one of the names
		// that a clear keeps.
		this.xiaoyuandian.GetComponent<xiaoyuandian>().target.transform.localPosition = new Vector2(x, y - 25f);
		this.xiaoyuandian.GetComponent<xiaoyuandian>().target.name = "可跟随";
	}

	public void newButtons(string Name, GameObject oldbtn)
	{
		UnityEngine.Debug.LogError("....newbuttons ......." + Name);
		// "clear" destroys every child except the four dot and target objects. Object.Destroy
		// takes effect at the end of the frame, so childCount and the indices stay valid during
		// the loop.
		if (Name == "clear")
		{
			for (int i = 0; i < base.transform.childCount; i++)
			{
				if (base.transform.GetChild(i).gameObject.name != "小圆点" && base.transform.GetChild(i).gameObject.name != "小圆点目标" && base.transform.GetChild(i).gameObject.name != "不可跟随" && base.transform.GetChild(i).gameObject.name != "可跟随")
				{
					UnityEngine.Object.Destroy(base.transform.GetChild(i).gameObject);
				}
			}
		}
		else
		{
			Button button = UnityEngine.Object.Instantiate<Button>(this.btn);
			button.name = Name;
			button.transform.SetParent(base.gameObject.transform);
			button.GetComponent<btnGetTxt>().mytxt(Name, oldbtn);
			button.GetComponent<btnGetTxt>().ca = this.建筑相机;
			// A name not in buildList_name falls back to index 0, so the first building becomes
			// the head; an empty buildList throws ArgumentOutOfRangeException.
			int j = 0;
			for (int l = 0; l < this.buildList_name.Count; l++)
			{
				if (Name == this.buildList_name[l])
				{
					j = l;
					break;
				}
			}
			button.GetComponent<btnGetTxt>().head = this.buildList[j].transform;
			button.GetComponent<btnGetTxt>().isUpdate = true;
		}
	}

	public void onClick()
	{
	}

	private void Start()
	{
	}

	private void OnEnable()
	{
		GameObject.Find("Save").GetComponent<InitXml>().datixml();
		this.buildList_name.Clear();
		for (int i = 0; i < this.buildList.Count; i++)
		{
			UnityEngine.Debug.LogError("hello buildList[i].name==" + this.buildList[i].name);
			this.buildList_name.Add(this.buildList[i].name);
		}
	}

	private void Update()
	{
	}
}
