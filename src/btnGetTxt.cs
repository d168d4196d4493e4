/*
 * Drives one map-location button. mytxt sets its label and records its map template. onClick
 * reports the button to the UI manager; when the "btnGetTxt" PlayerPrefs flag is set, it also
 * sends travel to that location and clears the flag. When isUpdate is on, Update pins the button
 * to the screen position of the head transform and scales it by how much closer or farther the
 * camera is than it was at Start.
 */
using UnityEngine;
using UnityEngine.UI;
using HutongGames.PlayMaker;

public class btnGetTxt : MonoBehaviour
{

    public GameObject pictrue;
    public Text tx;
    public GameObject 地图模板;
    /// <summary>
    /// Camera-to-head distance captured once in Start; Update divides it by the current distance to
    /// get the button's scale.
    /// </summary>
    private float distance;
    public Camera ca;
    public Transform head;
    public Image thisBtn;
    public bool isUpdate;

    public void mytxt(string str, GameObject 模板)
    {
        tx.text = str;
        // The "Jamba Juice" entry gets a different label and its own sprite: the label is
        // "shelter" when fenge.checklan() returns "en", and 庇护所 otherwise.
        if (str == "Jamba Juice")
        {
            tx.text = "庇护所";
            if (fenge.checklan() == "en")
            {
                tx.text = "shelter";
            }
            pictrue.GetComponent<Image>().overrideSprite = Resources.Load("ui/zhiye/yiliaozhiyu", typeof(Sprite)) as Sprite;
        }
        地图模板 = 模板;
        // The template is pushed to the 小圆点 object and its xiaoyuandian component only when 小圆点
        // exists; otherwise only the local 地图模板 is kept.
        if (GameObject.Find("小圆点") == null)
        {
            return;
        }
        GameObject.Find("小圆点").GetComponent<xiaoyuandian>().地图模板 = 模板;
        GameObject.Find("小圆点").GetComponent<xiaoyuandian>().地图模板名 = 模板.name;
    }

    public void onClick()
    {
		GameObject.Find ("小圆点").GetComponent<xiaoyuandian> ().地图模板 = 地图模板;
        GameObject.Find("UIManager").GetComponent<UIManager>().guanqiaxinxi(this.gameObject);
        // GetInt returns 0 for a missing key, so without the flag a click only shows location
        // info. Both travel branches delete the key, so each time the flag is set it allows one
        // trip.
        if (PlayerPrefs.GetInt("btnGetTxt") == 0)
        {
            return;
        }
        if (this.name == "Jamba Juice")
        {
            GameObject.Find("建筑按钮").GetComponent<copyMapList>().newButtons("clear", this.gameObject);
            this.transform.parent.GetComponent<copyMapList>().moveToRoom(this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y);
            this.transform.localScale = new Vector2(2, 2);
            PlayerPrefs.DeleteKey("btnGetTxt");
            PlayerPrefs.SetInt("当前所在地", 0);
            return;
        }
        GameObject enemy = GameObject.Find("enemy");
        // The room is looked up by the label text, and its first child becomes the enemy's point,
        // so that room object must exist and have at least one child.
        GameObject room = GameObject.Find(tx.text);
        enemy.GetComponent<findroom>().target = room;
        enemy.GetComponent<findroom>().point = enemy.GetComponent<findroom>().target.transform.GetChild(0).gameObject;
        GameObject.Find("建筑按钮").GetComponent<copyMapList>().newButtons("clear", this.gameObject);
        this.transform.parent.GetComponent<copyMapList>().moveToRoom(this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y);
        PlayerPrefs.DeleteKey("btnGetTxt");
        // 当前所在地 becomes 1 for a trip away and 0 in the "Jamba Juice" branch; buildingBtn.OnEnable
        // reads it to decide whether to open the outing screen.
        PlayerPrefs.SetInt("当前所在地", 1);

    }

    void Start()
    {
        distance = Vector3.Distance(head.position, ca.transform.position);
    }

    // Update is called once per frame
    void Update()
    {
        // Without isUpdate the button keeps whatever position and scale the layout gave it.
        if (!isUpdate) return;
        float now = Vector3.Distance(head.position, ca.transform.position);
        // Scale is inverse to distance: a Start distance of 10 with a current distance of 5 gives
        // scale 2, and a current distance of 20 gives 0.5.
        float x = distance / now;
        Vector2 pos = ca.WorldToScreenPoint(head.position);//将世界坐标转换成UGUI可以使用的坐标
        thisBtn.rectTransform.position = pos;//最后赋值给要变换的目标
        thisBtn.rectTransform.localScale = Vector3.one * x;
    }
}
