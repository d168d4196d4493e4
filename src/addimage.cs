/*
 * addimg overrides the image's displayed sprite with one loaded from Resources.
 */
using UnityEngine;

public class addimage : MonoBehaviour {


    public UnityEngine.UI.Image img;

   public  void addimg()
    {
        Debug.Log("1111111111111111");
        img.overrideSprite = Resources.Load("666", typeof(Sprite)) as Sprite;
    }
}
