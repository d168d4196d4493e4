/*
 * Keeps 光圈 active exactly while this component is enabled.
 */
using UnityEngine;

public class 光圈控制 : MonoBehaviour
{
    public GameObject 光圈;
    private void OnEnable()
    {
        光圈.SetActive(true);
    }
    private void OnDisable()
    {
        光圈.SetActive(false);

    }
}
