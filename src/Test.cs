/*
 * Button handlers that load the "1" and "hangar" scenes, open a mail draft or a web page, and
 * count presses in the persistent "count" key.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Test : MonoBehaviour
{
    static int count;
    // Start is called before the first frame update
    void Start()
    {
        count = PlayerPrefs.GetInt("count");
    }
    /// <summary>
    /// Start loads the stored value first, so each press adds one to the saved total.
    /// </summary>
    public void Count() { count += 1; PlayerPrefs.SetInt("count", count); }
    public void HOmes()
    {
        SceneManager.LoadScene("1");
    }
    public void Hangar()
    {
        SceneManager.LoadScene("hangar");
    }
        public void SendEmail()
    {
        Application.OpenURL("mailto:contact@shipdrop.example?subject=Case Simulator WoWS&body=");
    }
    public void VK()
    {
        Application.OpenURL("http://community.example/shipdrop");
    }
}
