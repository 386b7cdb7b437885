/*
 * These tests open the ship and plane cases and check the results. After the spin, the prize must
 * match the crate under the pointer, PlayerPrefs counters must change, the drop file must hold the
 * item, and the hangar must show that same item. The tests also cover the video ad on every fifth
 * opening, the price and scene of a rebuy, and how case drops merge with files left from earlier
 * runs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CaseTest : GameTest
{
    /// <summary>The sprite that OnTrigger shows for a crate tag, where it is not the tag itself.</summary>
    static readonly Dictionary<string, string> ShipSprites = new Dictionary<string, string>
    {
        { "kutuzov", "Kutuzov" }, { "Bl", "Blyskawica" }, { "Warpr", "Warspite" },
    };

    static string Prize() { return GameObject.Find("/Canvas/Sprite").GetComponent<SpriteRenderer>().sprite.name; }

    /// <summary>Of the crates touching the pointer once the strip has stopped, the last to enter it.</summary>
    static string CrateUnderPointer()
    {
        float pointer = GameObject.Find("ukazat").transform.position.x;
        // Trigger colliders are left out, so only crates count. Of the crates within 3.2 units of
        // the pointer on x, the one with the greatest x is taken: crates at pointer-1 and
        // pointer+2 give the one at +2. Last throws if no crate is in range.
        return Object.FindObjectsOfType<BoxCollider2D>().Where(b => !b.isTrigger && System.Math.Abs(b.transform.position.x - pointer) < 3.2f)
            .OrderBy(b => b.transform.position.x).Last().tag;
    }

    /// <summary>Visits the hangar and returns the sprite of its only icon, the item the case saved.</summary>
    static string HangarItem(string generator)
    {
        Run("click " + generator + " Home", "click Test Hangar");
        // Single throws unless exactly one icon exists, so this also checks that the hangar holds
        // nothing but the prize.
        return Object.FindObjectsOfType<Inventory.Item>().Single()._ImageTexture.sprite.name;
    }

    [Fact]
    public void ShipCaseWinsTheCrateUnderThePointerAndSavesItsItem()
    {
        Run("click Ggg Buy_WoWs", "click Generator_wows Generation");
        // The replay button stays hidden until the strip stops; it is checked again at the end of
        // the test.
        Assert.False(Shown("/Canvas_2/Button"));
        Run("wait 11");
        // The crate is read only after the wait, because the pointer and the prize are compared
        // once the strip has stopped.
        string crate = CrateUnderPointer();
        Assert.Equal(ShipSprites.GetValueOrDefault(crate, crate), Prize());
        Assert.True(Shown("/Canvas_one/Ten"));
        Assert.True(Shown("/Canvas_2/Button"));
        Assert.Equal(1, PlayerPrefs.GetInt("ship"));
        Assert.Contains("\"_Counts\":1", Saved("0.gd"));
        Assert.Equal(Prize(), HangarItem("Generator_wows"));
    }

    [Fact]
    public void PlaneCaseWinsAPlaneAndSavesItsItem()
    {
        Run("click Ggg BWoWP", "click Generator_wowp Generation", "wait 11");
        string prize = Prize();
        Assert.Equal(1, PlayerPrefs.GetInt("samolet"));
        Assert.Equal(0, PlayerPrefs.GetInt("ship"));
        // Plane drops are written to 1.gd, while ship drops go to 0.gd.
        Assert.True(Exists("1.gd"));
        Assert.Equal(prize, HangarItem("Generator_wowp"));
    }

    [Fact]
    public void EveryFifthOpeningTriesTheVideoAdAndEachCountsTowardTheBonus()
    {
        Run("click Ggg Buy_WoWs");
        Assert.DoesNotContain("video", Run("click Generator_wows Generation", "wait 11"));
        Assert.Equal(1, PlayerPrefs.GetInt("generator"));
        Assert.Equal(1, PlayerPrefs.GetInt("rekl"));

        // Setting the generator to 4 makes the next opening the fifth.
        PlayerPrefs.SetInt("generator", 4);
        PlayerPrefs.SetInt("rekl", 5);
        // The rebuy reloads the case scene, so a fresh opening can run.
        Run("click Generator_wows RebuyWoWS");
        Assert.Contains("Unity Ads: showing video", Run("click Generator_wows Generation", "wait 11"));
        // After the fifth opening shows the video, both counters read 0.
        Assert.Equal(0, PlayerPrefs.GetInt("generator"));
        Assert.Equal(0, PlayerPrefs.GetInt("rekl"));
    }

    [Fact]
    public void RebuyTakesThatCasesPriceAddsToSpendingAndReloadsThatCase()
    {
        Run("click Ggg Buy_WoWs", "click Generator_wows RebuyWoWS");
        Assert.Equal("wows", Engine.SceneName);
        // Each ship case costs 28: 400 - 28 - 28 = 344, and spending is 28 + 28 = 56.
        Assert.Equal(344, PlayerPrefs.GetInt("balance"));
        Assert.Equal(56, PlayerPrefs.GetInt("rashod"));
        Run("click Generator_wows Refresher");
        Assert.Equal("1", Engine.SceneName);

        Run("click Ggg BWoWP", "click Generator_wowp RebuyWoWS");
        Assert.Equal("case_wowp", Engine.SceneName);
        // Each plane case costs 25: 344 - 25 - 25 = 294, and spending is 56 + 50 = 106. The
        // counter of 4 is the two buys plus the two rebuys.
        Assert.Equal(294, PlayerPrefs.GetInt("balance"));
        Assert.Equal(106, PlayerPrefs.GetInt("rashod"));
        Assert.Equal(4, PlayerPrefs.GetInt("counter"));
    }

    [Fact]
    public void DropsLeftFromBeforeAreMergedSavedWholeAndLoadedFromEveryFile()
    {
        System.IO.File.WriteAllText(System.IO.Path.Combine(DataPath, "0.gd"), "[{\"_Ids\":8,\"_Counts\":2}]");
        Run("click Ggg Buy_WoWs");
        // Entering the case scene reads the leftover 0.gd and deletes it.
        Assert.False(Exists("0.gd"));
        var drops = GameObject.FindGameObjectWithTag("lol").GetComponent<ItemAddScene>();
        // Id 8 merges into the leftover entry (2 + 1 = 3), and id 3 becomes a new entry.
        drops.AddItem(8, 1);
        drops.AddItem(3, 1);
        drops.Save();
        Assert.Equal("[{\"_Ids\":8,\"_Counts\":3,\"_TagCountrys\":0},{\"_Ids\":3,\"_Counts\":1,\"_TagCountrys\":0}]", Saved("0.gd"));

        System.IO.File.WriteAllText(System.IO.Path.Combine(DataPath, "2.gd"), "[{\"_Ids\":3,\"_Counts\":4}]");
        drops.Load();
        // Load adds the files to the list already in memory. Id 8 becomes 3 + 3 = 6, and id 3
        // becomes 1 + 1 + 4 = 6.
        Assert.Equal(new[] { 6, 6 }, drops.Adds.Select(a => a._Counts));
    }
}
