/*
 * Data-only MonoBehaviour holding a buff condition record in eight auto-properties. Because these
 * are properties, Unity neither serializes them nor shows them in the Inspector, so they must be
 * set from code.
 */
using UnityEngine;
using HutongGames.PlayMaker;

public class buffconditiondic : MonoBehaviour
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
    public int hour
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
}
