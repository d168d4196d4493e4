/*
 * quxiao sets this object's local x to 2000 and keeps its local y.
 */
using UnityEngine;

public class shuxinglan : MonoBehaviour {

    public void quxiao() {
        transform.localPosition = new Vector2(2000, transform.localPosition.y);

    }
}
