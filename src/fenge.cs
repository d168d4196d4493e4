/*
 * Static string helpers: pipe- and colon-separated integer parsing, a language check, and a
 * message setter that writes the tishiwenzi PlayerPrefs key. checklan() always returns "cn", so
 * every "en" branch that calls it is never taken.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

//传回来lsit<int>类型数据
public static class fenge{
    //返回单个数据||多个数据
    public static List<int>str_to_int(string split_str){
        List<int> list = new List<int>();
        // The string is split only when its first "|" is neither at the start nor at the end; e.g.
        // "12|5" gives [12,5], and "12" gives [12]. Any other string goes whole to int.Parse,
        // which throws FormatException on text such as "" or "|3".
        if (split_str.IndexOf ("|") > 0 && split_str.IndexOf ("|") < split_str.Length - 1) {
            string[] strArray = Regex.Split (split_str, @"\|", RegexOptions.IgnoreCase);               
            foreach (string s in strArray) {
                list.Add (int.Parse (s));
            }
        } else {
            list.Add (int.Parse (split_str));
        }
        return list;
    }
    /// <summary>
    /// Same rule as str_to_int, with ":" as the separator; "3:80" gives [3,80].
    /// </summary>
    public static List<int>str_to_int3(string split_str){
        List<int> list = new List<int>();
        if (split_str.IndexOf (":") > 0 && split_str.IndexOf (":") < split_str.Length - 1) {
            string[] strArray = Regex.Split (split_str, @"\:", RegexOptions.IgnoreCase);               
            foreach (string s in strArray) {
                list.Add (int.Parse (s));
            }
        } else {
            list.Add (int.Parse (split_str));
        }
        return list;
    }
    /// <summary>
    /// Returns the pipe-separated parts as strings; each part also goes through str_split_int,
    /// whose list is discarded.
    /// </summary>
    public static List<string> str_split2(string split_str,string str){
        List<string> list = new List<string>();
        if (split_str.IndexOf ("|") > 0 && split_str.IndexOf ("|") < split_str.Length - 1) {
            string[] strArray = Regex.Split (split_str, @"\|", RegexOptions.IgnoreCase);               
            foreach (string s in strArray) {
                str_split_int (s, str);
                list.Add(s);
            }
        } else {
            str_split_int (split_str, str);
            list.Add(split_str);
        }
        return list;
    }
    public static List<int> str_split_int(string split_str,string str){
        List<int> list = new List<int>();
        //案例214472:1
        //160147:1|205367:1|227695:1
        if (split_str.IndexOf (":") > 0 && split_str.IndexOf (":") < split_str.Length - 1) {
            // With more than two parts, key takes the first and value the last; e.g. "3:5:70"
            // gives key 3 and value 70, while the list keeps all three numbers.
            int key = 0;
            int value = 0;
            string[] strArray = Regex.Split (split_str, @"\:", RegexOptions.IgnoreCase);  
            int ca = 0;
            foreach (string s in strArray) {
                if (ca == 0) {
                    key = int.Parse (s);
                } else {    
                    value = int.Parse (s);
                }
                list.Add (int.Parse (s));
                ca++;    
            } 
            //此时已经拆分了 物品称号 和 物品数量，这里进入atribute包 ， 物品称号取atribute属性，物品数量取数值
            SetAtribute(key,value);
        } else {
            list.Add (int.Parse (split_str));
        }
        return list;
    }
    public static string checklan(){
        string lanstr=Application.systemLanguage.ToString();
        return "cn";
    }

    //提示进指定信息
    public static void tishi(string arg){
        PlayerPrefs.SetString ("tishiwenzi",arg);
    }
    public static void SetAtribute(int key,int value)
    {
    }
    public static void SetAtribute(float key,float value)
    {
    }
    public static void SetAtribute(string key,string value)
    {
    }
}
