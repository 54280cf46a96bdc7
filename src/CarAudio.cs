using UnityEngine;

/// <summary>
/// The car's engine sound, the AudioSource on the car's object. SoundManager starts and stops it.
/// </summary>
public class CarAudio : MonoBehaviour
{
    public void StartSound()
    {
        GetComponent<AudioSource>().Play();
    }

    public void StopSound()
    {
        GetComponent<AudioSource>().Stop();
    }
}
