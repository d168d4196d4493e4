using UnityEngine;

public class AnimMsgDelScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void deleteObj(){
		// Destroys the parent, not this object, so the whole message built around the animated
		// child goes at once; this object must never be a root.
		Destroy(this.gameObject.transform.parent.gameObject);
	}
}
