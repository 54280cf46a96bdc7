/*
 * Toggles game sound through the "Sound" PlayerPrefs key, where 0 means on and 1 means off, and
 * shows the matching sprite on this object's Image. Start keeps the Image's first sprite as the on
 * sprite and switches to off when the saved value is not 0. SoundOn and SoundOff also start or
 * stop the scene's CarAudio when an object tagged "1" exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{

    public Sprite off;
    Sprite on;
    Image music;

    void Start()
    {

        music = GetComponent<Image>();
        on = music.sprite;

        if (!SoundState())
        {
            LoadSound();
            SoundOff();

        }

    }



    public static void LoadSound()
    {
        if (SoundState())
        {
        }
    }


    public void FlipSound()
    {
        if (SoundState())
            SoundOff();
        else
            SoundOn();

        LoadSound();
    }

    public void SoundOn()
    {
        PlayerPrefs.SetInt("Sound", 0);
        if (GameObject.FindGameObjectWithTag("1") != null)
        {
            FindObjectOfType<CarAudio>().StartSound();
        }
        music.sprite = on;


    }

    public void SoundOff()
    {
        PlayerPrefs.SetInt("Sound", 1);
        if (GameObject.FindGameObjectWithTag("1") != null)
        {
            FindObjectOfType<CarAudio>().StopSound();
        }
        music.sprite = off;



    }

    /// <summary>
    /// A missing key reads as 0, so sound counts as on by default.
    /// </summary>
    public static bool SoundState()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
            return true;
        else
            return false;
    }
}
