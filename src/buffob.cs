/*
 * Buff instance record whose checkMe turns the buff into a number. Its auto-properties are not
 * serialized by Unity, so they are set from code.
 */
using UnityEngine;
using System.Collections.Generic;
using HutongGames.PlayMaker;
public class buffob : MonoBehaviour
{
    public int ID
    {
        set;
        get;
    }
    public int buffID
    {
        set;
        get;
    }
    public int round
    {
        set;
        get;
    }
    public int par
    {
        set;
        get;
    }
    public int Percentage
    {
        set;
        get;
    }
    public int attribute
    {
        set;
        get;
    }
    public string bakzijikan
    {
        set;
        get;
    }
    //返回buff的结果
    public int checkMe()
    {
        // Only buffID 1 produces an effect, returning par as it is; any other id returns 0.
        GameObject save = GameObject.Find("save");
        Dictionary<int, buffdic> buff_dic = save.GetComponent<InitXml>().get_buff_dic();
        int result = 0;
        if (buffID == 1)
        {
            return par;
        }
        return result;
    }
}
