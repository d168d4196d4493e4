using UnityEngine;

/// <summary>
/// Holds only empty Unity callbacks and does nothing at runtime.
/// </summary>
public class showgiftdoudong : MonoBehaviour
{
    void OnEnable()
    {
    }
    // Update is called once per frame
    void Update()
    {

    }
}
