/*
 * Setters that write given strings into three Text labels: daytx, des and shangrenDes.
 */
using UnityEngine;
using UnityEngine.UI;

public class daytaps : MonoBehaviour
{
	public UnityEngine.UI.Text daytx;

	public UnityEngine.UI.Text des;

	public UnityEngine.UI.Text shangrenDes;

	private void OnEnable()
	{
	}

	public void setdays(string str)
	{
		this.daytx.text = str;
	}

	public void setdes(string str)
	{
		this.des.text = str;
	}

	public void shangrendes(string str)
	{
		this.shangrenDes.text = str;
	}
}
