/*
 * Controls the outing screen: enabling it shows 小圆点, switches the music and moves the camera to
 * the map view, and disabling it hides 小圆点. Buttons handle returning home, departing, and moving
 * the bag in or out.
 */
using UnityEngine;

public class 外出ui : MonoBehaviour {
    public GameObject GameM;
    public GameObject boxUI;
    public GameObject gridBag;
    public GameObject 摄像机;
    public GameObject 小圆点;
    public GameObject map;
    public GameObject 建筑ob;

    public GameObject 冒险ui;
    public GameObject 背包;

    public GameObject 背包打开按钮;
    public GameObject 背包关闭按钮;
    public GameObject 背包Mask;

	void Start () {
        InitMap();
        小圆点.SetActive(true);
	}

    void OnEnable()
    {
        小圆点.SetActive(true);
        InitMap();
    }

    void OnDisable() {
        小圆点.SetActive(false);
    }

    public void backBtn(GameObject UI)
    {
        UI.SetActive(false);
    
    }
    /// <summary>
    /// Order: the building object comes back, the outing screen object is hidden (found by name, so
    /// it must be active), then carried items go to the box before the bag is restored.
    /// </summary>
    public void backHome()
    {
        建筑ob.SetActive(true);
        GameObject.Find("外出界面").SetActive(false);
        GameM.GetComponent<GameManager>().MoveItemsToBox();
        gridBag.GetComponent<initItem>().bag_restore();
    }
    public void 出发()
    {
        Debug.LogError("从外出界面出发");
        冒险ui.SetActive(true);
        GameObject.Find("外出界面").SetActive(false);

    }
    public void InitMap()
    {
        GameObject.Find("Sound").GetComponent<SoundManager>().音乐修改(2);//野外音乐
        摄像机.GetComponent<CameraControl>().Map();
    }

    public void openbag() 
    {
        boxUI.SetActive(false);
        背包.transform.localPosition = new Vector2(-100,-70);
        背包关闭按钮.SetActive(true);
        背包打开按钮.SetActive(false);
        背包Mask.SetActive(true);

    }
    public void closebag()
    {
        boxUI.SetActive(true);
        // closebag undoes openbag step by step; the bag is moved to x 1500 rather than
        // deactivated.
        背包.transform.localPosition = new Vector2(1500, -70);
        背包关闭按钮.SetActive(false);
        背包打开按钮.SetActive(true);
        背包Mask.SetActive(false);
    }
}
