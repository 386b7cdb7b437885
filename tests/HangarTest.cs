/*
 * These tests cover the hangar screen. It merges drops from savedGames.gd and the per-case files
 * into icons with counts, deletes the per-case files, and saves the merged list back to
 * savedGames.gd. The tests also cover the debug keys, the cap of 100 per item, and the sell panel,
 * which clamps the amount and pays 20 per unit.
 */
using System.IO;
using System.Linq;
using Inventory;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HangarTest : GameTest
{
    /// <summary>
    /// The raw JSON is written before the hangar is opened, so the scene reads it on load.
    /// </summary>
    void Drops(string file, string json) { File.WriteAllText(Path.Combine(DataPath, file), json); }

    static Item Icon(string name) { return GameObject.Find(name).GetComponent<Item>(); }

    static string Icons()
    {
        // Each icon is written as name:sprite x count, in the order FindObjectsOfType returns
        // them.
        return string.Join(" ", Object.FindObjectsOfType<Item>().Select(i => i.name + ":" + i._ImageTexture.sprite.name + "x" + i._Count));
    }

    [Fact]
    public void DropsAreMergedIntoIconsWithCountsAndSavedForTheNextVisit()
    {
        Drops("savedGames.gd", "[{\"_Ids\":8,\"_Counts\":1}]");
        Drops("0.gd", "[{\"_Ids\":8,\"_Counts\":1},{\"_Ids\":3,\"_Counts\":1}]");
        Drops("1.gd", "[{\"_Ids\":14,\"_Counts\":2}]");
        PlayerPrefs.SetInt("ship", 3);
        PlayerPrefs.SetInt("samolet", 2);
        Run("click Test Hangar");

        // Id 8 appears in savedGames.gd and in 0.gd, giving 1 + 1 = 2. Id 3 gives 1, and id 14
        // keeps its 2.
        Assert.Equal("Tank01:Murmanskx2 Tank11:Aurorax1 Tank21:BF1110C6x2", Icons());
        Assert.Equal("2", Text("/Canvas_hangar/Content/Tank01/Counter"));
        // A count of 1 hides the counter label.
        Assert.False(Shown("/Canvas_hangar/Content/Tank11/Counter"));
        // The label shows the ship count, then the plane count.
        Assert.Equal("3 / 2", Text("/Canvas_hangar/count_tech_text"));
        Assert.False(Exists("0.gd") || Exists("1.gd"));
        Assert.Equal("[{\"_Ids\":8,\"_Counts\":2,\"_TagCountrys\":0},{\"_Ids\":3,\"_Counts\":1,\"_TagCountrys\":0},{\"_Ids\":14,\"_Counts\":2,\"_TagCountrys\":0}]", Saved("savedGames.gd"));

        // A second visit reads only savedGames.gd and shows the same counts, so the merge does not
        // double them.
        Run("click Test HOmes", "click Test Hangar");
        Assert.Equal("Tank01:Murmanskx2 Tank11:Aurorax1 Tank21:BF1110C6x2", Icons());
    }

    [Fact]
    public void KeysAddAnItemSaveAndLoadItAndRaiseEveryIcon()
    {
        Run("click Test Hangar", "key A", "key Y", "key U");
        Item added = Object.FindObjectsOfType<Item>().Single();
        int count = added._Count;
        // The added count is not fixed, so the test reads it back instead of expecting one value.
        Assert.InRange(count, 1, 9);
        Assert.Contains("\"_Counts\":" + count, Saved("savedGames.gd"));
        Run("key F");
        Assert.Equal(count + 1, added._Count);
    }

    [Fact]
    public void DropsAboveTheCapAreCutToIt()
    {
        Drops("0.gd", "[{\"_Ids\":8,\"_Counts\":103}]");
        Run("click Test Hangar");
        // 103 is cut to 100, and the cut value is saved.
        Assert.Equal(100, Icon("Tank01")._Count);
        Assert.Contains("\"_Counts\":100", Saved("savedGames.gd"));
    }

    [Fact]
    public void SellingPaysTheValueLowersTheCountAndRemovesTheItemAtZero()
    {
        Drops("0.gd", "[{\"_Ids\":8,\"_Counts\":3}]");
        Run("click Test Hangar", "click Tank01 Pays");
        Assert.True(Shown("/Canvas_hangar/Panel_buy/Panel"));
        Assert.Equal("Murmansk", GameObject.Find("img").GetComponent<Image>().sprite.name);
        Assert.Equal("3", Text("inp_text"));
        // The panel opens with the full count, 3, and 3 × 20 = 60.
        Assert.Equal("x20 = 60", Text("payText"));

        Run("type 2", "click Payobj EditCount", "click Payobj Pay");
        Assert.False(Shown("/Canvas_hangar/Panel_buy/Panel"));
        // Selling 2 pays 2 × 20, so 400 + 40 = 440, and the count falls from 3 to 1.
        Assert.Equal("440,0", Text("moneyText"));
        Assert.Equal(1, Icon("Tank01")._Count);
        Assert.Contains("\"_Counts\":1", Saved("savedGames.gd"));

        Run("click Tank01 Pays", "click Payobj Pay", "click Test HOmes");
        Assert.Equal("460,0", Text("balance_text"));
        // Selling the last unit pays 440 + 20 = 460 and leaves an empty saved list.
        Assert.Equal("[]", Saved("savedGames.gd"));
        Run("click Test Hangar");
        Assert.Empty(Object.FindObjectsOfType<Item>());
    }

    [Fact]
    public void AmountsOutsideOneToTheCountAreKeptInsideAndAnAmountAboveItPaysNothing()
    {
        Drops("0.gd", "[{\"_Ids\":8,\"_Counts\":3}]");
        Run("click Test Hangar", "click Tank01 Pays", "type 7", "click Payobj EditCount");
        // An amount of 7 is cut to the count, 3, and 0 is raised to 1.
        Assert.Equal("3", Text("inp_text"));
        Run("type 0", "click Payobj EditCount");
        Assert.Equal("1", Text("inp_text"));
        Assert.Equal("x20 = 20", Text("payText"));

        // Here 5 is typed but EditCount is not called, so Pay pays nothing and the count stays 3.
        Run("type 5", "click Payobj Pay");
        Assert.False(Shown("/Canvas_hangar/Panel_buy/Panel"));
        Assert.Equal("400,0", Text("moneyText"));
        Assert.Equal(3, Icon("Tank01")._Count);
    }
}
