/*
 * At start, copies the current car colour onto the first three obj renderers by reading the static
 * ColorScript.Color1, which ColorScript's selectors set. Values 1 to 5 map to mate[0] to mate[4];
 * 0, 6 and 7 match no branch and leave the materials unchanged.
 */
using UnityEngine;

public class RaggedColor : MonoBehaviour
{
    public Material[] mate;
    public GameObject[] obj;
    // Start is called before the first frame update
    void Start()
    {
        if (ColorScript.Color1 == 1)
        {
            // The bound <= 2 covers indices 0, 1 and 2, so obj needs three entries.
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[0];

            }

        }
        else if (ColorScript.Color1 == 2)
        {
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[1];

            }

        }
        else if (ColorScript.Color1 == 3)
        {
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[2];

            }

        }
        else if (ColorScript.Color1 == 4)
        {
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[3];

            }

        }
        else if (ColorScript.Color1 == 5)
        {
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[4];

            }

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
