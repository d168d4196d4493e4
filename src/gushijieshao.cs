/*
 * Story intro steps: jixubtn1 swaps panel ui1 for ui2, and jixubtn2 loads scene index 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class gushijieshao : MonoBehaviour {
    public GameObject ui1;
    public GameObject ui2;
    public GameObject ui3;
    public void jixubtn1() {
        ui1.SetActive(false);
        ui2.SetActive(true);
    }
    public void jixubtn2()
    {
        Application.LoadLevel(1);
    }  

}
