using UnityEngine;

public class taopaoicon : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The icon stays visible only when fenge.checklan reports English.
        if (fenge.checklan() != "en")
        {
            this.gameObject.SetActive(false);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
