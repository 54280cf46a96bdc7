/*
 * Marks which of seven colour options is selected by showing one selectimage entry and hiding the
 * others. Start chooses from the saved "CarColor" value, covering the same 1 to 7 range that
 * ColorScript saves, and each btn method can also be called directly to move the mark. btn N shows
 * selectimage[N - 1], e.g. a saved 6 shows index 5.
 */
using UnityEngine;

public class ShowSelect2 : MonoBehaviour
{
    public GameObject[] selectimage;

    // Start is called before the first frame update
    void Start()
    {
        // A missing key reads as 0, which matches no branch, so all marks keep their scene state.
        if (PlayerPrefs.GetInt("CarColor") == 1)
        {
            btn1();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 2)
        {
            btn2();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 3)
        {
            btn3();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 4)
        {
            btn4();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 5)
        {
            btn5();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 6)
        {
            btn6();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 7)
        {
            btn7();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void btn1()
    {
        // Hiding all seven first keeps at most one mark visible; selectimage needs seven entries.
        for (int i = 0; i < 7; i++)
        {
            selectimage[i].SetActive(false);
        }

        selectimage[0].SetActive(true);
    }

    public void btn2()
    {
        for (int i = 0; i < 7; i++)
        {
            selectimage[i].SetActive(false);
        }

        selectimage[1].SetActive(true);
    }

    public void btn3()
    {
        for (int i = 0; i < 7; i++)
        {
            selectimage[i].SetActive(false);
        }

        selectimage[2].SetActive(true);
    }

    public void btn4()
    {
        for (int i = 0; i < 7; i++)
        {
            selectimage[i].SetActive(false);
        }

        selectimage[3].SetActive(true);
    }

    public void btn5()
    {
        for (int i = 0; i < 7; i++)
        {
            selectimage[i].SetActive(false);
        }

        selectimage[4].SetActive(true);
    }

    public void btn6()
    {
        for (int i = 0; i < 7; i++)
        {
            selectimage[i].SetActive(false);
        }

        selectimage[5].SetActive(true);
    }

    public void btn7()
    {
        for (int i = 0; i < 7; i++)
        {
            selectimage[i].SetActive(false);
        }

        // The last option, colour 7, uses index 6.
        selectimage[6].SetActive(true);
    }
}
