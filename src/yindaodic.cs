/*
 * Holds one yindao entry, whose name must match a button's object name.
 */
using UnityEngine;

public class yindaodic : MonoBehaviour
{
    public  int id { get; set; }
    public  string name { get; set; }
    public  string picture1 { get; set; }
    public  string brief { get; set; }
    public  string picture2 { get; set; }
}
