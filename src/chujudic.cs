/*
 * Row of the kitchen-level table; chuju reads its Name, Des and Cailiao, keyed by level.
 */
using UnityEngine;

public class chujudic : MonoBehaviour
{
	public int ID
	{
		get;
		set;
	}

	public string Name
	{
		get;
		set;
	}

	public string Des
	{
		get;
		set;
	}

	public string Cailiao
	{
		get;
		set;
	}

	public string Speed
	{
		get;
		set;
	}
}
