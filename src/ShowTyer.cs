/*
 * Shows the saved tyre at scene start by activating one of five Tyres objects and hiding the
 * others. Saved "CarTyer" values 1 to 5 map to Tyres[0] to Tyres[4]; any other value, including 0
 * for a missing key, leaves them as the scene set them. The value is read only once, in Start.
 */
using UnityEngine;

public class ShowTyer : MonoBehaviour
{
    public GameObject[] Tyres;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("CarTyer") == 1)
        {
            // Tyres needs at least five entries.
            for (int i = 0; i < 5; i++)
            {
                Tyres[i].SetActive(false);
            }

            Tyres[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 2)
        {
            for (int i = 0; i < 5; i++)
            {
                Tyres[i].SetActive(false);
            }

            Tyres[1].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 3)
        {
            for (int i = 0; i < 5; i++)
            {
                Tyres[i].SetActive(false);
            }

            Tyres[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 4)
        {
            for (int i = 0; i < 5; i++)
            {
                Tyres[i].SetActive(false);
            }

            Tyres[3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 5)
        {
            for (int i = 0; i < 5; i++)
            {
                Tyres[i].SetActive(false);
            }

            Tyres[4].SetActive(true);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
