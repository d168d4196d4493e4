/*
 * Shows a title and a description in two texts. The panel opens or closes by moving vertically to
 * y 0 or y -800 while keeping its x.
 */
using UnityEngine;

public class yindaokuang : MonoBehaviour
{
    public UnityEngine.UI.Text t1;
    public UnityEngine.UI.Text t2;
    public void showTxt(string title, string des)
    {
        t1.text = title;
        t2.text = des;
    }

    public void openUI()
    {
        this.gameObject.transform.localPosition = new Vector2(this.gameObject.transform.localPosition.x,0);
    }
    public void closeUI()
    {
        this.gameObject.transform.localPosition = new Vector2(this.gameObject.transform.localPosition.x, -800);
    }
    void Start()
    {
        showTxt("title", "des");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
