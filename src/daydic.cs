/*
 * Data row holding an id, a shangrenid, a taps string and a shangrenMsg text.
 */
using UnityEngine;

public class daydic : MonoBehaviour
{
	public int id
	{
		get;
		set;
	}

	public int shangrenid
	{
		get;
		set;
	}

	public string taps
	{
		get;
		set;
	}

	public string shangrenMsg
	{
		get;
		set;
	}
}
