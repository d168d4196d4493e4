/*
 * Forwards text, colour and scale settings onto the one assigned UI Text component.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimMsgScript : MonoBehaviour {
	public Text word;
	public void SetText(string str){
		word.text = str;
	}
	public void SetColor(Color c){
		word.color = c;
	}
	public void SetScale(Vector3 s){
		word.transform.localScale = s;
	}
}
