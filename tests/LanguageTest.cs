/*
 * These tests switch the language and check the result. The choice is stored in PlayerPrefs, the
 * menu and stats screens redraw in that language, the choice lasts across a restart, and an
 * out-of-range stored id falls back to English.
 */
using UnityEngine;
using Xunit;

public class LanguageTest : GameTest
{
    [Fact]
    public void SwitchingStoresTheLanguageReloadsTheMenuInItAndKeepsOneHandler()
    {
        Assert.Equal("Case Simulator", Text("Title"));
        Run("click LocalisationHandler set_ActiveLanguageTag ru_RU", "click LocalisationHandler ChangeLanguageToActive");
        Assert.Equal(1, PlayerPrefs.GetInt("Language"));
        Assert.Equal("Симулятор кейсов", Text("Title"));
        // Reloading the scene must not leave a second handler.
        Assert.Single(Object.FindObjectsOfType<LocalisationManager>());

        Run("click LocalisationHandler set_ActiveLanguageTag cn_CN", "click LocalisationHandler ChangeLanguageToActive", "click RedirectMenu Stats");
        Assert.Equal("统计", Text("Stats_title"));
        Assert.Single(Object.FindObjectsOfType<LocalisationManager>());

        Restart();
        Assert.Equal("开箱模拟器", Text("Title"));
    }

    [Fact]
    public void AStoredIdOutsideTheLanguagesFallsBackToEnglish()
    {
        // 7 matches no language.
        PlayerPrefs.SetInt("Language", 7);
        Restart();
        Assert.Equal("Case Simulator", Text("Title"));
    }
}
