/*
 * Runs the market panel. Start fills two to four merchant slots. open shows the panel and hides
 * the main-screen buildings, and close brings the buildings back and moves the panel off to the
 * left. refreshList picks random entries from the merchant table on saveob's InitXml and hands
 * each chosen ID to the shangrenMsg of one slot, then calls show on it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class jishi : MonoBehaviour {

    public GameObject 主界面建筑;
    public GameObject saveob;
    public int shangren1;
    public int shangren2;
    public int shangren3;
    public int shangren4;
    public GameObject ob1;
    public GameObject ob2;
    public GameObject ob3;
    public GameObject ob4;
    // Use this for initialization
    void Start ()
    {
        checkTime();
    }

    public void open()
    {
        主界面建筑.SetActive(false);
       
        this.gameObject.SetActive(true);
        transform.localPosition = new Vector2(0, 0);
    }

    public void close()
    {
        主界面建筑.SetActive(true);
        // Closing moves the panel to x = -1200 instead of deactivating it. open reactivates the
        // panel and brings it back to the origin.
        transform.localPosition = new Vector2(-1200, 0);
    }


    public void checkTime()
    {
        refreshList();
        int jishihour = PlayerPrefs.GetInt("jishihour");
        int dangqianhour = PlayerPrefs.GetInt("hour");
        
        // Whole days are compared by integer division. With jishihour 30 and hour 50 this compares
        // day 1 with day 2, so the list is refreshed a second time.
        if ((jishihour / 24) < (dangqianhour / 24))
        {
            refreshList();
        }
    }


    public void refreshList()
    {
        // Random.Range with ints excludes the maximum, so getnum is 2, 3 or 4.
        int getnum = Random.Range(2, 5);//最多4个
        var shangrendic = saveob.GetComponent<InitXml>().get_shangren_dic();
        // All four slots are cleared and hidden first, so a slot beyond getnum stays hidden.
        shangren1 = 0;
        shangren2 = 0;
        shangren3 = 0;
        shangren4 = 0;
        ob1.SetActive(false);
        ob2.SetActive(false);
        ob3.SetActive(false);
        ob4.SetActive(false);
        List<int> shangrenIndex = new List<int>();
        for (var i = 0; i < getnum; i++)
        {
            // Picks keys 1..Count with repeats allowed, so one merchant can fill two slots.
            var index = Random.Range(1,shangrendic.Count+1);
            shangrenIndex.Add(index);
        }
        for (var i = 0; i < shangrenIndex.Count; i++)
        {
            shangrendic curshangrendic = shangrendic[shangrenIndex[i]];
            if (i == 0)
            {
                ob1.GetComponent<shangrenMsg>().shangrenId = curshangrendic.ID;
                ob1.SetActive(true);
                ob1.GetComponent<shangrenMsg>().show();
            }
            if(i == 1)
            {
                ob2.GetComponent<shangrenMsg>().shangrenId = curshangrendic.ID;
                ob2.SetActive(true);
                ob2.GetComponent<shangrenMsg>().show();
            }
            if (i == 2)
            {
                ob3.GetComponent<shangrenMsg>().shangrenId = curshangrendic.ID;
                ob3.SetActive(true);
                ob3.GetComponent<shangrenMsg>().show();
            }
            if (i == 3)
            {
                ob4.GetComponent<shangrenMsg>().shangrenId = curshangrendic.ID;
                ob4.SetActive(true);
                ob4.GetComponent<shangrenMsg>().show();
            }
        }
        
    }
    // Update is called once per frame
    void Update () {
	
	}
}
