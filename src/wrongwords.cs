/*
 * Lists the questions answered wrongly, in groups of six. On enable it reads the question table
 * from the InitXml on SaveOB and picks the group from 错误次数 divided by six. Unless that group's
 * wrongwordRight flag is 1, it appends each saved record's question text, in Chinese or English,
 * to the label.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class wrongwords : MonoBehaviour
{
    public UnityEngine.UI.Text wrongwordstxt;
    public GameObject SaveOB;
    public Dictionary<int, datidic> dati_dic ;
    void OnEnable()
    {
        string wrongString = "";
        dati_dic = SaveOB.GetComponent<InitXml>().get_dati_dic();
        var datalist = dati_dic.Values.AsEnumerable().ToList();
        // Integer division already floors here: 13 errors give group 2, which covers records 12 to
        // 17.
        int dicRow = (int)Mathf.Floor(PlayerPrefs.GetInt("错误次数") / 6);
        if (PlayerPrefs.GetInt("wrongwordRight" + dicRow) == 1)
        {
            wrongString = "答对一题即可再次挑战!";
            if (fenge.checklan() == "en")
            {
                wrongString = "Answer right and try again!";

            }
            wrongwordstxt.text = wrongString;

            return;
        }

        for (int i = dicRow * 6; i < (dicRow + 1) * 6; i++)
        {
            string 错题记录 = PlayerPrefs.GetString("wrongwords" + i);
            // The first missing or empty record ends the list early.
            if (string.IsNullOrEmpty(错题记录))
            {
                break;
            }
            string[] 错题答案 = 错题记录.Split(',');
          
            if (true)
            {
                // The sixth comma-separated field is an index into the table's values in
                // enumeration order, not a dictionary key.
                var 题目 = datalist[int.Parse(错题答案[5])];
                if (fenge.checklan() != "en")
                {
                    wrongString += (i - dicRow * 6 + 1) + "." + 题目.question_dic[0] + "\n";
                }
                if (fenge.checklan() == "en")
                {
                    wrongString += (i - dicRow * 6 + 1) + "." + 题目.question_enui[0] + "\n";

                }
            }
            
        }


        wrongwordstxt.text = wrongString;
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
