/*
 * Awards a collectible plane when another 2D collider enters this trigger. OnTriggerEnter2D plays
 * a hit sound on the entering object, turns its tag into a plane code kept in the shared plane
 * field, and starts Spriter. Spriter waits 8.2 seconds, then reveals Ten with its prize sound,
 * shows the plane's sprite, adds and saves the matching item through ItemAddScene, and stores and
 * displays the new plane count. Start must run first, because it finds the scene objects both
 * methods use and loads the counts from PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class TriggerPlane : MonoBehaviour
{
    /// <summary>
    /// Sprites assigned in the Inspector; Spriter picks one by the plane code, so each must be set
    /// for its plane to display.
    /// </summary>
    public Sprite AR197;
    public Sprite BA27;
    public Sprite BF1110C6;
    public Sprite BSH1;
    public Sprite C714;
    public Sprite FW190;
    public Sprite HA137;
    public Sprite I260;
    public Sprite IL2;
    public Sprite J4M;
    public Sprite J8M;
    public Sprite KI43;
    public Sprite KI88;
    public Sprite LA11;
    public Sprite LBSH;
    public Sprite M20;
    public Sprite ME109tl;
    public Sprite ME209;
    public Sprite METEOR;
    public Sprite MUSTANG;
    public Sprite NC1070;
    public Sprite P39Q;
    public Sprite P40;
    public Sprite SEAFANG;
    public Sprite SPITFIRE;
    public Sprite XF4F;
    public Sprite XF4U;
    public Sprite XFL;
    public Sprite XP50;
    public Sprite XP58;
    public Sprite XP75;
    public Sprite YAK;
    
    /// <summary>
    /// Plane code from 1 to 32, written by OnTriggerEnter2D and read by Spriter only after its
    /// delay; it is 0 until a recognised tag arrives and keeps its last value when a tag matches
    /// nothing.
    /// </summary>
    int plane;
    public AudioClip hitaudio;
    /// <summary>
    /// Public, but Start replaces whatever the Inspector set with the renderer found at
    /// /Canvas/Sprite.
    /// </summary>
    public SpriteRenderer spriteRenderer;
    /// <summary>
    /// Reward display object, hidden in Start and shown by Spriter; its AudioSource plays priz.
    /// </summary>
    GameObject Ten;
    public AudioClip priz;
    private AudioSource audio;
    public Text count_tech_text;
    /// <summary>
    /// Read from the "ship" key and only displayed here; nothing in this class changes it.
    /// </summary>
    private int shipCount;
    /// <summary>
    /// Plane count loaded from the "samolet" key; Spriter raises it once per recognised plane and
    /// writes it back.
    /// </summary>
    private int samoletCount; 
  
    /// <summary>
    /// Inventory target for awarded planes; every award calls AddItem and then Save on it.
    /// </summary>
    private ItemAddScene itemAddScene;
    void Start()
    {
        // Needs an object tagged "lol" that carries ItemAddScene; if none exists the lookup yields
        // null and this line throws, so the rest of Start does not run.
        itemAddScene = GameObject.FindGameObjectWithTag("lol").GetComponent<ItemAddScene>();
        spriteRenderer = GameObject.Find("/Canvas/Sprite").GetComponent<SpriteRenderer>();
        Ten = GameObject.Find("/Canvas_one/Ten");
        // Hidden until a reward is shown; Spriter activates it and nothing here hides it again.
        Ten.SetActive(false);
       
        Ten.GetComponent<AudioSource>().clip = priz;  
        // GetInt yields 0 for a missing key, so a first run shows "0 / 0".
        shipCount = PlayerPrefs.GetInt("ship");
        samoletCount = PlayerPrefs.GetInt("samolet");
        count_tech_text.text = shipCount + " / " + samoletCount;
    }
    /// <summary>
    /// Runs once per trigger entry. Because of the delay it reads plane as it stands 8.2 seconds
    /// later, so if another tagged collider enters in between, this run awards that later plane.
    /// </summary>
    IEnumerator Spriter()
    {
        yield return new WaitForSeconds(8.2f); 
        // Ten and the prize sound appear even when plane is 0; then no branch below matches and
        // the count is only rewritten unchanged.
        Ten.SetActive(true);
        Ten.GetComponent<AudioSource>().Play();
       
        // Plane codes map to item ids this way: codes 1 to 4 give ids 13 to 16 (code plus 12),
        // code 5 gives 12, and codes 6 to 32 give 17 to 43 (code plus 11); for example code 20
        // adds item 31. At most one branch runs, since plane holds one value.
        if (plane == 1)
        {
        spriteRenderer.sprite = BA27;
        samoletCount ++;
        itemAddScene.AddItem(13, 1); 
        itemAddScene.Save();
        }
        if (plane == 2)
        {
        spriteRenderer.sprite = BF1110C6;
        samoletCount ++;
        itemAddScene.AddItem(14, 1); 
        itemAddScene.Save();
        }
        if (plane == 3)
        {
        spriteRenderer.sprite = BSH1;
        samoletCount ++;
        itemAddScene.AddItem(15, 1); 
        itemAddScene.Save();
        }
        if (plane == 4)
        {
        spriteRenderer.sprite = C714;
        samoletCount ++;
        itemAddScene.AddItem(16, 1); 
        itemAddScene.Save();
        }
        if (plane == 5)
        {
        // Code 5 breaks the sequence: it maps to item 12, just below code 1's item 13.
        spriteRenderer.sprite = AR197;
        samoletCount ++;
        itemAddScene.AddItem(12, 1); 
        itemAddScene.Save();
        }
        if (plane == 6)
        {
        // From code 6 on, the item id is the code plus 11, so 6 gives 17.
        spriteRenderer.sprite = FW190;
        samoletCount ++;
        itemAddScene.AddItem(17, 1); 
        itemAddScene.Save();
        }
        if (plane == 7)
        {
        spriteRenderer.sprite = HA137;
        samoletCount ++;
        itemAddScene.AddItem(18, 1); 
        itemAddScene.Save();
        }
         if (plane == 8)
        {
        spriteRenderer.sprite = I260;
        samoletCount ++;
        itemAddScene.AddItem(19, 1); 
        itemAddScene.Save();
        }
        if (plane == 9)
        {
        spriteRenderer.sprite = IL2;
        samoletCount ++;
        itemAddScene.AddItem(20, 1); 
        itemAddScene.Save();
        }
        if (plane == 10)
        {
        spriteRenderer.sprite = J4M;
        samoletCount ++;
        itemAddScene.AddItem(21, 1); 
        itemAddScene.Save();
        }
        if (plane == 11)
        {
        spriteRenderer.sprite = J8M;
        samoletCount ++;
        itemAddScene.AddItem(22, 1); 
        itemAddScene.Save();
        }
        if (plane == 12)
        {
        spriteRenderer.sprite = KI43;
        samoletCount ++;
        itemAddScene.AddItem(23, 1); 
        itemAddScene.Save();
        }
         if (plane == 13)
        {
        spriteRenderer.sprite = KI88;
        samoletCount ++;
        itemAddScene.AddItem(24, 1); 
        itemAddScene.Save();
        }
        if (plane == 14)
        {
        spriteRenderer.sprite = LA11;
        samoletCount ++;
        itemAddScene.AddItem(25, 1); 
        itemAddScene.Save();
        }
        if (plane == 15)
        {
        spriteRenderer.sprite = LBSH;
        samoletCount ++;
        itemAddScene.AddItem(26, 1); 
        itemAddScene.Save();
        }
        if (plane == 16)
        {
        spriteRenderer.sprite = M20;
        samoletCount ++;
        itemAddScene.AddItem(27, 1); 
        itemAddScene.Save();
        }
        if (plane == 17)
        {
        spriteRenderer.sprite = ME109tl;
        samoletCount ++;
        itemAddScene.AddItem(28, 1); 
        itemAddScene.Save();
        }
        if (plane == 18)
        {
        spriteRenderer.sprite = ME209;
        samoletCount ++;
        itemAddScene.AddItem(29, 1); 
        itemAddScene.Save();
        }
        if (plane == 19)
        {
        spriteRenderer.sprite = METEOR;
        samoletCount ++;
        itemAddScene.AddItem(30, 1); 
        itemAddScene.Save();
        }
        if (plane == 20)
        {
        spriteRenderer.sprite = MUSTANG;
        samoletCount ++;
        itemAddScene.AddItem(31, 1); 
        itemAddScene.Save();
        }
        if (plane == 21)
        {
        spriteRenderer.sprite = NC1070;
        samoletCount ++;
        itemAddScene.AddItem(32, 1); 
        itemAddScene.Save();
        }
        if (plane == 22)
        {
        spriteRenderer.sprite = P39Q;
        samoletCount ++;
        itemAddScene.AddItem(33, 1); 
        itemAddScene.Save();
        }
        if (plane == 23)
        {
        spriteRenderer.sprite = P40;
        samoletCount ++;
        itemAddScene.AddItem(34, 1); 
        itemAddScene.Save();
        }
        if (plane == 24)
        {
        spriteRenderer.sprite = SEAFANG;
        samoletCount ++;
        itemAddScene.AddItem(35, 1); 
        itemAddScene.Save();
        }
        if (plane == 25)
        {
        spriteRenderer.sprite = SPITFIRE;
        samoletCount ++;
        itemAddScene.AddItem(36, 1); 
        itemAddScene.Save();
        }
        if (plane == 26)
        {
        spriteRenderer.sprite = XF4F;
        samoletCount ++;
        itemAddScene.AddItem(37, 1); 
        itemAddScene.Save();
        }
        if (plane == 27)
        {
        spriteRenderer.sprite = XF4U;
        samoletCount ++;
        itemAddScene.AddItem(38, 1); 
        itemAddScene.Save();
        }
        if (plane == 28)
        {
        spriteRenderer.sprite = XFL;
        samoletCount ++;
        itemAddScene.AddItem(39, 1); 
        itemAddScene.Save();
        }
        if (plane == 29)
        {
        spriteRenderer.sprite = XP50;
        samoletCount ++;
        itemAddScene.AddItem(40, 1); 
        itemAddScene.Save();
        }
         if (plane == 30)
        {
        spriteRenderer.sprite = XP58;
        samoletCount ++;
        itemAddScene.AddItem(41, 1); 
        itemAddScene.Save();
        }
        if (plane == 31)
        {
        spriteRenderer.sprite = XP75;
        samoletCount ++;
        itemAddScene.AddItem(42, 1); 
        itemAddScene.Save();
        }
        if (plane == 32)
        {
        spriteRenderer.sprite = YAK;
        samoletCount ++;
        itemAddScene.AddItem(43, 1); 
        itemAddScene.Save();
        }
        // Written even when no branch matched, so the saved value matches the displayed count.
        PlayerPrefs.SetInt("samolet", samoletCount);
        count_tech_text.text = shipCount + " / " + samoletCount;
        // Stops every coroutine on this component, so any other Spriter still waiting from a later
        // trigger is cancelled and gives no award.
        StopAllCoroutines(); 
    }
    /// <summary>
    /// Called by Unity's physics when another 2D collider enters this trigger; the entering object
    /// needs an AudioSource, since the lines below use it without a check.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
         // Started before plane is set below; this works because Spriter reads plane only after
         // its 8.2-second wait.
         StartCoroutine(Spriter());
         // Replaces the entering object's own clip with hitaudio before playing it.
         other.GetComponent<AudioSource>().clip = hitaudio;
         other.GetComponent<AudioSource>().Play();
         // Tags are compared exactly and case-sensitively; a tag not listed leaves plane
         // unchanged, so the pending Spriter awards whatever plane was set before.
         if (other.tag == "ba27")
        {
        plane = 1;
        }
        if (other.tag == "bf110c6")
        {
        plane = 2;
        }
        if (other.tag == "bsh-1")
        {
        plane = 3;
        }
        if (other.tag == "c714")
        {
        plane = 4;
        }
        if (other.tag == "ar197")
        {
        plane = 5;
        }
        if (other.tag == "fw190")
        {
        plane = 6;
        }
        if (other.tag == "ha137")
        {
        plane = 7;
        }
        if (other.tag == "i260")
        {
        plane = 8;
        }
        if (other.tag == "il-2")
        {
        plane = 9;
        }
        if (other.tag == "j4m")
        {
        plane = 10;
        }
        if (other.tag == "j8m")
        {
        plane = 11;
        }
        if (other.tag == "ki-43")
        {
        plane = 12;
        }
        if (other.tag == "ki-88")
        {
        plane = 13;
        }
        if (other.tag == "la-11")
        {
        plane = 14;
        }
        if (other.tag == "lbsh")
        {
        plane = 15;
        }
        if (other.tag == "m20")
        {
        plane = 16;
        }
        if (other.tag == "me109")
        {
        plane = 17;
        }
        if (other.tag == "me209")
        {
        plane = 18;
        }
        if (other.tag == "meteor")
        {
        plane = 19;
        }
        if (other.tag == "mustang")
        {
        plane = 20;
        }
        if (other.tag == "nc1070")
        {
        plane = 21;
        }
        if (other.tag == "p39q")
        {
        plane = 22;
        }
        if (other.tag == "p40")
        {
        plane = 23;
        }
        if (other.tag == "seafang")
        {
        plane = 24;
        }
         if (other.tag == "spitfire")
        {
        plane = 25;
        }
        if (other.tag == "xf4f")
        {
        plane = 26;
        }
        if (other.tag == "xf4u")
        {
        plane = 27;
        }
        if (other.tag == "xfl")
        {
        plane = 28;
        }
        if (other.tag == "xp-50")
        {
        plane = 29;
        }
        if (other.tag == "xp-58")
        {
        plane = 30;
        }
         if (other.tag == "xp-75")
        {
        plane = 31;
        }
        if (other.tag == "yak")
        {
        plane = 32;
        }
    }
    
}
