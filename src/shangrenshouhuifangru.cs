/*
 * Checks the four assigned objects and writes an error-level log line for each one that is active,
 * without changing any of them.
 */
using UnityEngine;

public class shangrenshouhuifangru : MonoBehaviour {

    public GameObject ob1;
    public GameObject ob2;
    public GameObject ob3;
    public GameObject ob4;

    /// <summary>
    /// Each check stands alone, so up to four lines are logged.
    /// </summary>
    public void shouhuifangru()
    {
        if (this.ob1.activeSelf == true)
        {
            Debug.LogError("ob1 is true");
        }
        if (this.ob2.activeSelf == true)
        {
            Debug.LogError("ob2 is true");
        }
        if (this.ob3.activeSelf == true)
        {
            Debug.LogError("ob3 is true");
        }
        if (this.ob4.activeSelf == true)
        {
            Debug.LogError("ob4 is true");
        }
    }
}
