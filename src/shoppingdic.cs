/*
 * A component that only stores one shop entry as auto-properties. Its own name property hides the
 * inherited UnityEngine.Object.name whenever the object is accessed through a shoppingdic
 * reference.
 */
using UnityEngine;


public class shoppingdic : MonoBehaviour {

    public shoppingdic()
    {

    }

    public int id
    {
        get;
        set;
    }
    
    public int Price
    {
        get;
        set;
    }
    
    public string name
    {
        get;
        set;
    }
    
    public string pic
    {
        get;
        set;
    }
    
    public string words
    {
        get;
        set;
    }
    public string itemid
    {
        get;
        set;
    }
}
