/*
 * Fills a panel of picture buttons from the yindao entries, then shows one entry's text and large
 * picture when its button is clicked. Start selects the first button so the panel never opens
 * empty.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class yindao : MonoBehaviour {
    public Dictionary<int, yindaodic> yindao_dic;

    public GameObject iconOb;
    public Image BigImage;
    public GameObject saveob;
    public Text 介绍文字;

    public List<GameObject> btnList = new List<GameObject>();
    public List<Image> iconList = new List<Image>();
    // Use this for initialization
    void Start () {
        yindao_dic = saveob.GetComponent<InitXml>().get_yindao_dic();
        btnList = new List<GameObject>();
        // Entries are read by keys 1 to Count, so the keys must run without gaps. Child i of
        // iconOb is taken, which skips child 0, while iconList is indexed from 0.
        for (int i=1;i<=yindao_dic.Count;i++) {
            yindaodic yindao_one = yindao_dic[i];
            btnList.Add(iconOb.transform.GetChild(i).gameObject);
            Image iconImage = iconList[i-1];
            iconImage.overrideSprite = Resources.Load("food/"+ yindao_one.picture1, typeof(Sprite)) as Sprite;
            }
        btnOnclick(btnList[0]);
    }
    public void btnOnclick(GameObject ob) {
        string btnName = ob.name;
        for (int i = 1; i <= yindao_dic.Count; i++) {
            yindaodic yindao_one = yindao_dic[i];
            // A button is matched to an entry by object name. If nothing matches, the text and
            // image are left unchanged; with duplicate names, the last entry wins.
            if (btnName==yindao_one.name) {
                介绍文字.text= yindao_one.brief;
                BigImage.overrideSprite = Resources.Load("food/" + yindao_one.picture1, typeof(Sprite)) as Sprite;
            }
        }

    }
    public void quit() {
        this.gameObject.SetActive(false);
    }
    public void open() {
        this.gameObject.SetActive(true);
    }
}
