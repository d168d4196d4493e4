/*
 * Plays queued text lines in tishiwenzi one letter at a time. bofang activates the object and
 * starts TypeText, which appends a character every letterPause seconds. After the last character
 * TypeText starts check, which waits two seconds, then plays the next queued line or clears the
 * text and deactivates the object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class juqing : MonoBehaviour {
	public GameObject SaveOb;
	public Dictionary<int, juqingdic> juqing_dic;
	public Text tishiwenzi;
	private string word;
	private float letterPause = 0.05f;
	private string typedText = "I'm Sample,Placeholder,00,2000,example text,live in sample town";
	public List<string> juqingList=new List<string>();
	// Use this for initialization
	void Start () {
	
	}

	public void insertJuqing(string msg){
		juqingList.Add (msg);
	}

	public IEnumerator  check(){
		yield return new WaitForSeconds (2);
		string tempstr=string.Empty;
		if (juqingList.Count >= 1) {
			tempstr = juqingList [0];
			juqingList.RemoveAt(0);
			bofang(tempstr);
		} else {
			typedText = string.Empty;
			gameObject.SetActive(false);
		}

	}
	public void bofang(string tempstr){
		this.gameObject.SetActive (true);
		word = tempstr;
		typedText = string.Empty;
		StartCoroutine(TypeText());
	}

	IEnumerator TypeText(){
		foreach (char letter in word.ToCharArray()) {
			typedText += letter;
			this.tishiwenzi.text = typedText;
			yield return new WaitForSeconds (letterPause);
			// Only the final character starts check; an empty word never does, so the queue stops
			// there.
			if(typedText.Length==word.Length){
				StartCoroutine(check());
			}
		}
	}
	
}
