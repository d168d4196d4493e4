using UnityEngine;

/// <summary>
/// Only hides the gem panel through zuanshiclose.
/// </summary>
public class zuanshi  :MonoBehaviour
{
    public GameObject 钻石ui;
    public void zuanshiclose()
    {
        钻石ui.SetActive(false);
    }
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
