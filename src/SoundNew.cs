/*
 * At start, adds a tap sound to every Button found, played through a shared AudioSource only while
 * the "Sound" key is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundNew : MonoBehaviour
{
    static AudioSource asc;

    public AudioClip Tap;

    void Start()
    {
        asc = GetComponent<AudioSource>();


        // FindObjectsOfType skips inactive objects, so buttons that are inactive now get no sound.
        Button[] b = FindObjectsOfType<Button>();
        for (int i = 0; i < b.Length; i++)
        {
            b[i].onClick.AddListener(() =>
            {
                PlayTapSound();
            }
                                    );
        }
    }

    public void PlayTapSound()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            asc.PlayOneShot(Tap);
        }
    }
}
