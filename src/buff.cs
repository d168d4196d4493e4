/*
 * At Start, fetches the buff dictionary from the InitXml component on the object named "save"; two
 * public lists hold buff ids.
 */
using UnityEngine;
using System.Collections.Generic;
using HutongGames.PlayMaker;

public class buff : MonoBehaviour
{
    Dictionary<int, buffdic> buff_dic;
    public List<int> myBuffList = new List<int>();
    public List<int> diBuffList = new List<int>();
    // Use this for initialization
    void Start()
    {
        GameObject save = GameObject.Find("save");
        buff_dic = save.GetComponent<InitXml>().get_buff_dic();
    }
}
