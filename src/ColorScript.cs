/*
 * Applies one of seven car colours, saving the choice under the PlayerPrefs key "CarColor" and
 * restoring it at scene start. Each SelectColor method stores its number in the static Color1 and
 * in PlayerPrefs, then puts the matching material on the first seven obj renderers. Start only
 * acts on saved values 1 to 7, so a missing key, read as 0, keeps the scene's materials.
 */
using UnityEngine;

public class ColorScript : MonoBehaviour
{
    public Material[] mate;
    public GameObject[] obj;
    /// <summary>
    /// Static so RaggedColor can read the latest choice without a reference to this component; it
    /// stays 0 until a selector runs.
    /// </summary>
    public static int Color1;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("CarColor") == 1)
        {
            SelectColor1();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 2)
        {
            SelectColor2();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 3)
        {
            SelectColor3();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 4)
        {
            SelectColor4();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 5)
        {
            SelectColor5();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 6)
        {
            SelectColor6();
        }
        else if (PlayerPrefs.GetInt("CarColor") == 7)
        {
            SelectColor7();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SelectColor1()
    {
        Color1 = 1;
        PlayerPrefs.SetInt("CarColor", Color1);

        // obj needs seven entries with MeshRenderers and mate needs seven materials; the material
        // index is the choice minus one, e.g. SelectColor4 puts mate[3] on all seven.
        for (int i = 0; i < 7; i++)
        {
            obj[i].GetComponent<MeshRenderer>().material = mate[0];

        }
    }
    public void SelectColor2()
    {
        Color1 = 2;
        PlayerPrefs.SetInt("CarColor", Color1);

        for (int i = 0; i < 7; i++)
        {
            obj[i].GetComponent<MeshRenderer>().material = mate[1];

        }
    }
    public void SelectColor3()
    {
        Color1 = 3;
        PlayerPrefs.SetInt("CarColor", Color1);

        for (int i = 0; i < 7; i++)
        {
            obj[i].GetComponent<MeshRenderer>().material = mate[2];

        }
    }
    public void SelectColor4()
    {
        Color1 = 4;
        PlayerPrefs.SetInt("CarColor", Color1);

        for (int i = 0; i < 7; i++)
        {
            obj[i].GetComponent<MeshRenderer>().material = mate[3];

        }
    }
    public void SelectColor5()
    {
        Color1 = 5;
        PlayerPrefs.SetInt("CarColor", Color1);

        for (int i = 0; i < 7; i++)
        {
            obj[i].GetComponent<MeshRenderer>().material = mate[4];

        }
    }
    public void SelectColor6()
    {
        Color1 = 6;
        PlayerPrefs.SetInt("CarColor", Color1);

        for (int i = 0; i < 7; i++)
        {
            obj[i].GetComponent<MeshRenderer>().material = mate[5];

        }
    }
    public void SelectColor7()
    {

        Color1 = 7;
        PlayerPrefs.SetInt("CarColor", Color1);

        for (int i = 0; i < 7; i++)
        {
            // Choice 7 uses the last of the seven materials.
            obj[i].GetComponent<MeshRenderer>().material = mate[6];

        }
    }
}
