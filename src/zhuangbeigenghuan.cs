/*
 * Drives the equipped-tech panel. Start and OnEnable load the tech table and rebuild the panel
 * through equipedShow, which first calls check. check shows the saved melee and ranged tech icons,
 * copying them to the battle icons while 战斗UI is active. equipedShow lists every tech row whose
 * level matches the saved level for its type, then rebuilds the banner grid from that list.
 * openUI, openUI2 and closeUI show or hide the panel and set zhandou.stop to 1 or 0.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class zhuangbeigenghuan : MonoBehaviour {

	public GameObject 没装备时的描述;

	public GameObject 答题选择;
	public GameObject head; //头盔
	public GameObject close;
	public GameObject shoe; 
	public GameObject jinweapon;
	public GameObject yuanweapon;
	public Dictionary<int,kejidic> keji_dic;
	public Dictionary<int,itemdic> item_dic;
	public int bigType;
	public GameObject SaveOB;

	public GameObject bannerWeapon;

	public GameObject grid;
	public GameObject 主界面建筑;
	public GameObject 按钮建筑;
	public GameObject 战斗UI;
	public GameObject 战斗科技图片1;
	public GameObject 战斗科技图片2;
	void Start () {
		keji_dic = SaveOB.GetComponent<InitXml>().get_keji_dic();
		equipedShow();
	}

	void OnEnable () {
		keji_dic = SaveOB.GetComponent<InitXml>().get_keji_dic();
		equipedShow();
	}

	public void openUI()
	{
		// Refuses to open while 答题选择 sits above local y -700.
		if (答题选择.transform.localPosition.y > -700) {
			return;
		}
		gameObject.SetActive(true);
		战斗UI.GetComponent<zhandou>().stop = 1;
		// The main-screen buildings are hidden only when 按钮建筑 and 战斗UI are both inactive;
		// otherwise nothing is hidden.
		if (按钮建筑.activeSelf) 
		{

		}else if (!战斗UI.activeSelf) {
			主界面建筑.SetActive(false);
		}
	}

	/// <summary>
	/// Has the same steps as openUI.
	/// </summary>
	public void openUI2()
	{
		if (答题选择.transform.localPosition.y > -700) {
			return;
		}
		gameObject.SetActive(true);
		战斗UI.GetComponent<zhandou>().stop = 1;
		if (按钮建筑.activeSelf) 
		{
			
		}else if (!战斗UI.activeSelf) {
			主界面建筑.SetActive(false);
		}
	}

	public void closeUI()
	{
		// Clears the stop flag set on opening, then restores the buildings under the same
		// condition that hid them.
		战斗UI.GetComponent<zhandou>().stop = 0;
		gameObject.SetActive(false);
		if (按钮建筑.activeSelf) 
		{
			
		}else if (!战斗UI.activeSelf) {
			主界面建筑.SetActive(true);
		}
	}

	public void check(){
		keji_dic = SaveOB.GetComponent<InitXml>().get_keji_dic();
		int jinKejiID = PlayerPrefs.GetInt("科技近战");
		int yuanKejiID = PlayerPrefs.GetInt("科技远战");
		Debug.LogError("科技近战==" + jinKejiID);
		Debug.LogError("科技远战==" + yuanKejiID);
		// Unset keys read as 0, so the first call stores tech 1 for both slots and shows its
		// picture.
		if (jinKejiID == 0) { PlayerPrefs.SetInt("科技近战",1); jinKejiID = 1;};
		if (yuanKejiID == 0) { PlayerPrefs.SetInt("科技远战",1);yuanKejiID = 1;};
		kejidic dic1 = keji_dic[jinKejiID];
		jinweapon.GetComponent<Image>().overrideSprite = Resources.Load("food/" + dic1.picture,typeof(Sprite)) as Sprite;
		
		kejidic dic2 = keji_dic[yuanKejiID];
		yuanweapon.GetComponent<Image>().overrideSprite = Resources.Load("food/" + dic2.picture,typeof(Sprite)) as Sprite;

		if (战斗UI.activeSelf) {
			kejidic dic3 = keji_dic[jinKejiID];
			战斗科技图片1.GetComponent<Image>().overrideSprite = Resources.Load("food/" + dic3.picture,typeof(Sprite)) as Sprite;
			kejidic dic4 = keji_dic[yuanKejiID];
			战斗科技图片2.GetComponent<Image>().overrideSprite = Resources.Load("food/" + dic4.picture,typeof(Sprite)) as Sprite;
		}
	}

	public void equipedShow(){
		check();
		//已经装备的科技增加
		List<int> resultkejiList = new List<int>();
		// Ensures type 1 has at least level 1, so the list is not empty on a fresh save.
		if (PlayerPrefs.GetInt("/keji/" + 1) == 0 ) {
			PlayerPrefs.SetInt("/keji/" + 1, 1);
		}
		// Assumes row IDs run from 1 to Count without gaps.
		for (int i = 1;i <= keji_dic.Count ;i++){
			kejidic dic = keji_dic[i];
			int type = dic.type ;
			int currentLevel = PlayerPrefs.GetInt("/keji/" + type);
			int dicLevel = dic.level;
			// If "/keji/3" holds 2, only the row with type 3 and level 2 is added. Rows of level 0
			// are skipped, so an unset type contributes nothing.
			if (currentLevel == dicLevel){ 
				if (currentLevel == 0) {continue;}
				resultkejiList.Add(dic.id);
				Debug.LogError("导入了...." + dic.name);
			}
		}
		
		// Destroy takes effect at the end of the frame, so old banners sit in the grid until then.
		foreach(Transform child in grid.transform)
		{
			Destroy(child.gameObject);
		}
		没装备时的描述.SetActive(true);
		for (int i = 0;i < resultkejiList.Count;i++){
			kejidic dic = keji_dic[resultkejiList[i]];
			// Rows with bigType 101–103 are listed as equipped but get no banner.
			if (dic.bigType >= 101 && dic.bigType <=103) continue;
			GameObject go = Instantiate(bannerWeapon);
			// Setting the parent keeps the world transform, so the local position and scale are
			// reset next.
			go.transform.parent = grid.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			Debug.LogError("dic.name==" + dic.name);
			go.GetComponent< bannerWeapon>().name.text = dic.name;
			go.GetComponent< bannerWeapon>().des.text = dic.describe;
			go.GetComponent< bannerWeapon>().kejiID = dic.id;
			go.GetComponent< bannerWeapon>().bigType = dic.bigType;
			GameObject ob = go.GetComponent< bannerWeapon>().Icon;
			ob.GetComponent<Image>().overrideSprite = Resources.Load("food/" + dic.picture,typeof(Sprite)) as Sprite;
			// Hidden once at least one banner is created; if every row was filtered out, the
			// empty-state description stays visible.
			没装备时的描述.SetActive(false);
		}
	}
	void Update () {
	
	}
}
