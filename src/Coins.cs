using UnityEngine;

public class Coins : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The "cn" flag makes sure the starting 1000 coins are granted only once.
        if (PlayerPrefs.GetInt("cn", 0) == 0)
        {
            PlayerPrefs.SetInt("coins", 1000);
            PlayerPrefs.SetInt("cn", 1);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
