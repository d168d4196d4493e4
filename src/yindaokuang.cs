using UnityEngine;

/// <summary>
/// A guide panel shown by moving it on screen rather than toggling it active.
/// </summary>
public class yindaokuang : MonoBehaviour
{
    public UnityEngine.UI.Text t1;
    public UnityEngine.UI.Text t2;
    public void showTxt(string arg1, string arg2)
    {
        t1.text = arg1;
        t2.text = arg2;
    }

    public void openUI()
    {
        this.gameObject.transform.localPosition = new Vector2(this.gameObject.transform.localPosition.x,0);
    }
    public void closeUI()
    {
        // Shifting to -800 on y pushes the panel off screen while keeping it active.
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
