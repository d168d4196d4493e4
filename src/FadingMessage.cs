using UnityEngine;
using UnityEngine.UI;

public class FadingMessage : MonoBehaviour
{
	
	
	private float DURATION = 2.5f;

	public Text txt;
	// Update is called once per frame
	void Update()
	{
		// Time.time counts from game start, not from when this message was made.
		if (Time.time > DURATION)
		{
			Destroy(gameObject);            
		}
		
		
		Color c = txt.material.color;
		float fracComplete = Time.time / DURATION;
		c.a = Mathf.Lerp(1.0f, 0.0f, 0f);
		txt.material.color = c;
	}
}
