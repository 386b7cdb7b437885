/*
 * Switches between three root canvases; each button call shows one and hides the other two.
 */
using UnityEngine;
using UnityEngine.UI;

public class RedirectMenu : MonoBehaviour
{
    GameObject canvasHome;
    GameObject canvasAbout;
    GameObject canvasStats;
    public Text text;
    private static int cor;
    void Start()
    {
        // GameObject.Find skips inactive objects, so all three canvases must be active when the
        // scene loads; Start finds them first and then hides About and Stats.
        canvasHome = GameObject.Find("/Canvas");
        canvasHome.SetActive(true);
        canvasAbout = GameObject.Find("/Canvas_about");
        canvasAbout.SetActive(false);
        canvasStats = GameObject.Find("/Canvas_stats");
        canvasStats.SetActive(false);
    }

    public void Stats()
    {
        canvasHome.SetActive(false);
        canvasAbout.SetActive(false);
        canvasStats.SetActive(true);
    }
    public void Home()
    {
        canvasAbout.SetActive(false);
        canvasStats.SetActive(false);
        canvasHome.SetActive(true);
    }
    public void About()
    {
        canvasHome.SetActive(false);
        canvasStats.SetActive(false);
        canvasAbout.SetActive(true);
    }
}
