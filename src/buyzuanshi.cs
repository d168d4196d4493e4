/*
 * Adds zuanshiNum to the integer stored under "钻石" and passes a success message to fenge.tishi, in
 * English when fenge.checklan returns "en".
 */
using UnityEngine;
using HutongGames.PlayMaker;
using UnityStandardAssets.ImageEffects;

using UnityEngine.UI;

public class buyzuanshi : MonoBehaviour
{
	


	public void buy (int zuanshiNum)
	{
		// GetInt yields 0 for a missing key, so a first purchase of 50 stores 50.
		int zuanshi = PlayerPrefs.GetInt ("钻石"); 
		zuanshi += zuanshiNum;
		PlayerPrefs.SetInt ("钻石", zuanshi);
		if (fenge.checklan() == "en") {
			fenge.tishi ("Buy Success!");
		} else {
			fenge.tishi ("购买成功");
		}

	}

	public void buylose ()
	{
		PlayerPrefs.SetString ("tishiwenzi", "购买失败");
	}
}
