/*
 * A rising popup. SetText activates it with the given string, and Update then moves it up 1 local
 * unit per frame. Once y passes 30 it hides itself and resets y to -90, ready for the next
 * SetText.
 */
using UnityEngine;
using UnityEngine.UI;

public class tishiwenzi : MonoBehaviour {
    public Text tx;
    
	// Use this for initialization
	void Start () {
	
	}
    public void SetText(string str) {
        gameObject.SetActive(true);
        tx.text = str;
    }
	// Update is called once per frame
	void Update () {
        if (transform.localPosition.y > 30)
        {
            transform.gameObject.SetActive(false);
            transform.localPosition = new Vector2(transform.localPosition.x, -90);
            return;
        }
        transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y + 1);
	}
}
