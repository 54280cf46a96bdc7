using UnityEngine;

public class MinimapScript : MonoBehaviour
{
    // Start is called before the first frame update
    public Transform player;
    void Start()
    {

    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Follows the player in x and z only and keeps its own height. LateUpdate runs after the
        // car has moved this frame.
        Vector3 newPosition = player.position;
        newPosition.y = transform.position.y;
        transform.position = newPosition;
    }
}
