/*
 * Grants a reward once the stored "rekl" counter reaches 5, and redraws the balance and counter
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Globalization;

public class Reklama : MonoBehaviour
{
    int reklama;
    int balance;
    public Text balancer;
    public Text Counter;
    void Start()
    {
        // balance is read only here, so changes other scripts write after Start are not shown.
        balance = PlayerPrefs.GetInt("balance");
        reklama = PlayerPrefs.GetInt("rekl");
        Counter.text = reklama + "/5";
    }

    public void Ads()
    {
        reklama = PlayerPrefs.GetInt("rekl");
        if (reklama == 5)
        {
            Debug.Log("pokaz");
            // The 150 is added whether or not the rewarded video was ready, and the counter resets
            // to 0; any other counter value does nothing.
            if (Advertisement.IsReady("rewardedVideo"))
            {
                Advertisement.Show("rewardedVideo");
                Debug.Log("showRerk");
            }
            balance += 150;
            PlayerPrefs.SetInt("balance", balance);
            reklama = 0;
            PlayerPrefs.SetInt("rekl", reklama);
            Counter.text = reklama + "/5";
        }
        else { }
    }
        // Update is called once per frame
        void Update()
    {
        balancer.text = balance.ToString("N1", CultureInfo.CreateSpecificCulture("uk-UA"));
        Counter.text = reklama + "/5";
    }
}
