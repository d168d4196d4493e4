/*
 * The home, Map and fight methods each leave exactly one of three camera objects active, by
 * passing their object to setBool, which switches all three off before enabling it.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {
	public GameObject fightCa;
	public GameObject MapCa;
	public GameObject HomeCa;

	public GameObject 卡车摄像机;
	
	// Use this for initialization
	void Start () {
	
	}
	public void changeSound() {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void home(){
		setBool(HomeCa);
	}
	public void Map(){
		setBool(MapCa);
	}
	public void fight(){
		setBool(fightCa);
	}
	public void setBool(GameObject ca){
		fightCa.SetActive(false);
		MapCa.SetActive(false);
		HomeCa.SetActive(false);
		ca.SetActive(true);
	}
}
