/*
 * Button handler that runs 外出ui's backHome, then has copyMapList clear its buttons, passing this
 * object.
 */
using UnityEngine;

public class 回家msg : MonoBehaviour {

	public void backHome () {
        GameObject.Find("外出界面").GetComponent<外出ui>().backHome();
        GameObject.Find("建筑按钮").GetComponent<copyMapList>().newButtons("clear", this.gameObject);
    }
}
