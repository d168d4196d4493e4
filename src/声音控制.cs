/*
 * Each of the four methods shows one button of an on/off pair and hides the other, for music and
 * for sound effects separately; they only change visibility and store no setting.
 */
using UnityEngine;

public class 声音控制 : MonoBehaviour {

    //音乐
    public GameObject 音乐开启按钮;
    public GameObject 音乐关闭按钮;

    //音效
    public GameObject 音效开启按钮;
    public GameObject 音效关闭按钮;

    void Awake() {
        if (PlayerPrefs.GetInt("音乐开启按钮") == 0 && PlayerPrefs.GetInt("音乐关闭按钮") == 0) {
            
        }
    }
    public void 音乐关闭() {
        音乐开启按钮.SetActive(false);
        音乐关闭按钮.SetActive(true);

    }

    public void 音乐开启() {
        音乐开启按钮.SetActive(true);
        音乐关闭按钮.SetActive(false);
    }

    public void 音效关闭() {
        音效开启按钮.SetActive(false);
        音效关闭按钮.SetActive(true);
    }

    public void 音效开启() {
        音效开启按钮.SetActive(true);
        音效关闭按钮.SetActive(false);
    }
}
