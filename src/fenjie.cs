/*
 * Turns item attribute text such as "1:20|14:5" into a dictionary from attribute names to values.
 * str_split cuts the text at "|" and hands each piece to str_split_int_equip. That method maps the
 * numeric code before the colon to a fixed Chinese attribute name and stores the number after it.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

// 双层分割
//这是用于物品描述时的双层分割，如
//攻击:3|脚步声:10|昏睡:5:70
//带有防御:2|带有灾难抗性:3:80
//这种冒号前只有一个数据，比如昏睡和灾难抗性
public static class fenjie
{
    /// <summary>
    /// An empty string passes both separator checks as absent and yields an empty dictionary.
    /// </summary>
    public static Dictionary<string, int> str_split(string split_str)
    {
        //关键-----使用双层分割，当没有分离出“|”符号时，不会启用单层冒号逻辑。把双层分割和单层分割整合在一起了。
        Dictionary<string,int> dic = new Dictionary<string,int> ();
        // A string with no inner "|" is still handled as a single piece, so "13:7" alone gives
        // {近战攻击: 7}.
        if (split_str.IndexOf ("|") > 0 && split_str.IndexOf ("|") < split_str.Length - 1) {
            string[] strArray = Regex.Split (split_str, @"\|", RegexOptions.IgnoreCase);   

            // All pieces write into the same dictionary, so a code repeated later overwrites the
            // earlier value, and codes 1 and 7 both write 体力.
            foreach (string s in strArray) {
                //这种冒号前只有一个数据  攻击:3|脚步声:10                   
                dic = str_split_int_equip(s,dic);
            }
        } else {
            //这种冒号前只有一个数据  攻击:3|带有防御:2|带有灾难抗性:3:80                   
            str_split_int_equip(split_str,dic);
        }
        return dic;
    }

    /// <summary>
    /// Fills and returns the dictionary passed in; a piece without an inner colon, such as "13" or
    /// "13:", leaves it unchanged.
    /// </summary>
    public static Dictionary<string,int> str_split_int_equip(string split_str,Dictionary<string,int> dic)
    {
        UnityEngine.Debug.LogError ("split_str2 ==" + split_str);
        //拆成这样："160147",":","1"
        //片状材料:100

        if (split_str.IndexOf(":") > 0 && split_str.IndexOf(":") < split_str.Length - 1)
        {
            int aa = 0;//:前面部分，作为属性的编号






            string[] strArray = Regex.Split(split_str, @"\:", RegexOptions.IgnoreCase);  
            // ca counts the colon parts: part 0 sets the code aa, and every later part is a value
            // for that code.
            int ca = 0;
            foreach (string s in strArray)
            {
                if (ca == 0)
                {
                    UnityEngine.Debug.LogError ("itemob_atribute_key==" + aa);
                    aa = int.Parse(s);
                }
                else
                {

                    // Values for code 22 are skipped entirely, so that code adds no entry.
                    if (aa == 22)
                    {
                        continue;
                    }

                    // With several values the last one wins: "14:2:80" sets 防御 to 2 and then to
                    // 80. Codes outside 1 to 24 parse the value but store nothing, and a
                    // non-numeric part makes int.Parse throw.
                    int itemob_atribute_value = int.Parse(s);

                    if (aa == 1)
                    {
                        dic["体力"] = itemob_atribute_value;
                    }
                    else if (aa == 2)
                    {
                        dic["精神"] = itemob_atribute_value;
                    }
                    else if (aa == 3)
                    {
                        dic["感染"] = itemob_atribute_value;
                    }
                    else if (aa == 4)
                    {
                        dic["满腹"] = itemob_atribute_value;
                    }
                    else if (aa == 5)
                    {
                        dic["水分"] = itemob_atribute_value;
                    }
                    else if (aa == 6)
                    {
                        dic["生命"] = itemob_atribute_value;
                    }
                    else if (aa == 7)
                    {
                        dic["体力"] = itemob_atribute_value;
                    }
                    else if (aa == 8)
                    {
                        dic["体质"] = itemob_atribute_value;
                    }
                    else if (aa == 9)
                    {
                        dic["感知"] = itemob_atribute_value;
                    }
                    else if (aa == 10)
                    {
                        dic["魅力"] = itemob_atribute_value;
                    }
                    else if (aa == 11)
                    {
                        dic["运气"] = itemob_atribute_value;
                    }
                    else if (aa == 12)
                    {
                        dic["灵巧"] = itemob_atribute_value;
                    } else if(aa==13){
                        dic["近战攻击"] = itemob_atribute_value;
                    }
                    else if (aa == 14)
                    {
                        dic["防御"] = itemob_atribute_value;
                    } else if(aa==15){
                        dic["暴击"] = itemob_atribute_value;
                    } else if(aa==16){
                        dic["爆数"] = itemob_atribute_value;
                    }
                    
                    else if (aa == 17)
                    {
                        dic["闪避"] = itemob_atribute_value;
                    }
                    else if (aa == 18)
                    {
                        dic["命中"] = itemob_atribute_value;
                    }
                    else if (aa == 19)
                    {
                        dic["逃脱"] = itemob_atribute_value;
                    }
                    else if (aa == 20)
                    {
                        dic["射程"] = itemob_atribute_value;
                    }
                    else if (aa == 21)
                    {
                        dic["移速"] = itemob_atribute_value;
                    }
                    else if (aa == 22)
                    {
                        dic["攻速"] = itemob_atribute_value;
                    }
                    else if (aa == 23)
                    {
                        dic["远程攻击"] = itemob_atribute_value;
                    }
                    else if (aa == 24)
                    {
                        dic["魔法攻击"] = itemob_atribute_value;
                    }
                }
                // Counting after the code branch means only part 0 is read as a code; the continue
                // for code 22 skips this increment, but ca is already past 0 by then.
                ca++;  

            }
        }


        return dic;
    }
}
