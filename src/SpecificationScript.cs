/*
 * Shows the name, price text and bar ratings of the car picked by CarManager.current_car, where 0,
 * 1 and 2 call Car1, Car2 and Car3. Each CarN hides all eight speed and control bars, then shows
 * the first few of each; other current_car values leave the display untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecificationScript : MonoBehaviour
{
    public Text nm, ps;
    public GameObject[] speed, control;
    // Start is called before the first frame update
    void Start()
    {
        if (CarManager.current_car == 0)
        {
            Car1();
        }
        else if (CarManager.current_car == 1)
        {
            Car2();
        }
        else if (CarManager.current_car == 2)
        {
            Car3();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Car1()
    {
        nm.text = "Rocket Rally";
        ps.text = "Free";

        // speed and control each need eight entries; hiding all of them first lets a lower rating
        // replace a higher one.
        for (int i = 0; i < 8; i++)
        {
            speed[i].SetActive(false);
            control[i].SetActive(false);
        }

        // The counts give Car1 3 speed and 4 control bars, Car2 5 and 6, and Car3 6 and 8.
        for (int i = 0; i < 3; i++)
        {

            speed[i].SetActive(true);


        }

        for (int i = 0; i < 4; i++)
        {


            control[i].SetActive(true);


        }
    }

    public void Car2()
    {
        nm.text = "OffRoad Jeep";
        ps.text = "5000";

        for (int i = 0; i < 8; i++)
        {
            speed[i].SetActive(false);
            control[i].SetActive(false);
        }

        for (int i = 0; i < 5; i++)
        {

            speed[i].SetActive(true);


        }

        for (int i = 0; i < 6; i++)
        {


            control[i].SetActive(true);


        }
    }

    public void Car3()
    {
        nm.text = "Monster Buggy";
        ps.text = "8000";

        for (int i = 0; i < 8; i++)
        {
            speed[i].SetActive(false);
            control[i].SetActive(false);
        }

        for (int i = 0; i < 6; i++)
        {

            speed[i].SetActive(true);


        }

        for (int i = 0; i < 8; i++)
        {


            control[i].SetActive(true);


        }
    }
}
