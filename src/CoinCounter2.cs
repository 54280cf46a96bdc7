/*
 * Counts a coin display up to CoinCounter.no, one step every 0.1 seconds, crediting 100 coins
 * through CoinManager per step. wait resets the count after one second and starts the wait2 chain
 * once, and each step reschedules itself until the counts match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CoinCounter2 : MonoBehaviour
{
    // Start is called before the first frame update
    public Text coin;
    public int no;
    bool called;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        no = 0;
        if (!called)
        {
            called = true;
            StartCoroutine("wait2");
        }
    }
    IEnumerator wait2()
    {
        yield return new WaitForSeconds(0.1f);



        if (no != CoinCounter.no)
        {
            no++;



            // For example, a CoinCounter.no of 3 shows 100, 200, then 300 and credits 300 coins in
            // all.
            coin.text = "" + no * 100;
            if (PlayerPrefs.GetInt("Sound") == 0)
            {
                GameObject.Find("GetcoinSound").GetComponent<AudioSource>().Play();
            }

            if (no != 0)
            {
                CoinManager.AddCoins(100);
            }
            StartCoroutine("wait2");

        }
    }
}
