using UnityEngine;
using System.Collections.Generic;
using gxstructs;



public class monsterfight : MonoBehaviour {
	public int Id;
	public string Name;
	public int Hp;//生命值
	public int Atk;//攻击力
	public int atkRange;//攻击范围
	public int Speed;//速度
	public int DefenceA;
	public int DefenceB;
	public int DefenceC;//防御力
	public List<int> dropItemIDList = new List<int>();
	public List<int> dropMostNumList = new List<int>();
	public List<int> dropPercentList = new List<int>();
	public Dictionary<int, monster> monster_dic;
	int nai = 100;//玩家生命
	
	void Start () {
		
	}
	/// <summary>
	/// nai, the player's health, starts at 100 and keeps what each call takes off it: Atk per call,
	/// and the player dies once it reaches 0. Hp drops by 10 per call.
	/// </summary>
	public void attackmonster(GameObject me){
		int dmg = 10;
		Hp = Hp - dmg;
		nai -= Atk;

		if(nai<=0){
			Mydie();
			return;
		}
	
	}
	public void Mydie(){
		Debug.LogError("我方死亡");
		// Reloads scene 0, throwing away the whole current state.
		Application.LoadLevel(0);

	}
	public void MonsterDie(){
		//掉落物品
		dropAward();
	
	}
	//加载掉落物品
	public void dropAward(){
		
		// The three drop lists must have equal length; a shorter percent or count list throws.
		for(int i=0;i<dropItemIDList.Count;i++){
			
			// Range(0,100) gives 0..99 and the test is <, so a percent of 30 drops on 30 of 100
			// rolls and 0 never drops.
			int QueRandom = Random.Range(0,100);// 抽取0-100随机概率值，再判断，掉落c 或者不掉落
				if(QueRandom<dropPercentList[i]){
					// The upper bound is exclusive, so the count runs 1..max; a max below 1 always
					// yields 1.
					int QueRandom2 = Random.Range(1,dropMostNumList[i]+1); // 抽取1-c物品的随机数
						 AddItem(dropItemIDList[i],QueRandom2);
					
				}		
				
				
		}
		
	}
	
	
	public void AddItem(int id,int num){
		Debug.LogError("id add ++++ "+num);
	}
	/// <summary>
	/// Each part must parse as an int; an empty string or a trailing '|' makes int.Parse throw.
	/// </summary>
	public void dropItemIDListAdd(string dropid){
		dropItemIDList.Clear();
		string[] words = dropid.Split('|');
		foreach(string ss in words)
		{
			
			dropItemIDList.Add(int.Parse(ss.ToString()));
		}
	}
	public void dropMostNumListAdd(string dropnum){
		dropMostNumList.Clear();
		string[] words = dropnum.Split('|');
		foreach(string ss in words)
		{
			
			dropMostNumList.Add(int.Parse(ss.ToString()));
		}
	}
	public void dropPercentListAdd(string dropper){
		dropPercentList.Clear();
		string[] words = dropper.Split('|');
		foreach(string ss in words)
		{
			
			dropPercentList.Add(int.Parse(ss.ToString()));
		}
	}
	void Update () {
		
	}
}
