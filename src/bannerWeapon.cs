/*
 * On click, stores kejiID in PlayerPrefs as the 科技近战 choice for bigType 1 or the 科技远战 choice for
 * bigType 2, then has the active object named 当前装备 redraw its equipped display.
 */
using UnityEngine;

public class bannerWeapon : MonoBehaviour {
    public UnityEngine.UI.Text name;

    public UnityEngine.UI.Text des;
    public int kejiID;

    public int bigType;

    public GameObject Icon;

    public GameObject 装备更换;

    public void OnClick()
    {
        if (bigType == 1)
        {
            PlayerPrefs.SetInt("科技近战", kejiID);
        }
        else if (bigType == 2)
        {
            PlayerPrefs.SetInt("科技远战", kejiID);
        }
        Debug.LogError("bigType ==" + bigType + "kejiID==" + kejiID);
        装备更换 = GameObject.Find("当前装备");
        装备更换.GetComponent<zhuangbeigenghuan>().equipedShow();
    }

}
