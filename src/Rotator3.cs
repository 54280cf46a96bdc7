using UnityEngine;

public class Rotator3 : MonoBehaviour
{
    // Start is called before the first frame update
    public Vector3 v3;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Rotates by v3 degrees every frame, not per second, so the speed depends on the frame
        // rate.
        transform.Rotate(v3.x, v3.y, v3.z);
    }
}
