using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class questChoice : MonoBehaviour {
	public GameObject BookOb;
	public GameObject zhandou;
	public GameObject SaveOB;
	public Dictionary<int,datidic> dati_dic;
	public string wenti;
	public string daan1;
	public string daan2;
	public string daan3;
	public string daan4;
	public string truth;
	public Text qu;
	public Text t1;
	public Text t2;
	public Text t3;
	public Text t4;
	public GameObject duihao1;
	public GameObject duihao2;
	public GameObject duihao3;
	public GameObject duihao4;
	int index1;
	int index2;
	int index3;
	int index4;
	public int 错误题目编号;
	int wentiID;
	/// <summary>
	/// Picks a question and shuffles its four answers onto the four text fields; the first answer
	/// is always the correct one.
	/// </summary>
	public void show()
	{
		dati_dic=SaveOB.GetComponent<InitXml>().get_dati_dic();
		// Int Range excludes the upper bound, so Count+1 lets the last key be picked; keys are
		// assumed to run from 1 to Count.
		wentiID=Random.Range(1,dati_dic.Count+1);
		index1=wentiID;
		// index2 to index4 are computed but only index1 (equal to wentiID) is used below.
		index2=index1+Random.Range(10,50);
		if(index2>dati_dic.Count)
		{
			index2=index2-dati_dic.Count;
		}
		index3=index2+Random.Range(10,50);
		if(index3>=dati_dic.Count)
		{
			index3=index2-dati_dic.Count;
		}
		index4=index3+Random.Range(10,50);
		if(index4>=dati_dic.Count)
		{
			index4=index3-dati_dic.Count;
		}
		if(index1==0)
		{
			index1=Random.Range(1,dati_dic.Count);
		}
		if(index2==0)
		{
			index2=Random.Range(1,dati_dic.Count);
		}
		if(index3==0)
		{
			index3=Random.Range(1,dati_dic.Count);
		}
		if(index4==0)
		{
			index4=Random.Range(1,dati_dic.Count);
		}

		datidic tempdic=dati_dic[wentiID];
		wenti=tempdic.Question;
		daan1=dati_dic[index1].Answer1;
		daan2=dati_dic[index1].Answer2;
		daan3=dati_dic[index1].Answer3;
		daan4=dati_dic[index1].Answer4;
		truth=daan1;
		List<Text> daanTxList=new List<Text>();
		daanTxList.Add(t1);
		daanTxList.Add(t2);
		daanTxList.Add(t3);
		daanTxList.Add(t4);

		qu.text=wenti;
		// Each answer goes to a random remaining field, so the correct answer's position varies.
		Text randomObj=daanTxList[Random.Range(0,daanTxList.Count)];
		randomObj.text=daan1;
		daanTxList.Remove(randomObj);
		randomObj=daanTxList[Random.Range(0,daanTxList.Count)];
		randomObj.text=daan2;
		daanTxList.Remove(randomObj);
		randomObj=daanTxList[Random.Range(0,daanTxList.Count)];
		randomObj.text=daan3;
		daanTxList.Remove(randomObj);
		randomObj=daanTxList[Random.Range(0,daanTxList.Count)];
		randomObj.text=daan4;
		daanTxList.Remove(randomObj);

		duihao1.SetActive(false);
		duihao2.SetActive(false);
		duihao3.SetActive(false);
		duihao4.SetActive(false);

	}
	public void autoAnswer()
	{
		answer(t1);
	}
	/// <summary>
	/// Ignored when the battle object is inactive. Every field matching the correct answer gets a
	/// tick, then a right answer attacks, a wrong one records the question and chosen answer in the
	/// book and the wrong-answer list, and misses.
	/// </summary>
	public void answer(Text Tx)
	{
		if(!zhandou.activeSelf)
		{
			return;
		}
		if(t1.text==truth)
		{
			duihao1.SetActive(true);
		}
		if(t2.text==truth)
		{
			duihao2.SetActive(true);
		}
		if(t3.text==truth)
		{
			duihao3.SetActive(true);
		}
		if(t4.text==truth)
		{
			duihao4.SetActive(true);
		}
		if (Tx.text == truth) {
			StartCoroutine(zhengque());
		} else {
			int xuanze = 1;
			if (daan1 == Tx.text) {
				xuanze = 1;
			} else if (daan2 == Tx.text) {
				xuanze = 2;
			} else if (daan3 == Tx.text) {
				xuanze = 3;
			} else if (daan4 == Tx.text) {
				xuanze = 4;
			}
			BookOb.GetComponent<book> ().insert (wentiID, xuanze);
			int cishu = PlayerPrefs.GetInt ("错误次数");
			PlayerPrefs.SetString ("wrongwords" + cishu, wenti + "," + daan1 + "," + daan2 + "," + daan3 + "," + daan4 + "," + new List<int> (dati_dic.Keys).IndexOf (wentiID));
			PlayerPrefs.SetInt ("错误次数", cishu + 1);
			StartCoroutine (cuowu ());
		}
	}
	IEnumerator cuowu()
	{
		yield return new WaitForSeconds(0.5f);
		// Moving the panel 1000 units down hides it without deactivating, so the coroutine still
		// runs.
		transform.localPosition=new Vector2(transform.localPosition.x,0-1000);
		zhandou.GetComponent<zhandou>().attackMiss();
	}
	IEnumerator zhengque()
	{
		yield return new WaitForSeconds(0.5f);
		transform.localPosition=new Vector2(transform.localPosition.x,0-1000);
		zhandou.GetComponent<zhandou>().stop=1;
		zhandou.GetComponent<zhandou>().attackmonster("1");
	}
	// Use this for initialization
	void Start () {
		dati_dic=SaveOB.GetComponent<InitXml>().get_dati_dic();
		show ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
