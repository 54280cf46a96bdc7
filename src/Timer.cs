/*
 * Counts elapsed play time up from maxtime and shows it as minutes and seconds. Start shows the
 * first value and disables Update for one second through Invoke, which still fires on a disabled
 * component. After that, counting runs only while GameState.isPlaying is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{   // Start is called before the first frame update
    public Text timerText;
    public float maxtime;
    void Start()
    {

        timerText.text = ToTime(maxtime);
        enabled = false;
        Invoke("Enable", 1);
    }

    void Enable()
    {
        enabled = true;
    }

    string ToTime(float f)
    {
        int i = (int)f;

        int m = i / 60;
        i = i % 60;

        // Fractions are dropped, e.g. 75.9 seconds shows as "01:15".
        return m.ToString().PadLeft(2, '0') + ":" + i.ToString().PadLeft(2, '0');
    }

    // Update is called once per frame
    void Update()
    {


        if (GameState.isPlaying())
        {
            maxtime += Time.deltaTime;


            timerText.text = ToTime(maxtime);
            if (maxtime <= 0)
            {
                GameObject.Find("timerTextCounterImage").GetComponent<Animator>().enabled = false;
                maxtime = 0;
                timerText.text = ToTime(maxtime);
            }
        }
    }
}
