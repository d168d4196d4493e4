using UnityEngine;

public class ClickButton : MonoBehaviour
{
    public int m_id;

    // Use this for initialization
    void Start()
    {
        // Buttons start hidden and must be shown by other code.
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Click()
    {
        // Needs a BuildingButtonManager to have run Awake first.
        BuildingButtonManager.Instance.ClickButton(m_id);
    }
}
