/*
 * Click handler that levels up the MyBox on GameManager's BoxUI object.
 */
using UnityEngine;

public class 箱子加号 : MonoBehaviour {

    public void OnClick() {
        GameObject boxUI = GameObject.Find("GameManager").GetComponent<GameManager>().BoxUI;
        boxUI.GetComponent<MyBox>().levelUP();
    }
}
