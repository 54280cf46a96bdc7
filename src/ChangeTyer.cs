/*
 * Applies a tyre choice from 1 to 5, saving it under the PlayerPrefs key "CarTyer" and restoring
 * it when the scene starts. Each SelectTyer method stores its number in the static Tyer and in
 * PlayerPrefs, hides the first five wheels entries, then activates the child of this object with
 * the same index. Start only calls a selector for saved values 1 to 5, so 0, which GetInt returns
 * for a missing key, leaves the wheels as the scene set them.
 */
using UnityEngine;

public class ChangeTyer : MonoBehaviour
{
    public GameObject[] wheels;
    public static int Tyer;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("CarTyer") == 1)
        {
            SelectTyer1();
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 2)
        {
            SelectTyer2();
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 3)
        {
            SelectTyer3();
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 4)
        {
            SelectTyer4();
        }
        else if (PlayerPrefs.GetInt("CarTyer") == 5)
        {
            SelectTyer5();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void SelectTyer1()
    {
        Tyer = 1;
        PlayerPrefs.SetInt("CarTyer", Tyer);

        // wheels needs at least five entries or this loop throws.
        for (int i = 0; i < 5; i++)
        {
            wheels[i].SetActive(false);
        }
        // The child index equals the choice, e.g. choice 3 shows GetChild(3), so the object needs
        // six children and child 0 is never shown here.
        transform.GetChild(1).gameObject.SetActive(true);
    }
    public void SelectTyer2()
    {
        Tyer = 2;
        PlayerPrefs.SetInt("CarTyer", Tyer);

        for (int i = 0; i < 5; i++)
        {
            wheels[i].SetActive(false);
        }
        transform.GetChild(2).gameObject.SetActive(true);
    }
    public void SelectTyer3()
    {
        Tyer = 3;
        PlayerPrefs.SetInt("CarTyer", Tyer);

        for (int i = 0; i < 5; i++)
        {
            wheels[i].SetActive(false);
        }
        transform.GetChild(3).gameObject.SetActive(true);
    }
    public void SelectTyer4()
    {
        Tyer = 4;
        PlayerPrefs.SetInt("CarTyer", Tyer);

        for (int i = 0; i < 5; i++)
        {
            wheels[i].SetActive(false);
        }
        transform.GetChild(4).gameObject.SetActive(true);
    }
    public void SelectTyer5()
    {
        Tyer = 5;

        PlayerPrefs.SetInt("CarTyer", Tyer);

        for (int i = 0; i < 5; i++)
        {
            wheels[i].SetActive(false);
        }
        transform.GetChild(5).gameObject.SetActive(true);
    }
}
