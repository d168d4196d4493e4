/*
 * Button that adds getNum of productId to the bag through initItem.add_item_to_bag, then hides
 * itself, so each press grants the items once.
 */
using UnityEngine;
using UnityEngine.UI;

public class itemget : MonoBehaviour {
    public int productId;
	public int getNum = 1;

	public GameObject 背包;
	public Text itemNumtxt;

	public void onClick(){
		Debug.LogError ("我欲点击物品进行回收,此时productId=="+productId+"getNum=="+getNum);

        背包.GetComponent<initItem> ().add_item_to_bag (productId, getNum);
		this.gameObject.SetActive (false);
	}
}
