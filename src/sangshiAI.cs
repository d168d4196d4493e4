/*
 * Moves an object forward from its start point. Once farther than dis, it turns 1 degree per frame
 * for 180 frames and then moves again. dis and speed are random for each object, with fixed values
 * for loginsangshi.
 */
using UnityEngine;

public class sangshiAI : MonoBehaviour {
	int 转身1;
	int turnFrames;
	int fixup;
	Vector3 startPos;
	float dis=10;
	float TranslateSpeed = 0.03f;



	// Use this for initialization
	void Start () {
		dis=Random.Range(20,50);
		TranslateSpeed = Random.Range(0.02f,0.03f);
		if(name=="loginsangshi")
		{
			TranslateSpeed = 0.01f;
			dis=6;
		}
		startPos = new Vector3 (transform.position.x,transform.position.y,transform.position.z);
	}


	// Update is called once per frame
	void Update () {
		if(Vector3.Distance(startPos,transform.position)>dis && 转身1 == 0)
		{
			transform.Rotate (new Vector3 (0, 1, 0));
			turnFrames++;

			if (turnFrames >= 180) {
				转身1 = 1;
				turnFrames = 0;
			}
		}
		else
		{
			转身1=0;
			transform.Translate(Vector3.forward * TranslateSpeed);

		}
		// The 卡车 object jitters up and down in 0.02 steps while fixup stays below 10.
		if(name=="卡车"&&fixup<10)
		{
			if(Random.Range(1,100)<60)
			{
				transform.Translate(Vector3.down * 0.02f);
				fixup++;
			}
			if(Random.Range(1,100)<60)
			{
				transform.Translate(Vector3.up * 0.02f);
				fixup--;
			}
			if(fixup>=10)
			{
				transform.Translate(Vector3.up * 0.02f*fixup);
				fixup=0;
			}
		}
	}
}
