/*
 * Moves this dot toward a target and, once it is close, saves where it stopped and starts the
 * selected map. Start restores the last saved position. Update steps the dot each frame while the
 * target is named 可跟随. On arrival it renames the target, writes the position to PlayerPrefs, and
 * finds the map under gridMap when none is assigned. Then it either calls backHome and 消耗时间 for
 * the map named Jamba Juice, or records 当前地图ABC and calls 出发.
 */
using UnityEngine;

public class xiaoyuandian : MonoBehaviour {
    public GameObject GameM;
    public GameObject gridBag;
    //小圆点目标
    public GameObject target;
    //当前地图
    public GameObject 地图模板;
    
    //地图的父级对象
    public GameObject gridMap;
    //地图的名称
    public string 地图模板名= string.Empty;
    void Start () {
        //读取上次小圆点的位置
        if (PlayerPrefs.GetFloat("yuandian/x") != 0 || PlayerPrefs.GetFloat("yuandian/y") != 0|| PlayerPrefs.GetFloat("yuandian/z") != 0) {
            this.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("yuandian/x"),PlayerPrefs.GetFloat("yuandian/y"), PlayerPrefs.GetFloat("yuandian/z"));
        }
    }
    void Update () {
        if (target==null) {
            return;
        }
        if (target.name!= "可跟随") {
            return;
        }
        // Arrival is a box test on x and y only: with the target at (20,3) and the dot at (0,0),
        // dx is 20 > 5, so the dot keeps moving; z is never compared.
        if (target.transform.localPosition.x - this.transform.localPosition.x > 5 || target.transform.localPosition.x - this.transform.localPosition.x < -5 || target.transform.localPosition.y - this.transform.localPosition.y > 5 || target.transform.localPosition.y - this.transform.localPosition.y < -5) {
            // Dividing the offset by its length gives a unit direction, so the dot moves 100 units
            // per second whatever the distance.
            this.transform.Translate((target.transform.localPosition - this.transform.localPosition - new Vector3(0, 0,0))/ Vector3.Distance(target.transform.localPosition, this.transform.localPosition) * 100 * Time.deltaTime);
        } else{
            // After the rename, later Updates return early, so these arrival steps run once per
            // 可跟随 target.
            target.name = "不可跟随";
            PlayerPrefs.SetFloat("yuandian/x", this.transform.localPosition.x);
            PlayerPrefs.SetFloat("yuandian/y", this.transform.localPosition.y);
            PlayerPrefs.SetFloat("yuandian/z", this.transform.localPosition.z);
            if (地图模板 == null) {
                // If several children share the name, the last one found wins.
                foreach (Transform mapChild in gridMap.transform) {
                    if (mapChild.name == 地图模板名) {
                        地图模板 = mapChild.gameObject;
                    }
                }

            }
            if (地图模板.name == "Jamba Juice") {
                GameObject.Find("回庇护所").GetComponent<回家msg>().backHome();
                地图模板.GetComponent<mapMsg>().消耗时间();
            } else {
                PlayerPrefs.SetString("当前地图ABC", 地图模板.name);
                地图模板.GetComponent<mapMsg>().出发();
            }          
        }
	}
}
