/*
 * Recipe row: chuju matches NeedItems, cooks MakeID and charges NeedNum hours per portion.
 */
using UnityEngine;

public class cookdic : MonoBehaviour
{
	public int ID
	{
		get;
		set;
	}

	public int MakeID
	{
		get;
		set;
	}

	public string NeedItems
	{
		get;
		set;
	}

	public int NeedNum
	{
		get;
		set;
	}
}
