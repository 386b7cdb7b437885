/*
 * Plays one spin of a prize strip. Generation spawns 70 random prefabs in a row under this object
 * and sets a random starting speed, Update moves the row left and slows it until it halts, and a
 * coroutine afterwards reveals the refresh button and advances a counter that triggers a video ad.
 * Start loads balance, spending and counters from PlayerPrefs and hides the strip panels until a
 * spin starts. RebuyWoWS takes 28 from the balance and reloads "wows".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using System.Globalization;

public class Generator_wows : MonoBehaviour
{
    /// <summary>
    /// Generation picks indexes 0 to 9, so all 10 slots need a prefab.
    /// </summary>
    public GameObject[] array = new GameObject[10];
    private int crateCount = 70;
    public float speed;
    private float Height;
    private float bal;
    private float Width;
    private float Res;
    private float ress;
    private bool check;
    private int balance;
    private int rashod;
    private int costwows = 28;
    private int costwowp = 25;
    bool cheeeeeer;
    GameObject crate;
    GameObject ukaz;
    GameObject Group;
    GameObject Button;
    GameObject Panel;
    GameObject Panel_polosa;
    GameObject Canvas_one_polosa;
    GameObject Canvas_one;
    int rekl;
    GameObject refresh;
    GameObject rebuy;
    GameObject Panel_priz;
    public Text balance_text;
    int generator;
    private InterstitialAd interstitial;
    private BannerView bannerView;
    /// <summary>
    /// Position for the next spawned prefab; xx keeps growing across Generation calls, so a repeat
    /// call in this scene starts beyond the previous row.
    /// </summary>
    float yy = -0.2f;
    float xx = 70f;
    float stepX = 6.2f;
    int counter;
    int an;
    int f;
    huo ad;
    private void Start()
    {
        generator = PlayerPrefs.GetInt("generator");
        balance = PlayerPrefs.GetInt ("balance");
        rashod = PlayerPrefs.GetInt("rashod");
        counter = PlayerPrefs.GetInt("counter");
		balance_text.text = balance.ToString("N1", CultureInfo.CreateSpecificCulture("uk-UA"));
        ukaz = GameObject.Find("ukazat");
        ukaz.SetActive(false);
        Panel_polosa = GameObject.Find("/Canvas/Panel_polosa");
        Panel_polosa.SetActive(false);
        Button = GameObject.Find("/Canvas/Button");
        Group = GameObject.Find("/Canvas/Group");
        Canvas_one_polosa = GameObject.Find("/Canvas_one/Panel_list");
        Canvas_one_polosa.SetActive(false);
        Canvas_one = GameObject.Find("/Canvas_one");
        Canvas_one.SetActive(false);
        refresh = GameObject.Find("/Canvas_2/Button");
        refresh.SetActive(false);

        rekl = PlayerPrefs.GetInt("rekl");

    }
    IEnumerator Refresh()
    {

        // 8.5 s plus 2 s gives 10.5 s, after the strip has halted at about 8.6 to 8.7 s.
        yield return new WaitForSeconds(8.5f);
        yield return new WaitForSeconds(2);
        refresh.SetActive(true);
        // generator runs 0 to 4 over finished spins; reaching 4 tries the "video" ad, which is
        // skipped when not ready, and resets to 0, so every fifth spin attempts an ad.
        if (generator == 4)
        {
            if (Advertisement.IsReady("video"))
            {
                Advertisement.Show("video");
                Debug.Log("showRerk");
            }


            Debug.Log("showRerk");
            generator = 0;
            PlayerPrefs.SetInt("generator", generator);
            Debug.Log("generator" + generator);
        }
        else
        {
            generator = generator + 1;
            PlayerPrefs.SetInt("generator", generator);
            Debug.Log("generator" + generator);
        }
    }
    public void Refresher()
    {
        SceneManager.LoadScene("1");
    }
    public void Home()
    {
        SceneManager.LoadScene("1");
    }
    public void RebuyWoWS()
    {
        // With less than 28 in balance, nothing changes and no scene loads.
        if (balance < costwows)
        {
            return;
        }
        balance = balance - costwows;
        PlayerPrefs.SetInt("balance", balance);
        rashod = rashod + costwows;
        PlayerPrefs.SetInt("rashod", rashod);
        // Kept under "counter", the key the tier clicker reads as its count.
        counter = counter + 1;
        PlayerPrefs.SetInt("counter", counter);
        SceneManager.LoadScene("wows");
    }

    public void Generation()
    {
        rekl = rekl + 1;
        PlayerPrefs.SetInt("rekl", rekl);
        Debug.Log(rekl);
        if (rekl == 6)
        {
            rekl = 0;
            PlayerPrefs.SetInt("rekl", rekl);
            Debug.Log(rekl);
        }
        StartCoroutine(Refresh());
        Panel_polosa.SetActive(true);
        Button.SetActive(false);
        Group.SetActive(false);
        ukaz.SetActive(true);
        Canvas_one.SetActive(true);
        Canvas_one_polosa.SetActive(true);
        speed = Random.Range(60.3f, 61.0f);
        for (int i = 0; i < crateCount; i++)
        {
            crate = Instantiate(array[Random.Range(0, 10)], new Vector3(xx, yy, 0), Quaternion.identity);
            // Child prefabs ride along with this object's movement in Update.
            crate.transform.parent = transform;
            xx = xx + stepX;
        }
        Debug.Log(speed);
    }

    void Update()
    {
        if (speed > 0)
        {
            // Speed falls by 7 per second: a start of 60.3–61 halts after about 8.6–8.7 s and
            // covers v²/14, roughly 260–266 units.
            speed -= Time.deltaTime * 7f;
            transform.position = new Vector2(transform.position.x - speed * Time.deltaTime, transform.position.y);
        }
        else
        {
        }

    }
}
