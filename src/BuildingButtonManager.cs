/*
 * Creates one UI button per ButtonInfo entry at Start and places each over its world object. The
 * position goes from world space through m_camera to screen space, then into the canvas's local
 * space. Each button's ClickButton gets the entry's id, and its child named "Text" gets the label.
 * Awake publishes this component in the static Instance so buttons can route clicks back to
 * ClickButton(int), which logs the id. Positions are computed only once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ButtonInfo { 
    public GameObject m_building ;  // 人物
    public int m_id;                //id标记了按钮按下，进入哪个场景
    public string m_word;           //按钮上的文字
}

public class BuildingButtonManager : MonoBehaviour
{
    public List<ButtonInfo> m_buttioninfo_list;  // 按钮和相关人物的列表
    List<RectTransform> m_buttion_list;
    public GameObject m_button_prefab; //按钮预制体
    public Transform m_parent; // 框架，用来存放按钮的地方

    public static BuildingButtonManager Instance;  //单例
    public Canvas m_Canvas; // 画布，生成按钮
    public Camera m_camera; // 用哪个摄像机

    void Awake()
    {
        Instance = this;
    }
    // Use this for initialization
    void Start()
    {
        foreach (ButtonInfo buttonInfo in m_buttioninfo_list)
        {
            Vector2 pos = WordToScenePoint(buttonInfo.m_building.transform.position);
            GameObject buttonObj = Instantiate(m_button_prefab);
            buttonObj.transform.SetParent(m_parent);
            // SetParent keeps the world transform by default, which rescales the button to cancel
            // the parent's scale, so the local scale is reset to one afterwards.
            buttonObj.GetComponent<RectTransform>().localScale = Vector3.one; 

            buttonObj.GetComponent<RectTransform>().anchoredPosition = pos;
            ClickButton button = buttonObj.GetComponent<ClickButton>();
            button.m_id = buttonInfo.m_id;

            Text text = buttonObj.transform.Find("Text").GetComponent<Text>();
            text.text = buttonInfo.m_word;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator UpdatePosition()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
        }
    }


    public Vector2 WordToScenePoint(Vector3 wordPosition)
    {
        Vector2 scenePoint;

        // The canvas's own worldCamera is passed for the screen-to-canvas step (null for an
        // overlay canvas). m_camera is used only to project the building.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(m_Canvas.transform as RectTransform, m_camera.WorldToScreenPoint(wordPosition), m_Canvas.worldCamera, out scenePoint);
        return scenePoint;
    }

    public void ClickButton(int id)
    {
        Debug.Log("按下id = " + id);
    }
}
