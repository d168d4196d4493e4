/*
 * Button handler that opens room roomID through UIManager, then saves roomID in PlayerPrefs as
 * temp_current_guanqia.
 */
using UnityEngine;
using UnityEngine.UI;

public class 狩猎模板 : MonoBehaviour {
    public Text name;
    public int roomID;

    public void 狩猎() {
        GameObject.Find("UIManager").GetComponent<UIManager>().roomTypeSelect(roomID);
        PlayerPrefs.SetInt("temp_current_guanqia",roomID);
    }
}
