/*
 * Click handler that puts one item of id 1033 in the bag through initItem, hides its own object
 * when the add returns above 0, and otherwise stores the bag-full message.
 */
using UnityEngine;

public class fenbiansouji:MonoBehaviour{

    public GameObject gridbag;


    public void onclick()
    {
        int added = gridbag.GetComponent<initItem>().add_item_to_bag(1033, 1);
        if (added > 0)
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            //显示提示UI跳出...
            if (fenge.checklan() == "en") {
                fenge.tishi("Insufficient bag space!");
            } else {
                fenge.tishi("背包空间不足!");
            }
        }
    }
}
