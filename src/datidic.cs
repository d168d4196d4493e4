/*
 * Question record: an ID, question text and four answer strings, plus two per-instance string
 * lists that start empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class datidic : MonoBehaviour
{
	public int ID
	{
		get;
		set;
	}

	public string Question
	{
		get;
		set;
	}

	public string Answer1
	{
		get;
		set;
	}

	public string Answer2
	{
		get;
		set;
	}

	public string Answer3
	{
		get;
		set;
	}

	public string Answer4
	{
		get;
		set;
	}

	public List<string> question_dic = new List<string>();

	public List<string> question_enui = new List<string>();
}
