/*
 * Gates each crafting building behind a kill count read from PlayerPrefs "消灭怪物数量". minNum 10001
 * needs 50 kills, 20001 needs 10 and 30001 needs 30. Below the threshold it shows the tip box
 * "引导提示框" with the current count and returns. Otherwise it opens 制造台, hides 主界面建筑 and calls the
 * maketable on gridbag with minNum. Any other minNum opens without a check.
 */
using UnityEngine;

public class maketableBtn : MonoBehaviour {
	public GameObject 主界面建筑;
	public GameObject 制造台;
	public GameObject gridbag;
	
	public int minNum;
	public int maxNum;
	
	public void OnClick()
	{
		if(minNum==10001)
		{
			int killNum =PlayerPrefs.GetInt("消灭怪物数量");
			
			if(killNum<50)
			{
				GameObject Otip=GameObject.Find("引导提示框");
				Otip.GetComponent<yindaokuang>().showTxt("医疗箱-解锁条件：消灭丧尸("+killNum+"|50)","医疗箱可以生产药品");
				Otip.GetComponent<yindaokuang>().openUI();
				return;
			}
		}
		
		if(minNum==20001)
		{
			int killNum =PlayerPrefs.GetInt("消灭怪物数量");
			
			if(killNum<10)
			{
				GameObject Otip=GameObject.Find("引导提示框");
				Otip.GetComponent<yindaokuang>().showTxt("厨房-解锁条件：消灭丧尸("+killNum+"|10)","厨房可以用来生产食物");
				Otip.GetComponent<yindaokuang>().openUI();
				return;
			}
		}
		
		if(minNum==30001)
		{
			int killNum =PlayerPrefs.GetInt("消灭怪物数量");
			
			if(killNum<30)
			{
				
				
				GameObject Otip=GameObject.Find("引导提示框");
				Otip.GetComponent<yindaokuang>().showTxt("制造台-解锁条件：消灭丧尸("+killNum+"|30)","可以生产零件、布匹、子弹等物品");
				Otip.GetComponent<yindaokuang>().openUI();
				return;
			}
		}
		
		制造台.SetActive(true);
		主界面建筑.SetActive(false);
		gridbag.GetComponent<maketable>().show(minNum);
	}
}
