/*
 * Fills in and shows the level's instruction panel with three finish-time bands, then starts play
 * once Ok is called. Start looks up LevelManager.CurruntLevel and, for levels 1 to 15, enables the
 * canvas on the object named "Instruction" and writes the level label and the fast, middle and
 * slow finish times. Ok hides that canvas, clears CoinCounter.isSave and calls GameState.Play.
 * Back.no is 6 while the panel is up and 7 once it is closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Instruction : MonoBehaviour
{
    // Start is called before the first frame update
    public Text levelnm, line1, line2, line3;
    /// <summary>
    /// Shown as the level number in the label. It is set on the component and is not checked
    /// against LevelManager.CurruntLevel, so the two can differ.
    /// </summary>
    public int LevelNo;
    void Start()
    {
        // This is set before the level check, so it changes even for levels outside 1 to 15, where
        // no branch runs and this code does not enable the canvas.
        Back.no = 6;

        if (LevelManager.CurruntLevel == 1)
        {
            // GameObject.Find only finds an active object named "Instruction"; if there is none it
            // returns null and GetComponent throws.
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            // The three lines split finish time into bands that share their edges, e.g. level 1
            // gives under 25 seconds, 25 to 40 seconds, and over 40 seconds.
            line1.text = "Finish in less than 25 Seconds";
            line2.text = "Finish in 25 to 40 Seconds";
            line3.text = "Finish in more than 40 Seconds";
        }
        else if (LevelManager.CurruntLevel == 2)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 30 Seconds";
            line2.text = "Finish in 30 to 45 Seconds";
            line3.text = "Finish in more than 45 Seconds";
        }
        else if (LevelManager.CurruntLevel == 3)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 50 Seconds";
            // Times above a minute are written as minutes and seconds, so 1:10 here means 70
            // seconds.
            line2.text = "Finish in 50 Seconds to 1:10 Minutes";
            line3.text = "Finish in more than 1:10 Minutes";
        }
        else if (LevelManager.CurruntLevel == 4)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 1:00 Minute";
            line2.text = "Finish in 1:00 to 1:20 Minutes";
            line3.text = "Finish in more than 1:20 Minutes";
        }
        else if (LevelManager.CurruntLevel == 5)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            // Levels 4 and 5 carry the same bands, as do 6 and 7, 11 to 13, and 14 and 15, so each
            // copy must be edited on its own.
            line1.text = "Finish in less than 1:00 Minute";
            line2.text = "Finish in 1:00 to 1:20 Minutes";
            line3.text = "Finish in more than 1:20 Minutes";
        }
        else if (LevelManager.CurruntLevel == 6)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 1:10 Minutes";
            line2.text = "Finish in 1:10 to 1:30 Minutes";
            line3.text = "Finish in more than 1:30 Minutes";
        }
        else if (LevelManager.CurruntLevel == 7)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 1:10 Minutes";
            line2.text = "Finish in 1:10 to 1:30 Minutes";
            line3.text = "Finish in more than 1:30 Minutes";
        }
        else if (LevelManager.CurruntLevel == 8)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 1:50 Minutes";
            line2.text = "Finish in 1:50 to 2:10 Minutes";
            line3.text = "Finish in more than 2:10 Minutes";
        }
        else if (LevelManager.CurruntLevel == 9)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 2:00 Minutes";
            line2.text = "Finish in 2:00 to 2:20 Minutes";
            line3.text = "Finish in more than 2:20 Minutes";
        }
        else if (LevelManager.CurruntLevel == 10)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 2:10 Minutes";
            line2.text = "Finish in 2:10 to 2:30 Minutes";
            line3.text = "Finish in more than 2:30 Minutes";
        }
        else if (LevelManager.CurruntLevel == 11)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 2:20 Minutes";
            line2.text = "Finish in 2:20 to 2:40 Minutes";
            line3.text = "Finish in more than 2:40 Minutes";
        }
        else if (LevelManager.CurruntLevel == 12)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 2:20 Minutes";
            line2.text = "Finish in 2:20 to 2:40 Minutes";
            line3.text = "Finish in more than 2:40 Minutes";
        }
        else if (LevelManager.CurruntLevel == 13)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 2:20 Minutes";
            line2.text = "Finish in 2:20 to 2:40 Minutes";
            line3.text = "Finish in more than 2:40 Minutes";
        }
        else if (LevelManager.CurruntLevel == 14)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 3:00 Minutes";
            line2.text = "Finish in 3:00 to 3:20 Minutes";
            line3.text = "Finish in more than 3:20 Minutes";
        }
        else if (LevelManager.CurruntLevel == 15)
        {
            GameObject.Find("Instruction").GetComponent<Canvas>().enabled = true;
            levelnm.text = "Level " + LevelNo;
            line1.text = "Finish in less than 3:00 Minutes";
            line2.text = "Finish in 3:00 to 3:20 Minutes";
            line3.text = "Finish in more than 3:20 Minutes";
        }

    }

    /// <summary>
    /// Closes the panel and starts play: isSave is cleared and the canvas hidden before
    /// GameState.Play, and Back.no moves from 6 to 7 afterwards.
    /// </summary>
    public void Ok()
    {
        CoinCounter.isSave = 0;
        // This uses the same name lookup as Start, so the same object must still be active here.
        GameObject.Find("Instruction").GetComponent<Canvas>().enabled = false;
        GameState.Play();
        Back.no = 7;

    }
}
