/*
 * Keeps the player's life, fullness and stamina within bounds in PlayerPrefs and shows them as
 * text and bars. refresh seeds the stats on first run and clamps them against caps taken from the
 * Gridbag's initItem. It then hides every status icon, calls debuff.checkIt on the Save object,
 * and draws through refreshTxt. It runs on Start and on every enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class renwuzhuangtai : MonoBehaviour {
	public Text 钻石文字;
	public Text 生命文字;
	public Text 满腹文字;
	public Text 体力文字;
	public GameObject 生命条;
	public GameObject 满腹条;
	public GameObject 体力条;
	public int 难受度;
	public Text 难受度文字;


	public GameObject 寒冷;
	public GameObject 微冷;
	public GameObject 微热;
	public GameObject 炎热;
	public GameObject 酷热;
	public GameObject 轻伤;
	public GameObject 中伤;
	public GameObject 重伤;
	public GameObject 濒死;
	public GameObject 无力;
	public GameObject 无力至极;
	public GameObject 口渴;
	public GameObject 口渴至极;
	public GameObject 饥饿;
	public GameObject 饥饿至极;
	public GameObject 眩晕;
	public GameObject 大眩晕;

	public GameObject 受到辐射;
	public GameObject 感冒;
	public GameObject 发烧;
	public GameObject 高烧;
	public GameObject 发冷;
	public GameObject 拉肚子;
	public GameObject 精神恍惚;
	public GameObject 感染;
	public GameObject 受伤;
	public GameObject 破伤风;
	public GameObject 精神刺激;
	public GameObject 中毒;

	public GameObject 便意;
	public GameObject 大便意;
	public GameObject 憋死;
	public GameObject 肮脏;
	public GameObject 超级肮脏;
	public GameObject gridbag;
	public void refresh () {
		// Each refresh call takes one from 免费钻石 while it is positive. OnEnable and Start both call
		// refresh, so a first activation takes two.
		if (PlayerPrefs.GetInt ("免费钻石") > 0) {
			int freenum = PlayerPrefs.GetInt ("免费钻石");
			freenum--;
			PlayerPrefs.SetInt ("免费钻石", freenum);
		}
		// On first run only, fullness starts at 800 and the other stats at their caps; the flag
		// then stops this from repeating.
		if (PlayerPrefs.GetInt ("人物初始属性完毕") < 1) {
			PlayerPrefs.SetInt ("满腹", 800);
			PlayerPrefs.SetInt ("生命", gridbag.GetComponent<initItem> ().生命上限);
			PlayerPrefs.SetInt ("精神", gridbag.GetComponent<initItem> ().精神上限);
			PlayerPrefs.SetInt ("体力", gridbag.GetComponent<initItem> ().体力上限);
			Debug.LogError ("首次体力上限设置" + gridbag.GetComponent<initItem> ().体力上限);
			PlayerPrefs.SetInt ("人物初始属性完毕", 1);
		}
		难受度 = 0;
		chushihua ();
		int mylife = PlayerPrefs.GetInt ("生命");
		int mymanfu = PlayerPrefs.GetInt ("满腹");
		int mytili = PlayerPrefs.GetInt ("体力");
		int myshuifen = PlayerPrefs.GetInt ("水分");
		int myjingshen = PlayerPrefs.GetInt ("精神");
		int mytemp = PlayerPrefs.GetInt ("温度");

		// The clamps write only to PlayerPrefs and the locals keep the values first read, so
		// refreshTxt reads the keys again.
		if (mytili < 0) {
			PlayerPrefs.SetInt ("体力", 0);
		}
		if(mylife>=gridbag.GetComponent<initItem> ().生命上限)
		{
			PlayerPrefs.SetInt ("生命", gridbag.GetComponent<initItem> ().生命上限);
		}
		if(mymanfu>=gridbag.GetComponent<initItem> ().满腹上限)
		{
			PlayerPrefs.SetInt ("满腹", gridbag.GetComponent<initItem> ().满腹上限);
		}
		if(myshuifen>=100)
		{
			PlayerPrefs.SetInt ("水分", 100);
		}
		if(mytili>=gridbag.GetComponent<initItem> ().体力上限)
		{
			PlayerPrefs.SetInt ("体力", gridbag.GetComponent<initItem> ().体力上限);
		}
		// 精神 is checked against 100 but reset to 精神上限, while 水分 is capped at 100.
		if(myjingshen>=100)
		{
			PlayerPrefs.SetInt ("精神", gridbag.GetComponent<initItem> ().精神上限);
		}
		// chushihua has just hidden every icon, so checkIt starts from a blank set.
		GameObject.Find("Save").GetComponent<debuff>().checkIt();
		refreshTxt ();
	}
	public void refreshTxt () {
		int mylife = PlayerPrefs.GetInt ("生命");
		int mymanfu = PlayerPrefs.GetInt ("满腹");
		int mytili = PlayerPrefs.GetInt ("体力");
		int maxlife=gridbag.GetComponent<initItem> ().生命上限;
		int maxmanfu=gridbag.GetComponent<initItem> ().满腹上限;
		int maxtili=gridbag.GetComponent<initItem> ().体力上限;
		生命文字.text = mylife + "/" + maxlife;
		满腹文字.text=mymanfu+"/"+maxmanfu;
		体力文字.text=mytili+"/"+maxtili;

		// Each bar's x scale is value over cap. For example, 50 life with a cap of 200 gives
		// 50*100/200/100 = 0.25.
		float tempNum1 = mylife * 100f / maxlife / 100f;
		float tempNum2 =mymanfu * 100f /maxmanfu/ 100f;
		float tempNum3 = mytili*100f / maxtili/ 100f;
		生命条.transform.localScale = new Vector2 (tempNum1, 1);
		满腹条.transform.localScale = new Vector2 (tempNum2, 1);
		体力条.transform.localScale = new Vector2 (tempNum3, 1);

		钻石文字.text = PlayerPrefs.GetInt ("钻石") + "";
	}

	void chushihua()
	{
		寒冷.SetActive (false);
		微冷.SetActive (false);
		微热.SetActive (false);
		炎热.SetActive (false);
		酷热.SetActive (false);
		轻伤.SetActive (false);
		中伤.SetActive (false);
		重伤.SetActive (false);
		濒死.SetActive (false);
		无力.SetActive (false);
		无力至极.SetActive (false);
		口渴.SetActive (false);
		口渴至极.SetActive (false);
		饥饿.SetActive (false);
		饥饿至极.SetActive (false);
		眩晕.SetActive (false);
		大眩晕.SetActive (false);
		受到辐射.SetActive (false);
		感冒.SetActive (false);
		发烧.SetActive (false);
		高烧.SetActive (false);
		发冷.SetActive (false);
		拉肚子.SetActive (false);
		精神恍惚.SetActive (false);
		感染.SetActive (false);
		受伤.SetActive (false);
		破伤风.SetActive (false);
		精神刺激.SetActive (false);
		中毒.SetActive (false);
		便意.SetActive (false);
		大便意.SetActive (false);
		憋死.SetActive (false);
		肮脏.SetActive (false);
		超级肮脏.SetActive (false);
	}
	/// <summary>
	/// refresh runs chushihua again itself.
	/// </summary>
	void Start () {
		chushihua ();
		refresh ();
	}
	void OnEnable () {
		chushihua ();
		refresh ();
	}
	// Update is called once per frame
	void Update () {
		
	}
}
