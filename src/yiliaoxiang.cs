/*
 * Shows the count from yiliaoNum as "X" plus the number, refreshing it on start, on enable and
 * after each use.
 */
using UnityEngine;
using UnityEngine.UI;

public class yiliaoxiang : MonoBehaviour {
    public GameObject GameManager;
    public Text tx;
	// Use this for initialization
	void Start () {
        show();
    }
    void OnEnable() {
        show();
    }
    public void show() {
        tx.text = "X" + GameManager.GetComponent<GameManager>().yiliaoNum();
    }
	public void OnClick() {
        GameManager.GetComponent<GameManager>().yiliaoUse();
        show();
    }
}
