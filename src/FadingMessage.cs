using UnityEngine;
using UnityEngine.UI;

public class FadingMessage : MonoBehaviour
{
	
	
	private float DURATION = 2.5f;
	// Game time since this message was made.
	private float elapsed;

	public Text txt;
	// Update is called once per frame
	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed > DURATION)
		{
			Destroy(gameObject);            
		}
		
		
		// The text's own colour fades; its material is the one all default UI shares.
		Color c = txt.color;
		float fracComplete = elapsed / DURATION;
		c.a = Mathf.Lerp(1.0f, 0.0f, fracComplete);
		txt.color = c;
	}
}
