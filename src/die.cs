/*
 * Drives the death screen. OnEnable shows the remaining revives, 3 minus those used, and the days
 * survived with a percentage of days plus 1 capped at 99, in Chinese or English per
 * fenge.checklan. dienow wipes all saved data and restarts the main scene; fuhuo revives while
 * fewer than 3 revives are used. Update moves the panel to the origin once life is 0 or less after
 * initialisation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class die : MonoBehaviour
{
	public UnityEngine.UI.Text destx;

	public UnityEngine.UI.Text 超越玩家描述;

	private void Start()
	{
	}

	private void OnEnable()
	{
		int 已复活次数 = PlayerPrefs.GetInt("复活次数");
		int 剩余次数 = 3 - 已复活次数;
		this.destx.text = "可复活" + 剩余次数 + "次";
		if (fenge.checklan() == "en")
		{
			this.destx.text = "revive " + 剩余次数 + " times";
		}
		int 天数 = PlayerPrefs.GetInt("第几天");
		// Example: day 10 gives 11%; day 98 or later gives 99%.
		int 超越百分比 = 1 + 天数;
		if (超越百分比 >= 100)
		{
			超越百分比 = 99;
		}
		string 描述 = string.Concat(new object[]
		{
			"你生存了",
			天数,
			"天，你超过了",
			超越百分比,
			"%的玩家"
		});
		if (fenge.checklan() == "en")
		{
			描述 = string.Concat(new object[]
			{
				"survived",
				天数,
				"day，you Over ",
				超越百分比,
				"% player"
			});
		}
		this.超越玩家描述.text = 描述;
	}

	public void dienow()
	{
		// DeleteAll erases every key, the revive count included, before 生命 is set to 300 for the
		// new game.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("生命", 300);
		SceneManager.LoadScene("main");
	}

	public void fuhuo()
	{
		int 已复活次数 = PlayerPrefs.GetInt("复活次数");
		if (已复活次数 >= 3)
		{
			PlayerPrefs.SetString("tishiwenzi", "复活次数已用完");
			if (fenge.checklan() == "en")
			{
				fenge.tishi("You can't revive");
			}
			else
			{
				fenge.tishi("复活次数已用完");
			}
			return;
		}
		// Life is set to 500 and the revive count grows by 1 before the main scene reloads.
		PlayerPrefs.SetInt("生命", 500);
		已复活次数 = PlayerPrefs.GetInt("复活次数");
		PlayerPrefs.SetInt("复活次数", 已复活次数 + 1);
		SceneManager.LoadScene("main");
		this.OnShowUnityAds();
	}

	private void OnShowUnityAds()
	{
	}

	private void Update()
	{
		if (PlayerPrefs.GetInt("生命") <= 0 && PlayerPrefs.GetInt("人物初始属性完毕") == 1)
		{
			// Moves the panel to local origin, bringing it into view.
			base.transform.localPosition = new Vector2(0f, 0f);
		}
	}
}
