/*
 * Shows or hides a marker from a per-name PlayerPrefs flag, rechecked on every enable, and fades
 * its Image toward 0.6 alpha over 0.6 seconds.
 */
using UnityEngine;

public class checkActive : MonoBehaviour
{
	private void Start()
	{
		base.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0.6f, 0.6f, true);
	}

	private void OnEnable()
	{
		this.check();
	}

	public void check()
	{
		base.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0.6f, 0.6f, true);
		// An object named 箱子 stays visible whatever its flag holds; any other needs the flag key
		// for its name to equal exactly 1.
		if (PlayerPrefs.GetInt("建筑标记" + base.name) == 1 || base.name == "箱子")
		{
			base.gameObject.SetActive(true);
		}
		else
		{
			base.gameObject.SetActive(false);
		}
	}

	private void Update()
	{
	}
}
