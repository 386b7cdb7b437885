/*
 * These tests cover the rank ring. Each step, from a Fill click or a case purchase, raises the
 * count. The step after 20 gives the first title and resets the count and the fill. The next title
 * needs 51 more steps, and the stored title and count are read back when the menu reloads.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RankRingTest : GameTest
{
    static void Fill(int times)
    {
        Run(Enumerable.Repeat("click ButtonClick Fill", times).ToArray());
    }

    [Fact]
    public void TwentyFirstStepGivesTheFirstTitleAndTheNextRankResumesFromPrefs()
    {
        Fill(20);
        Assert.Equal("20", Text("count_case_krug"));
        Assert.Equal("", Text("achievment"));

        Fill(1);
        Assert.Equal("Sucker", Text("achievment"));
        Assert.Equal("0", Text("count_case_krug"));
        // The title step resets both the count and the ring fill to zero.
        Assert.Equal(0f, GameObject.Find("circlebar").GetComponent<Image>().fillAmount);

        Run("click Test HOmes");
        Assert.Equal("Sucker", Text("achievment"));
        Assert.Equal("0", Text("count_case_krug"));
        // After the first title, 50 steps are not enough; the 51st gives the next title.
        Fill(50);
        Assert.Equal("Sucker", Text("achievment"));
        Fill(1);
        Assert.Equal("Beginner", Text("achievment"));
    }

    [Fact]
    public void EachCasePurchaseIsOneStep()
    {
        Run("click Ggg Buy_WoWs", "click Generator_wows Home", "click Ggg BWoWP", "click Generator_wowp Home");
        Assert.Equal("2", Text("count_case_krug"));
        // Two steps fill 2 / 20 = 0.1 of the ring, checked to four decimal places.
        Assert.Equal(0.1f, GameObject.Find("circlebar").GetComponent<Image>().fillAmount, 4);
    }

    [Fact]
    public void ARebuyCountsOnTheRingAndTheTitleStillComesOnceItIsFull()
    {
        Run("click Ggg Buy_WoWs", "click Generator_wows RebuyWoWS", "click Generator_wows Home");
        // The buy and the rebuy count as two steps, so 19 more reach 21 and give the title.
        Assert.Equal("2", Text("count_case_krug"));
        Fill(19);
        Assert.Equal("", Text("achievment"));
        Fill(1);
        Assert.Equal("Sucker", Text("achievment"));
    }
}
