/*
 * Shows a merchant's name, looked up by shangrenId, and on click hides itself and opens the
 * pre-trade panel for that merchant.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class shangrenMsg : MonoBehaviour
{

    public GameObject grid;

    public GameObject 交易前ui;

    public Text shangrenName;
    public int shangrenId;
    public GameObject saveob;

    Dictionary<int, shangrendic> shangren_dic;
    public GameObject 商人UI;
    public GameObject 集市;

    public void show()
    {

        // The table is reloaded on every call.
        this.shangren_dic = this.saveob.GetComponent<InitXml>().get_shangren_dic();

        shangrendic shangren = this.shangren_dic[shangrenId];

        string shangrenNameSTR = shangren.Name;

        this.shangrenName.text = shangrenNameSTR;

    }

    public void btnOnClick()
    {
        this.gameObject.SetActive(false);
        this.交易前ui.SetActive(true);
        // ID is set before show because show looks the merchant up by it.
        this.交易前ui.GetComponent<shangrenpre>().ID = shangrenId;
        this.交易前ui.GetComponent<shangrenpre>().show();


    }

}
