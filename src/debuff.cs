/*
 * Recomputes status icons from PlayerPrefs values. checkIt replaces bufflist, then runs ten
 * checks; each hides its own icons, shows at most one of them by threshold and appends it to
 * bufflist. The shown icons are then moved onto the qipaolist slot positions in check order, so
 * health icons take the first slot. Start runs checkIt once; later changes appear only when
 * checkIt is called again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class debuff : MonoBehaviour
{
	/// <summary>
	/// Slot positions; icon i in bufflist takes the local position of slot i.
	/// </summary>
	public List<GameObject> qipaolist;

	public List<GameObject> bufflist;

	public GameObject 严寒;

	public GameObject 寒冷;

	public GameObject 微冷;

	public GameObject 微热;

	public GameObject 炎热;

	public GameObject 酷热;

	public GameObject 轻伤;

	public GameObject 中伤;

	public GameObject 重伤;

	public GameObject 濒死;

	public GameObject 眩晕;

	public GameObject 眩晕至极;

	public GameObject 无力;

	public GameObject 无力至极;

	public GameObject 口渴;

	public GameObject 口渴至极;

	public GameObject 饥饿;

	public GameObject 饥饿至极;

	public GameObject 受到辐射;

	public GameObject 感冒;

	public GameObject 发烧;

	public GameObject 拉肚子;

	public GameObject 精神恍惚;

	public GameObject 高烧;

	public GameObject 发冷;

	public GameObject 感染ganran;

	public GameObject 受伤;

	public GameObject 破伤风;

	public GameObject 精神刺激;

	public GameObject 中毒;

	public GameObject 便意;

	public GameObject 大便意;

	public GameObject 憋死;

	public GameObject 肮脏;

	public GameObject 超级肮脏;

	private int 生命;

	private int 精神;

	private int 体力;

	private int 水分;

	private int 满腹;

	private int 感染;

	private void 洗浴检测()
	{
		this.肮脏.SetActive(false);
		this.超级肮脏.SetActive(false);
		int hour = PlayerPrefs.GetInt("hour");
		int lasttime = PlayerPrefs.GetInt(PlayerPrefsGet.浴室周期);
		// Uses hours since the stored bath time: 64 or more shows 超级肮脏, 48 to 63 shows 肮脏.
		// Example: hour 100 and last 40 give 60, so 肮脏.
		if (hour - lasttime >= 64)
		{
			this.超级肮脏.SetActive(true);
			this.bufflist.Add(this.超级肮脏);
		}
		else if (hour - lasttime >= 48)
		{
			this.肮脏.SetActive(true);
			this.bufflist.Add(this.肮脏);
		}
	}

	private void 厕所检测()
	{
		this.便意.SetActive(false);
		this.大便意.SetActive(false);
		this.憋死.SetActive(false);
		int hour = PlayerPrefs.GetInt("hour");
		int lasttime = PlayerPrefs.GetInt(PlayerPrefsGet.厕所周期);
		// Bands are 68 or more, 48 to 67 and 24 to 47 hours since the stored toilet time; under 24
		// shows nothing.
		if (hour - lasttime >= 68)
		{
			this.憋死.SetActive(true);
			this.bufflist.Add(this.憋死);
		}
		else if (hour - lasttime >= 48)
		{
			this.大便意.SetActive(true);
			this.bufflist.Add(this.大便意);
		}
		else if (hour - lasttime >= 24)
		{
			this.便意.SetActive(true);
			this.bufflist.Add(this.便意);
		}
	}

	private void 满腹检测()
	{
		this.饥饿.SetActive(false);
		this.饥饿至极.SetActive(false);
		int manfu = PlayerPrefs.GetInt("满腹");
		// 0 to 30 shows 饥饿, any negative value shows 饥饿至极, and above 30 shows nothing; 精神, 水分 and
		// 体力 use the same bands.
		if (manfu >= 0 && manfu <= 30)
		{
			this.饥饿.SetActive(true);
			this.bufflist.Add(this.饥饿);
		}
		else if (manfu < 0)
		{
			this.饥饿至极.SetActive(true);
			this.bufflist.Add(this.饥饿至极);
		}
	}

	private void 精神检测()
	{
		this.眩晕.SetActive(false);
		this.眩晕至极.SetActive(false);
		int jingshen = PlayerPrefs.GetInt("精神");
		if (jingshen >= 0 && jingshen <= 30)
		{
			this.眩晕.SetActive(true);
			this.bufflist.Add(this.眩晕);
		}
		else if (jingshen < 0)
		{
			this.眩晕至极.SetActive(true);
			this.bufflist.Add(this.眩晕至极);
		}
	}

	private void 水分检测()
	{
		this.口渴.SetActive(false);
		this.口渴至极.SetActive(false);
		int shuifen = PlayerPrefs.GetInt("水分");
		if (shuifen >= 0 && shuifen <= 30)
		{
			this.口渴.SetActive(true);
			this.bufflist.Add(this.口渴);
		}
		else if (shuifen < 0)
		{
			this.口渴至极.SetActive(true);
			this.bufflist.Add(this.口渴至极);
		}
	}

	private void 体力检测()
	{
		this.无力.SetActive(false);
		this.无力至极.SetActive(false);
		int tili = PlayerPrefs.GetInt("体力");
		if (tili >= 0 && tili <= 30)
		{
			this.无力.SetActive(true);
			this.bufflist.Add(this.无力);
		}
		else if (tili < 0)
		{
			this.无力至极.SetActive(true);
			this.bufflist.Add(this.无力至极);
		}
	}

	private void 生命检测()
	{
		this.轻伤.SetActive(false);
		this.中伤.SetActive(false);
		this.重伤.SetActive(false);
		this.濒死.SetActive(false);
		int shengming = PlayerPrefs.GetInt("生命");
		// Bands are 60–79, 40–59, 20–39 and 1–19; 80 or more and 0 or less show no icon.
		if (shengming >= 60 && shengming <= 79)
		{
			this.轻伤.SetActive(true);
			this.bufflist.Add(this.轻伤);
		}
		else if (shengming >= 40 && shengming <= 59)
		{
			this.中伤.SetActive(true);
			this.bufflist.Add(this.中伤);
		}
		else if (shengming >= 20 && shengming <= 39)
		{
			this.重伤.SetActive(true);
			this.bufflist.Add(this.重伤);
		}
		else if (shengming >= 1 && shengming <= 19)
		{
			this.濒死.SetActive(true);
			this.bufflist.Add(this.濒死);
		}
	}

	private void 拉肚子检测()
	{
		this.拉肚子.SetActive(false);
		int shengyu = PlayerPrefs.GetInt("fooddebuffid/87");
		// Any positive remaining count under this key shows the icon; 精神刺激检测 does the same with
		// its own key.
		if (shengyu > 0)
		{
			this.拉肚子.SetActive(true);
			this.bufflist.Add(this.拉肚子);
		}
	}

	private void 精神刺激检测()
	{
		this.精神刺激.SetActive(false);
		int shengyu = PlayerPrefs.GetInt("fooddebuffid/80");
		if (shengyu > 0)
		{
			this.精神刺激.SetActive(true);
			this.bufflist.Add(this.精神刺激);
		}
	}

	private void 温度检测()
	{
		this.严寒.SetActive(false);
		this.寒冷.SetActive(false);
		this.微冷.SetActive(false);
		this.微热.SetActive(false);
		this.炎热.SetActive(false);
		this.酷热.SetActive(false);
		int wendu = PlayerPrefs.GetInt("温度");
		// -20 and below is 严寒 (the next branch never sees -20), -19 to -1 寒冷, 0 to 15 微冷, 30–49
		// 微热, 50–59 炎热, above 60 酷热. Values 16 to 29 and exactly 60 show none.
		if (wendu <= -20)
		{
			this.严寒.SetActive(true);
			this.bufflist.Add(this.严寒);
		}
		else if (wendu >= -20 && wendu < 0)
		{
			this.寒冷.SetActive(true);
			this.bufflist.Add(this.寒冷);
		}
		else if (wendu >= 0 && wendu <= 15)
		{
			this.微冷.SetActive(true);
			this.bufflist.Add(this.微冷);
		}
		else if (wendu >= 30 && wendu <= 49)
		{
			this.微热.SetActive(true);
			this.bufflist.Add(this.微热);
		}
		else if (wendu >= 50 && wendu <= 59)
		{
			this.炎热.SetActive(true);
			this.bufflist.Add(this.炎热);
		}
		else if (wendu > 60)
		{
			this.酷热.SetActive(true);
			this.bufflist.Add(this.酷热);
		}
	}

	private void Start()
	{
		this.checkIt();
	}

	public void checkIt()
	{
		this.bufflist = new List<GameObject>();
		this.生命检测();
		this.体力检测();
		this.水分检测();
		this.精神检测();
		this.温度检测();
		this.满腹检测();
		this.洗浴检测();
		this.厕所检测();
		this.拉肚子检测();
		this.精神刺激检测();
		for (int i = 0; i < this.qipaolist.Count; i++)
		{
			// Icons are placed only when there are no more icons than slots: three icons and five
			// slots fill slots 0 to 2, while more icons than slots leave every icon where it was.
			if (this.bufflist.Count <= this.qipaolist.Count && this.bufflist.Count > i)
			{
				this.bufflist[i].transform.localPosition = new Vector2(this.qipaolist[i].transform.localPosition.x, this.qipaolist[i].transform.localPosition.y);
			}
		}
	}

	private void Update()
	{
	}
}
