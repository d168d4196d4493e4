/*
 * Data-only MonoBehaviour holding a buff's id, name and two descriptions.
 */
using UnityEngine;
using HutongGames.PlayMaker;

public class buffdic : MonoBehaviour
{
    public int id { set; get; }
    public string name { set; get; }
    public string des1 { set; get; }
    public string des2 { set; get; }

}
