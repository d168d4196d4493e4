/*
 * Only a button named 更换近程武器 responds: it opens kejiUI and rebuilds its kejibox grid.
 */
using UnityEngine;

public class WeaponChange : MonoBehaviour {

    public GameObject kejiboxGrid;

    public GameObject kejiUI;

   public void OnClick()
    { 
        if (this.name == "更换近程武器")
        {

            kejiUI.SetActive(true);
            kejiboxGrid.GetComponent<kejibox>().show();
        }
        
    }
}
