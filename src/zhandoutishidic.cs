/*
 * One row of the battle-text template table. It holds an ID, a name, a buff ID and the fragments
 * des1–des16, which zhandoutishi selects by row ID and concatenates.
 */
using UnityEngine;

public class zhandoutishidic  : MonoBehaviour {

	public int id {get;set;}
	public string name {get;set;}
	public string buffid {get;set;}
	public string des1 {get;set;}
	public string des2 {get;set;}
	public string des3 {get;set;}
	public string des4 {get;set;}
	public string des5 {get;set;}
	public string des6 {get;set;}
	public string des7 {get;set;}
	public string des8 {get;set;}
	public string des9 {get;set;}
	public string des10 {get;set;}
	public string des11 {get;set;}
	public string des12 {get;set;}
	public string des13 {get;set;}
	public string des14 {get;set;}
	public string des15 {get;set;}
	public string des16 {get;set;}
}
