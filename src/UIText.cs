/*
 * At Start, sets this object's Text from languageMgr by the serialized key; with no key, the
 * authored text stays.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIText : MonoBehaviour {

	[SerializeField]
	private string key;
	// Use this for initialization
	void Start ()
	{
		if (string.IsNullOrEmpty(key))
		{
			return;
		}
		Text text = GetComponent<Text>();
		text.text = languageMgr.Instance.GetText(key);
	}

}
