using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds camera, head transform and image references; no behaviour is implemented yet.
/// </summary>
public class test1 : MonoBehaviour
{
    public Camera ca;
    public Transform head;
    public Image img;

    private float distance;//与相机的距离

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
