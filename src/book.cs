/*
 * Keeps a history of answered quiz questions and shows it eight entries per page across two text
 * panels. insert appends a question index and answer code to two "|"-separated PlayerPrefs strings
 * kept in step. startEnd turns the current page into an inclusive index range and sets the paging
 * buttons, and show reads that range backwards and formats each entry from the question table
 * InitXml supplies. startEnd must run before show, because show renders only the startNum and
 * endNum that startEnd leaves behind.
 */
using UnityEngine;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class book : MonoBehaviour
{
    public GameObject 无题提示;
    public GameObject leftBtn;
    public GameObject rightBtn;
    public Text tx1;
    public Text tx2;
    public GameObject SaveOB;
    public Dictionary<int, datidic> dati_dic;
    public GameObject 主界面的建筑;
    /// <summary>
    /// page is zero-based; startNum and endNum are the inclusive upper and lower entry indices of
    /// that page.
    /// </summary>
    public int page;
    public int pageAll;
    public int startNum;
    public int endNum;
    // Use this for initialization
    void Start()
    {


    }
    /// <summary>
    /// left and right do no bounds checks of their own; they rely on startEnd hiding the button at
    /// the first and last page.
    /// </summary>
    public void left()
    {
        page--;
        startEnd();
        show(page);
    }
    public void right()
    {
        page++;
        startEnd();
        show(page);
    }
    public void startEnd()
    {


        var indexStr = PlayerPrefs.GetString("indexStr") + string.Empty;
        var AnswerStr = PlayerPrefs.GetString("AnswerStr") + string.Empty;
        // With no history the method returns before touching the buttons, so they keep their
        // previous state.
        if (indexStr.Length <= 0)
        {
            return;
        }

        var indexList = fenge.str_to_int(indexStr);
        var AnswerList = fenge.str_to_int(AnswerStr);
        if (indexList.Count > 0)
        {
            // Integer division: 10 entries give pageAll 1, and 7 or 8 entries give 0, so the right
            // button hides on the first page.
            pageAll = (indexList.Count - 1) / 8;
            // Page n covers indices 8n to 8n+7, clamped to the last stored index; with 10 entries,
            // page 1 gives startNum 15 clamped to 9 and endNum 8.
            startNum = page *8 + 7;
            endNum = page *8;
            if (startNum >= indexList.Count) { startNum = indexList.Count - 1; }
            if (endNum >= indexList.Count) { endNum = indexList.Count - 1; }
            if (startNum < 0) { startNum = 0; }
            if (endNum < 0) { endNum = 0; }
            

        }
        if(page== 0)
        {
            leftBtn.SetActive(false);
        }
        else
        {
            leftBtn.SetActive(true);
        }
        if(pageAll == page)
        {
            rightBtn.SetActive(false);
        }
       else
        {
            rightBtn.SetActive(true);
        }
       
    }
    /// <summary>
    /// Recalculates the range for whatever page value is stored; page is not reset here.
    /// </summary>
    void OnEnable()
    {
        startEnd();
        show(0);
    }
    public void openUI()
    {
        无题提示.SetActive(true);
        gameObject.SetActive(true);
    }
    public void closeUI()
    {



        gameObject.SetActive(false);
    }

    public void checkTx()
    {
        tx1.text = "aaaaaaaaaaaa";
        tx2.text = "bbbbbbbbbbbb";


    }
    /// <summary>
    /// The first entry has no separator and later ones are prefixed with "|": inserting (12,1) then
    /// (7,3) gives indexStr "12|7" and AnswerStr "1|3". show reads both lists at the same position,
    /// so they must stay equal in length.
    /// </summary>
    public void insert(int Index, int Answer)
    {

        var indexStr = PlayerPrefs.GetString("indexStr") + string.Empty;
        var AnswerStr = PlayerPrefs.GetString("AnswerStr") + string.Empty;
        if (indexStr.Length == 0)
        {
            indexStr = Index + string.Empty;
            AnswerStr = Answer + string.Empty;
        }
        else
        {
            indexStr = indexStr + "|" + Index;
            AnswerStr = AnswerStr + "|" + Answer;
        }
        PlayerPrefs.SetString("indexStr", indexStr);
        PlayerPrefs.SetString("AnswerStr", AnswerStr);





    }
    /// <summary>
    /// Entries are rendered newest first within the page. The first four indices counted down from
    /// startNum go to tx1 and the rest to tx2: on page 0 with 10 entries, indices 7 to 4 fill tx1
    /// and 3 to 0 fill tx2. A question index missing from dati_dic throws.
    /// </summary>
    public void show(int page)
    {
        Debug.LogError("startNum==" + startNum + "endNum==" + endNum);
        dati_dic = SaveOB.GetComponent<InitXml>().get_dati_dic();
        var indexStr = PlayerPrefs.GetString("indexStr") + string.Empty;
        var AnswerStr = PlayerPrefs.GetString("AnswerStr") + string.Empty;
        // An empty history leaves the previous text in place.
        if (indexStr.Length > 0)
        {


            var 前四条 = string.Empty;
              var 后四条 = string.Empty;
            var indexList = fenge.str_to_int(indexStr);
            var AnswerList = fenge.str_to_int(AnswerStr);

            for (int j = startNum; j >= endNum; j--)
            {
                if (j < 0) { break; }
                var index = indexList[j];
                var Answer = AnswerList[j];


                datidic 题目 = dati_dic[index];
                if (j >= startNum-3)
                {
                    无题提示.SetActive(false);
                    // Answer1 is always printed as the correct option; answer codes 2 to 4 add the
                    // chosen wrong option plus a blank line, and any other code adds nothing
                    // further.
                    前四条 = 前四条 + "<color=#a3429d>问题:"+ 题目.Question + "</color>\n";
                    前四条 = 前四条 + "<color=#3A5FCD>正确:" + 题目.Answer1 + "</color>\n";
                    if (Answer == 2) { 前四条 = 前四条 + "<color=#ff0000>错误:" + 题目.Answer2 + "</color>\n"; 前四条 += "\n"; }
                    if (Answer == 3) { 前四条 = 前四条 + "<color=#ff0000>错误:" + 题目.Answer3 + "</color>\n"; 前四条 += "\n"; }
                    if (Answer == 4) { 前四条 = 前四条 + "<color=#ff0000>错误:" + 题目.Answer4 + "</color>\n"; 前四条 += "\n"; }
                }
                else
                {
                    后四条 = 后四条 + "<color=#a3429d>问题:" + 题目.Question + "</color>\n";
                    后四条 =后四条 + "<color=#3A5FCD>正确:" + 题目.Answer1 + "</color>\n";
                    if (Answer == 2) { 后四条 = 后四条 + "<color=#ff0000>错误:" + 题目.Answer2 + "</color>\n"; 后四条 += "\n"; }
                    if (Answer == 3) { 后四条 = 后四条 + "<color=#ff0000>错误:" + 题目.Answer3 + "</color>\n"; 后四条 += "\n"; }
                    if (Answer == 4) { 后四条 = 后四条 + "<color=#ff0000>错误:" + 题目.Answer4 + "</color>\n"; 后四条 += "\n"; }
                }

        }
            tx1.text = 前四条;
            tx2.text = 后四条;
        }
    }

}
