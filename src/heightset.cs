/*
 * SetGridHeight reads this object's GridLayoutGroup and child count, then moves the object 1000
 * units down in local space, so each call adds to the offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class heightset : MonoBehaviour {

    public void SetGridHeight(int num)
    {
        GridLayoutGroup gridLayoutGroup = this.GetComponent<GridLayoutGroup>();

        float childCount = this.transform.childCount;

        float height = childCount * gridLayoutGroup.cellSize.y;

        
        this.transform.localPosition = new Vector2(this.transform.localPosition.x, this.transform.localPosition.y - 1000);
    }
}
