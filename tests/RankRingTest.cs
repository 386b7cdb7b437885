using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RankRingTest : GameTest
{
    static Duuuu Ring()
    {
        var ring = new GameObject("ButtonClick").AddComponent<Duuuu>();
        ring.count_case_krug = new GameObject("count_case_krug").AddComponent<Text>();
        ring.achievment = new GameObject("achievment").AddComponent<Text>();
        ring.circlebar = new GameObject("circlebar").AddComponent<Image>();
        Engine.Frame();
        return ring;
    }

    static void Fill(Duuuu ring, int times)
    {
        for (int i = 0; i < times; i++) ring.Fill();
    }

    [Fact]
    public void TwentyFirstStepGivesTheFirstTitleAndANewRingResumesFromPrefs()
    {
        Duuuu ring = Ring();
        Fill(ring, 20);
        Assert.Equal("20", ring.count_case_krug.text);
        Assert.Equal("", ring.achievment.text);

        ring.Fill();
        Assert.Equal("Sucker", ring.achievment.text);
        Assert.Equal("0", ring.count_case_krug.text);
        Assert.Equal(0f, ring.circlebar.fillAmount);

        Duuuu again = Ring();
        Assert.Equal("Sucker", again.achievment.text);
        Assert.Equal(0, again.count);
        Fill(again, 50);
        Assert.Equal("Sucker", again.achievment.text);
        again.Fill();
        Assert.Equal("Beginner", again.achievment.text);
    }
}
