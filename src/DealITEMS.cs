/*
 * Gathers bag item ids and counts from saved slots 1 to 100 into two parallel lists, one entry per
 * distinct id.
 */
using UnityEngine;
using System.Collections.Generic;

/*
处理冰箱和背包中的物品id和数量
用于科技操作界面传递参数
*/
public class DealITEMS : MonoBehaviour {
	public List<int> ItemIdList=new List<int>();
	public List<int> ItemNumList=new List<int>();

	void OnEnable(){
	}
	public void getBagItems(){//获取背包中物品
		for (int i = 0; i < 100; i++) {
			int sn=i+1;
			int id=PlayerPrefs.GetInt("bag_item_"+sn+"_id");
			int count=PlayerPrefs.GetInt("bag_item_"+sn+"_count");
			if(id>0&&count>0){
				// Repeated ids merge into one entry: slots holding id 5 with counts 2 and 3 give a
				// single entry of 5.
				int index=ItemIdList.IndexOf(id);
				if(index<0){
					ItemIdList.Add(id);
					ItemNumList.Add(count);
				}else{
					ItemNumList[index]+=count;
				}
			}
		}
	}
	public void getBoxItems(){
	}
}
