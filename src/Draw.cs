/*
 * Draws a minimap. At start it walks down the first-child chain under the first child of each
 * child named "PlaneRoad" and places a sprite marker under lr for each node that has children of
 * its own. Each frame it moves carIndecator to the player tagged "1", turning world x and z into
 * the map's local x and y and the player's yaw into the indicator's z rotation.
 */
using UnityEngine;

public class Draw : MonoBehaviour
{
    public Transform lr;
    public Transform carIndecator;
    public Transform player;
    public GameObject sprite;

    // Start is called before the first frame update
    void Start()
    {
        if (sprite == null)
        {
            return;
        }
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).name.Contains("PlaneRoad"))
            {
                Transform item = transform.GetChild(i).GetChild(0);
                while (item.childCount > 0)
                {
                    item = item.GetChild(0);
                    // The last node of each chain has no children and gets no marker.
                    if (item.childCount > 0)
                    {
                        Vector3 p = item.position;
                        GameObject marker = GameObject.Instantiate(sprite, lr);
                        // For example, a node at world (10, 2, 35) becomes a marker at local (10,
                        // 35, 0), so height is dropped.
                        marker.transform.localPosition = new Vector3(p.x, p.z, 0);

                    }



                }

            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (player == null)
        {
            GameObject targetObject = GameObject.FindGameObjectWithTag("1");
            if (targetObject != null)
            {

                player = targetObject.transform;
            }
        }
        if (player != null)
        {
            Vector3 playerPos = player.position;
            playerPos.y = playerPos.z;
            playerPos.z = 0;
            carIndecator.localPosition = playerPos;

            Vector3 playerRot = player.eulerAngles;
            playerRot.z = playerRot.y;
            playerRot.x = 0;
            playerRot.y = 0;
            // This reverses the yaw's direction, e.g. a yaw of 90 becomes a z rotation of 270.
            playerRot.z = 360 - playerRot.z;

            carIndecator.localEulerAngles = playerRot;

        }

    }
}
