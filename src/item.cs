/*
 * Backs one inventory slot. It holds the item's table values, its count and its UI pieces, and it
 * forwards clicks to the GameManager found by name. A click either selects this slot or opens the
 * item detail box for the slot's parent object.
 */
using UnityEngine;
using UnityEngine.UI;

public class item : MonoBehaviour
{
	public string Attackcoststr;//攻击时所需物品ID

	public int itemId; 	
	public int equip;
	public string itemName;
	public int count;
	public Image img;

	public Image 底框;

	public GameObject kuang;
	public GameObject equipkuang;
	public string itemDes;
	public string itemIcon;
	public GameObject gameM;

	public Text textnum;

	public string Equipmentattribute;
	public string words;
	public string colour;
	public string type;

	public string ShuxingStr;

	public int fooddebuffid;
	public int foodprobability;

    public string buffStr;//使用道具，buff情况

	public int 水分;
	public int 满腹;

	public int 体力;
	public int 生命;

	public int 温度;

	public int 精神;

	public int 感染;

	public int 耐久;
	public int 耐久临时;

	public string sound;

    public int use; //,每次战斗，会判断一遍
	// Use this for initialization
	void Start () {

		gameM = GameObject.Find ("GameManager");
        // The count label is refreshed only in Start, showDes2 and showDes3, so changing count by
        // itself leaves textnum showing the old number.
        textnum.text = count + string.Empty;
    }
    public void 物品属性框弹出()
    {
        // While an object named 通用掉落模板 exists in the scene, the detail box is not opened.
        GameObject diaoluo = GameObject.Find("通用掉落模板");
        if (diaoluo != null)
        {
            return;
        }
        gameM = GameObject.Find("GameManager");
        // The GameManager is looked up by name again on each click instead of reusing gameM from
        // Start.
        gameM.GetComponent<GameManager>().道具属性框显示(transform.parent.gameObject);
    }
    public void showDes()
	{
		var obj = this.gameObject;
		gameM = GameObject.Find("GameManager");
		gameM.GetComponent<GameManager> ().select (obj);
        GameObject diaoluo = GameObject.Find("通用掉落模板");
        if (diaoluo != null)
        {
            return;
        }
    }


    public void showDes2()
    {
        textnum.text = count + string.Empty;
        // Also makes the kuang highlight visible, which showDes3 does not do.
        kuang.SetActive(true);
    }
    public void showDes3()
    {
        textnum.text = count + string.Empty;
    }
    // Update is called once per frame
    void Update () {

	}

}
