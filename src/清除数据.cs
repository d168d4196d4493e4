/*
 * Button handler that deletes every PlayerPrefs key and value for the app.
 */
using UnityEngine;

public class 清除数据 : MonoBehaviour {

    public void OnClick() {
        PlayerPrefs.DeleteAll();
    }
}
