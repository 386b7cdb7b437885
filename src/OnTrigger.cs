/*
 * Awards a ship when a tagged object enters this trigger. The entry plays a hit sound on the other
 * object and starts Spriter, which after a delay reveals the prize panel, shows the ship's sprite,
 * adds the matching item to ItemAddScene and saves it at once. The "ship / samolet" counts are
 * kept in PlayerPrefs and redrawn after each award. Start finds its objects by tag and by scene
 * path, so those objects must exist when the scene starts.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class OnTrigger : MonoBehaviour
{
    public Sprite Murmansk;
    public Sprite Kutuzov;
    public Sprite Atago;
    public Sprite Aurora;
    public Sprite Atlanta;
    public Sprite Blyskawica;
    public Sprite Tirpitz;
    public Sprite Ishizuchi;
    public Sprite Texas;
    public Sprite Molotov;
    public Sprite Warspite;
    int ship;
    int plane;
    public AudioClip hitaudio;
    public SpriteRenderer spriteRenderer;
    GameObject Ten;
    public AudioClip priz;
    AudioSource audio;
    private ItemAddScene itemAddScene;
    public Text count_tech_text;
    int shipCount;
    int samoletCount;
    void Start()
        {
            itemAddScene = GameObject.FindGameObjectWithTag("lol").GetComponent<ItemAddScene>();
            spriteRenderer = GameObject.Find("/Canvas/Sprite").GetComponent<SpriteRenderer>();
            Ten = GameObject.Find("/Canvas_one/Ten");
            // Ten stays hidden until the award; its AudioSource gets the prize clip here, so
            // Spriter only has to call Play.
            Ten.SetActive(false);
            Ten.GetComponent<AudioSource>().clip = priz;
            shipCount = PlayerPrefs.GetInt("ship");
            samoletCount = PlayerPrefs.GetInt("samolet");
            count_tech_text.text = shipCount + " / " + samoletCount;
        }
        IEnumerator Spriter()
        {
            // ship is read only after this wait, so OnTriggerEnter2D can still set it after
            // StartCoroutine returns.
            yield return new WaitForSeconds(8.2f);
            Ten.SetActive(true);
            Ten.GetComponent<AudioSource>().Play();
        // Each ship number maps to one sprite and one item id: for example, 1 gives Murmansk and
        // id 8, and 11 gives Atlanta and id 2. A value outside 1 to 11 awards nothing but still
        // rewrites the counters.
        if (ship == 1)
        {
            spriteRenderer.sprite = Murmansk;
            shipCount += 1;
            itemAddScene.AddItem(8, 1);
            itemAddScene.Save();
        }
        if (ship == 2)
        {
            spriteRenderer.sprite = Kutuzov;
            shipCount += 1;
            itemAddScene.AddItem(6, 1);
            itemAddScene.Save();
        }
        if (ship == 3)
        {
            spriteRenderer.sprite = Atago;
            shipCount += 1;
            itemAddScene.AddItem(1, 1);
            itemAddScene.Save();
        }
        if (ship == 4)
        {
            spriteRenderer.sprite = Aurora;
            shipCount += 1;
            itemAddScene.AddItem(3, 1);
            itemAddScene.Save();
        }
        if (ship == 5)
        {
            spriteRenderer.sprite = Blyskawica;
            shipCount += 1;
            itemAddScene.AddItem(4, 1);
            itemAddScene.Save();
        }
        if (ship == 6)
        {
            spriteRenderer.sprite = Tirpitz;
            shipCount += 1;
            itemAddScene.AddItem(10, 1);
            itemAddScene.Save();
        }
        if (ship == 7)
        {
            spriteRenderer.sprite = Ishizuchi;
            shipCount += 1;
            itemAddScene.AddItem(5, 1);
            itemAddScene.Save();
        }
        if (ship == 8)
        {
            spriteRenderer.sprite = Texas;
            shipCount += 1;
            itemAddScene.AddItem(9, 1);
            itemAddScene.Save();
        }
        if (ship == 9)
        {
            spriteRenderer.sprite = Molotov;
            shipCount += 1;
            itemAddScene.AddItem(7, 1);
            itemAddScene.Save();
        }
        if (ship == 10)
        {
            spriteRenderer.sprite = Warspite;
            shipCount += 1;
            itemAddScene.AddItem(11, 1);
            itemAddScene.Save();
        }
        if (ship == 11)
        {
            spriteRenderer.sprite = Atlanta;
            shipCount += 1;
            itemAddScene.AddItem(2, 1);
            itemAddScene.Save();
        }

        // Stores the new total so that the next scene start, both here and in ItemDataBaseScript,
        // shows it.
        PlayerPrefs.SetInt("ship", shipCount);
        PlayerPrefs.SetInt("samolet", samoletCount);
        count_tech_text.text = shipCount + " / " + samoletCount;
        // Stops every coroutine on this component, so any other Spriter run still waiting from an
        // earlier entry is cancelled.
        StopAllCoroutines();
        }


    public void OnTriggerEnter2D(Collider2D other)
    {
        // The coroutine yields first, so the tag checks below still run before it reads ship.
        StartCoroutine(Spriter());
            other.GetComponent<AudioSource>().clip = hitaudio;
            other.GetComponent<AudioSource>().Play();
        // Tags are compared exactly; an unmatched tag leaves ship at its previous value, which is
        // 0 before any match.
        if (other.tag == "Murmansk")
        {
            ship = 1;
        }
        if (other.tag == "kutuzov")
        {
            ship = 2;
        }
        if (other.tag == "Atago")
        {
            ship = 3;
        }
        if (other.tag == "Aurora")
        {
            ship = 4;
        }
        if (other.tag == "Bl")
        {
            ship = 5;
        }
        if (other.tag == "Tirpitz")
        {
            ship = 6;
        }
        if (other.tag == "Ishizuchi")
        {
            ship = 7;
        }
        if (other.tag == "Texas")
        {
            ship = 8;
        }
        if (other.tag == "Molotov")
        {
            ship = 9;
        }
        if (other.tag == "Warpr")
        {
            ship = 10;
        }
        if (other.tag == "Atlanta")
        {
            ship = 11;
        }
        }
}
