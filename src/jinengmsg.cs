/*
 * Draws one skill entry and reports clicks to the panel. show loads the sprite from Resources at
 * ui/jineng/<picture> and writes level as Lv followed by the number. onclick expects the jineng
 * component on the object three parents up.
 */
using UnityEngine;
using UnityEngine.UI;

public class jinengmsg : MonoBehaviour {
    public string picture;
    public int level;
    public GameObject img;
    public Text leveltxt;
    public string mydes;
    public string mytitle;
    // Use this for initialization
    public void show () {
        img.GetComponent<Image>().overrideSprite = Resources.Load("ui/jineng/" + picture, typeof(Sprite)) as Sprite;
        leveltxt.text = "Lv" + level + string.Empty;
    }
    public void onclick()
    {
        
        var parent = gameObject.transform.parent.transform.parent.transform.parent.gameObject;
        parent.GetComponent<jineng>().showDes(mytitle,mydes);
    }
}
