/*
 * Runs one spin of a prize strip. Generation lines up 70 randomly chosen prefabs as children of
 * this object and gives it a random speed; Update slides it left while slowing it to a stop, and a
 * coroutine then shows the refresh button and counts spins toward a video ad. Start restores
 * balance, spending and counters from PlayerPrefs and hides the strip panels until a spin begins.
 * RebuyWoWS charges 25 and reloads "case_wowp".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System.Globalization;

public class Generator_wowp : MonoBehaviour
{
    /// <summary>
    /// Generation picks indexes 0 to 10, so all 11 slots must hold a prefab.
    /// </summary>
    public GameObject[] array = new GameObject[11]; 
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
    GameObject refresh;
    GameObject rebuy;
    GameObject Panel_priz;

    public Text balance_text;
    int rekl;
    /// <summary>
    /// Spawn point of the next prefab; xx is never reset, so a second Generation call in this scene
    /// places its row after the first.
    /// </summary>
    float yy = -0.2f;
    float xx = 70f;
    float stepX = 6.2f;
    int counter;
    int an;
    int f;
    int generator;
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

        // The two waits total 10.5 s, longer than the strip's stop time of about 8.6 to 8.7 s.
        yield return new WaitForSeconds(8.5f);
        yield return new WaitForSeconds(2);
        refresh.SetActive(true);
        // generator counts finished spins 0 to 4; the spin that finds 4 shows the "video" ad if
        // one is ready, skips it otherwise, and resets to 0, so an ad is tried every fifth spin.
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
        // Too little balance: nothing is charged or saved, and the scene stays.
        if (balance < costwowp)
        {
            return;
        }
        balance = balance - costwowp;
        PlayerPrefs.SetInt("balance", balance);
        rashod = rashod + costwowp;
        PlayerPrefs.SetInt("rashod", rashod);
        // Saved under "counter", the key the tier clicker also reads.
        counter = counter + 1;
        PlayerPrefs.SetInt("counter", counter);
        SceneManager.LoadScene("case_wowp");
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
            crate = Instantiate(array[Random.Range(0, 11)], new Vector3(xx, yy, 0), Quaternion.identity);
            // Parenting makes the whole row move with the Update slide.
            crate.transform.parent = transform;
            xx = xx + stepX;
        }
        Debug.Log(speed);
    }

    void Update()
    {
        if (speed > 0)
        {
            // Deceleration of 7 units/s²: from 60.3–61 the strip stops after speed / 7 ≈ 8.6–8.7
            // s, having moved v²/14, about 260–266 units.
            speed -= Time.deltaTime * 7f;
            transform.position = new Vector2(transform.position.x - speed * Time.deltaTime, transform.position.y);
        }
        else
        {
        }
    }
}
