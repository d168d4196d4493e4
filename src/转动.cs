using UnityEngine;

public class 转动 : MonoBehaviour
{
    public int z; 

    // Start is called before the first frame update
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        // Spins around z by z * 0.5 degrees per frame, so speed depends on frame rate.
        transform.Rotate(new Vector3(0, 0, z * 0.5f));
    }
}
