/*
 * Localizes its own Text component on Awake. It stores itself in the static instance, loads the
 * language dictionary from InitXml on SaveOB, and replaces the text with GetText's result for it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class languageMgr : MonoBehaviour
{
	public GameObject SaveOB;
	
	private static languageMgr instance = null;
	
	public static languageMgr Instance
	{
		get
		{
			return instance;
		}
	}
	
	[SerializeField]
	private SystemLanguage language;
	
	private Dictionary<string, landic> dict = new Dictionary<string, landic>();
	
	void Awake()
	{
		// The most recently awakened languageMgr becomes Instance.
		instance = this;
		loadLanguage();
		 string translated = GetText(GetComponent<Text>().text);
		Debug.LogError("the temp is " + translated + "  " + GetComponent<Text>().text);
		Debug.LogError(Application.systemLanguage.ToString());
		GetComponent<Text>().text = translated;
	}
	
	private void loadLanguage()
	{	
		if(SaveOB==null)
		{
			// Falls back to the object named "Save" when no SaveOB is assigned.
			SaveOB=GameObject.Find("Save");
		}
		
		dict=SaveOB.GetComponent<InitXml>().get_lan_dic();
	}
	
	public string GetText(string key)
	{
		// Returns the entry's key field. Text with no entry becomes "" when Awake assigns it.
		if (dict.ContainsKey(key))
			return dict [key].key;
		
		return "";
	}
}
