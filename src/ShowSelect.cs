/*
 * Marks which of five tyre options is selected by showing one selectimage entry and hiding the
 * rest. Start picks the entry from the saved "CarTyer" value, and the public btn methods can also
 * be called to move the mark. btn N shows selectimage[N - 1], so tyre 1 uses index 0.
 */
using UnityEngine;

public class ShowSelect : MonoBehaviour
{
    public GameObject[] selectimage;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("CarTyer") == 1)
        {
            btn1();
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 2)
        {
            btn2();
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 3)
        {
            btn3();
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 4)
        {
            btn4();
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 5)
        {
            btn5();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void btn1()
    {
        // All five are hidden first so that only one mark stays visible; selectimage needs at
        // least five entries.
        for (int i = 0; i < 5; i++)
        {
            selectimage[i].SetActive(false);
        }

        selectimage[0].SetActive(true);
    }

    public void btn2()
    {
        for (int i = 0; i < 5; i++)
        {
            selectimage[i].SetActive(false);
        }

        selectimage[1].SetActive(true);
    }

    public void btn3()
    {
        for (int i = 0; i < 5; i++)
        {
            selectimage[i].SetActive(false);
        }

        selectimage[2].SetActive(true);
    }

    public void btn4()
    {
        for (int i = 0; i < 5; i++)
        {
            selectimage[i].SetActive(false);
        }

        selectimage[3].SetActive(true);
    }

    public void btn5()
    {
        for (int i = 0; i < 5; i++)
        {
            selectimage[i].SetActive(false);
        }

        selectimage[4].SetActive(true);
    }
}
