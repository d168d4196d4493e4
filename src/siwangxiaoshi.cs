using UnityEngine;

/// <summary>
/// Sinks this object slowly each frame while the "怪物下沉" flag is 1; the rate is per frame, so it
/// depends on frame rate.
/// </summary>
public class siwangxiaoshi : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("怪物下沉") == 1)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 0.001f, transform.localPosition.z);
        }
    }
}
