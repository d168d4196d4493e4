/*
 * One row of the role table. It holds the role name compared against zhiyeSelect, an occupation
 * title, the attribute string that str_split2 parses, talent text and picture, skill IDs and
 * starting items.
 */
using UnityEngine;

public class zhiyedic : MonoBehaviour {

    public int id {get;set;}
    public string name {get;set;}
    public string Occupation {get;set;}
    public string initialattribute {get;set;}
    public string describe {get;set;}
    public string talentname {get;set;}
    public string talent {get;set;}
    public string skillid {get;set;}
    public string itemid {get;set;}
    public string talentpicture {get;set;}
    public string item {get;set;}
}
