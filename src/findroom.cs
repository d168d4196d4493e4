/*
 * Each frame, unless 怪物下沉 is 1, snaps this object onto target and ca onto point, then turns ca and
 * this object's first child to opposite yaws chosen by the target's fangxiang code.
 */
using UnityEngine;

public class findroom:MonoBehaviour{
    public GameObject ca;
    public GameObject enemy,point,target;
    void Start(){
    }
    //寻找锚点
    void Update(){
        if (PlayerPrefs.GetInt ("怪物下沉") == 1) {
            return;
        }
        int par = target.GetComponent<fangxiang> ().par;
        float enemyRot1 = 0;
        float enemyRot2 = 0;
        // Codes 1 to 4 give the yaw pairs (-90,90), (90,-90), (0,-180) and (180,0); any other code
        // leaves both at 0.
        if (par == 1) {
            enemyRot1 = -90;
            enemyRot2 = 90;
        } else if (par == 2) {
            enemyRot1 = 90;
            enemyRot2 = -90;
        } else if (par == 3) {
            enemyRot1 = 0;
            enemyRot2 = 0-180;
        } else if (par == 4) {
            enemyRot1 = 180;
            enemyRot2 = 0;
        }
            gameObject.transform.SetParent (target.transform);
            gameObject.transform.localPosition = new Vector3 (0, 0, 0);
            ca.transform.SetParent (point.transform);
            ca.transform.localPosition = new Vector3 (0, 0, 0);
            ca.transform.rotation = Quaternion.Euler (0, enemyRot1, 0);
        transform.GetChild(0).transform.rotation = Quaternion.Euler(0,enemyRot2,0);
    }
}
