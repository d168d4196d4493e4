/*
 * Holds one map record's values as settable properties and has no logic of its own.
 */
using UnityEngine;

public class mapdic : MonoBehaviour {
	public int ID{get;set;}
	public string Name{get;set;}
	public string Des{ get; set; }
	public string mapBg{ get; set; }
	public string addressIcon{ get; set; }
	public int areawendu{ get; set; }
	public int smallDitu1{ get; set; }
	public int smallDitu2{ get; set; }
	public int smallDitu3{ get; set; }
	public int smallDitu4{ get; set; }
	public int smallDitu5{ get; set; }
	public int 体力{ get; set; }
	public int 生命{ get; set; }
	public int 精神{ get; set; }
	public string music{ get; set; }
}
