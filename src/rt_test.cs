/*
 * Renders a copy of tagerModel offscreen into a 512x512 texture shown on this object's UI Graphic.
 * change builds a new root holding the copy and an orthographic camera that sees only the copy's
 * layer over a transparent background. It then moves the root far from the scene. Each call builds
 * another root, copy, camera and texture.
 */
using UnityEngine;
using UnityEngine.UI;

public class rt_test : MonoBehaviour
{
	public  int  if_no_start;
	public  GameObject  tagerModel;
	private GameObject tagerObj;
	private float m_fDeltaX;

	public void change()
	{
			// Setting if_no_start to 1 skips the whole build.
			if(if_no_start == 1)
			{
				Debug.LogError("*************** start rt_test 初始化被打断  "+ transform.name);
				return;
			}

			GameObject Panel = new GameObject("_Rendering");
			tagerObj = Object.Instantiate(tagerModel,new Vector3(0,0,0),transform.rotation);
			tagerObj.transform.parent = Panel.transform;
			Debug.Log(tagerObj.layer);
		
	
			GameObject obj = new GameObject("Ramder Camera");
			Camera cam = obj.AddComponent<Camera>();  
			cam.transform.parent = Panel.transform;
			cam.transform.position = new Vector3(0.21f,1.34f,2.74f);
			cam.orthographic=true;
			cam.orthographicSize=1f;
			cam.farClipPlane=20f;
			cam.clearFlags=CameraClearFlags.SolidColor;
			cam.backgroundColor=new Color(1,1,1,0);
			cam.cullingMask=(1<<tagerObj.layer);
			cam.transform.rotation=Quaternion.Euler(346,186,1);
			RenderTexture rt = new RenderTexture(512,512,1,RenderTextureFormat.ARGB32);
			cam.targetTexture = rt;
			// Assigns the texture to a copy of the default UI material on this object's Graphic, so
			// only this preview shows it.
			GetComponent<Graphic>().material = Object.Instantiate(Graphic.defaultGraphicMaterial);
			GetComponent<Graphic>().material.mainTexture = rt;
			// The root goes to y 10000, or to 30000 when this object is named 剧情图片.
			Panel.transform.position =new Vector3(0f,10000f,0);
		if (transform.name == "剧情图片") {
			Panel.transform.position =new Vector3(0f,30000f,0);
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		change ();
	}
}
