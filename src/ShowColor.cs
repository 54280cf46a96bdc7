/*
 * Shows the saved car colour at scene start by putting one material on the first three obj
 * renderers. It reads the "CarColor" PlayerPrefs key directly instead of ColorScript.Color1, so it
 * reflects a choice saved in an earlier session even where ColorScript has not run. Saved values 1
 * to 7 map to mate[0] to mate[6].
 */
using UnityEngine;

public class ShowColor : MonoBehaviour
{
    public Material[] mate;
    public GameObject[] obj;

    // Start is called before the first frame update
    void Start()
    {
        // A missing key reads as 0, which matches no branch and keeps the scene's materials.
        if (PlayerPrefs.GetInt("CarColor") == 1)
        {
            // Indices 0 to 2 are used, so obj needs three entries and mate needs seven.
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[0];

            }

        }
        else if (PlayerPrefs.GetInt("CarColor") == 2)
        {
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[1];

            }

        }
        else if (PlayerPrefs.GetInt("CarColor") == 3)
        {
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[2];

            }

        }
        else if (PlayerPrefs.GetInt("CarColor") == 4)
        {
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[3];

            }

        }
        else if (PlayerPrefs.GetInt("CarColor") == 5)
        {
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[4];

            }

        }
        else if (PlayerPrefs.GetInt("CarColor") == 6)
        {
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[5];

            }

        }
        else if (PlayerPrefs.GetInt("CarColor") == 7)
        {
            for (int i = 0; i <= 2; i++)
            {
                obj[i].GetComponent<MeshRenderer>().material = mate[6];

            }

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
