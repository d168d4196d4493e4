/*
 * Records the clicked option's ID in PlayerPrefs under a key chosen by its attribute. It then
 * opens and fills the quest panel, resets the countdown bar's scale while toggling it off and on,
 * and hides the ancestor three levels up.
 */
using UnityEngine;

public class kejiboxOB : MonoBehaviour {

	public int ID;
	public string attribute;
	
	public void OnClick()
	{
		
		// Attributes other than these two store nothing, but the quest panel still opens.
		if(attribute=="近战攻击")
		{
			Debug.LogError("你选择了一个近战攻击科技"+ID+"         "+Random.Range(1,99999));
			PlayerPrefs.SetInt("科技近战",ID);
		}
		else if(attribute=="远程攻击")
		{
			Debug.LogError("你选择了一个远程攻击科技"+ID+"         "+Random.Range(1,99999));
			PlayerPrefs.SetInt("科技远战",ID);
		}
		
		//显示quest
		
		GameObject questOB=transform.parent.GetComponent<kejibox>().questOB;
		questOB.SetActive(true);
		questOB.GetComponent<questChoice>().show();
		
		GameObject timeOB=GameObject.Find("时间倒计时透明条");
		timeOB.SetActive(false);
		timeOB.transform.localScale=new Vector3 (1,1,1);
		timeOB.SetActive(true);
		questOB.transform.localPosition=new Vector2 (204,-330);
		
		transform.parent.parent.parent.gameObject.SetActive(false);
		
	}
}
