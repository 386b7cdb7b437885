/*
 * Lets the player spend a coin balance, kept in PlayerPrefs, to open one of two scenes. Start
 * reads the saved values, hides both purchase panels and fills the text fields. WoWS and WoWP each
 * show one panel, and Cancel hides both. Buy_WoWs and BWoWP deduct a price, add it to the saved
 * rashod total, call Fill on the Duuuu component, then load a scene. Start must run first, because
 * it sets balance, rashod and rankRing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using System.Globalization;

public class Ggg : MonoBehaviour
{
    public Text balance_text;
    public Text balance_text1;
    public Text balance_text2;
    public Text balance_text3;

    public Text balance_buy;
    public Text balance_buy2;
    public Text count_tech_text;
    public Text count_tech_text1;
    public Text count_tech_text2;
    public Text count_tech_text3;
    public Text Rashod;
    public Text buy1;
    public Text buy2;

    int countstatkrug;
    public Text samolet;
    public Text ship;
    private GameObject buy_window;
    private GameObject buy_window2;
    int balance;
    int rashod;
    int samoletCount;
    int shipCount;
    string ss;
    int cor;
    Duuuu rankRing;
    /// <summary>
    /// These are the prices of the two purchases: Buy_WoWs charges costwows and BWoWP charges
    /// costwowp.
    /// </summary>
    int costwows = 28;
    int costwowp = 25;
    // Use this for initialization
    void Start()
    {
        // A stored "cor" of 0 marks the first launch, and PlayerPrefs also returns 0 for a missing
        // key.
        cor = PlayerPrefs.GetInt("cor");
        // GameObject.Find returns null when nothing is found at this path, and SetActive on the
        // next line would then throw.
        buy_window = GameObject.Find("/Canvas/Panel_buy");
        buy_window.SetActive(false);

        buy_window2 = GameObject.Find("/Canvas/Panel_buy2");
        buy_window2.SetActive(false);

        balance = PlayerPrefs.GetInt("balance");

        rankRing = GameObject.Find("ButtonClick").GetComponent<Duuuu>();

        // On the first launch the player gets 400 coins, and cor is saved as 1 so later launches
        // keep the stored balance.
        if (cor == 0)
        {
            balance = 400;
            PlayerPrefs.SetInt("balance", balance);
            cor = 1;
            PlayerPrefs.SetInt("cor", cor);
        }

        // "N1" with the uk-UA culture shows one decimal place and that culture's separators, so
        // 400 becomes "400,0".
        balance_text.text = balance.ToString("N1", CultureInfo.CreateSpecificCulture("uk-UA"));
        balance_text2.text = balance.ToString("N1", CultureInfo.CreateSpecificCulture("uk-UA"));
        balance_text3.text = balance.ToString("N1", CultureInfo.CreateSpecificCulture("uk-UA"));
        balance_buy.text = balance.ToString("N1", CultureInfo.CreateSpecificCulture("uk-UA"));
        balance_buy2.text = balance.ToString("N1", CultureInfo.CreateSpecificCulture("uk-UA"));

        shipCount = PlayerPrefs.GetInt("ship");
        //Ship
        samoletCount = PlayerPrefs.GetInt("samolet");
        //Plane

        count_tech_text.text = shipCount + " / " + samoletCount;
        count_tech_text2.text = shipCount + " / " + samoletCount;
        count_tech_text3.text = shipCount + " / " + samoletCount;

        rashod = PlayerPrefs.GetInt("rashod");
        
        Rashod.text = rashod.ToString("N1", CultureInfo.CreateSpecificCulture("uk-UA"));

        samolet.text = samoletCount.ToString();
        ship.text = shipCount.ToString();
        
    }
    public void Buy_WoWs()
    {
        // The balance may be spent down to exactly zero: a balance of 28 leaves 0, while 27 only
        // shows the message.
        if (balance < costwows)
        {
            buy1.text = "Not enough coins";
        }
        else
        {
            balance = balance - costwows;
            // The new values are saved but not shown, because the scene is replaced right after.
            // For example, a balance of 30 becomes 2 and rashod grows by 28.
            PlayerPrefs.SetInt("balance", balance);
            rashod = rashod + costwows;
            PlayerPrefs.SetInt("rashod", rashod);
            rankRing.Fill();

            SceneManager.LoadScene("wows");
        }
    }
    public void BWoWP()
    {
        if (balance < costwowp)
        {
            buy2.text = "Not enough coins";
        }
        else
        {
            // This works like Buy_WoWs but charges costwowp, so a balance of 30 becomes 5.
            balance = balance - costwowp;
            PlayerPrefs.SetInt("balance", balance);
            rashod = rashod + costwowp;
            PlayerPrefs.SetInt("rashod", rashod);
            rankRing.Fill();

            SceneManager.LoadScene("case_wowp");
        }
    }
    /// <summary>
    /// Hides both panels whichever one is open; hiding a panel that is already hidden changes
    /// nothing.
    /// </summary>
    public void Cancel()
    {
        buy_window.SetActive(false);
        buy_window2.SetActive(false);
    }
    public void WoWS()
    {
        buy_window.SetActive(true);
    }
    public void WoWP()
    {
        buy_window2.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
