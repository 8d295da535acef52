/*
 * Checks the main menu handlers and the settings components against PlayerPrefs, QualitySettings
 * and the active scene. Each test gets a fresh MainMenu from the constructor after the base
 * constructor has cleared the scene and prefs. The tests then either call the handlers directly or
 * run frames with Play so that components reading prefs on their own can act.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    readonly MainMenu menu;

    /// <summary>
    /// xUnit creates a new instance for each test, so every test has its own menu with a hidden
    /// settings dialog, which the open and close test relies on.
    /// </summary>
    public MenuTests()
    {
        menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        menu.settingsDialog = new GameObject("SettingsDialog");
        menu.settingsDialog.SetActive(false);
    }

    [Fact]
    public void SettingsDialogOpensAndCloses()
    {
        menu.OpenSettingsDialog();
        Assert.True(menu.settingsDialog.activeSelf);
        menu.CloseSettingsDialog();
        Assert.False(menu.settingsDialog.activeSelf);
    }

    [Fact]
    public void PlaySavesTheSceneToLoadAndLoadsTheLoadingScene()
    {
        menu.Play();
        // Play does not make Gameplay active; it stores that name for the loading scene, and the
        // loading scene is what becomes active.
        Assert.Equal("Gameplay", PlayerPrefs.GetString("MASHSceneToLoadName"));
        Assert.Equal("MASHInGameLoading", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void BuyingCoinsIsUnpaidAndGivesNone()
    {
        PlayerPrefs.SetInt("Coins", 50);
        menu.PurchaseCoinOne();
        // The balance stays at 50 after the purchase call, so no coins are granted.
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void MoreAppsOpensTheStorePage()
    {
        menu.MoreAppsButtonPressed();
        // Only the prefix of the Google Play developer page is checked, not the rest of the
        // address.
        Assert.StartsWith("https://play.google.com/store/apps/developer", Application.lastOpenedURL);
    }

    [Fact]
    public void SettingsDialogAppliesTheSavedLevelAndSavesAChange()
    {
        // The saved level is set before the component is added, so opening the dialog and running
        // a frame applies level 2 to QualitySettings and shows it in the dropdown.
        PlayerPrefs.SetInt(ConstantIdentifiers.Graphics_Quality_Pref, 2);
        Settings settings = menu.settingsDialog.AddComponent<Settings>();
        Dropdown dropdown = settings.graphicsQualityDD = menu.settingsDialog.AddComponent<Dropdown>();
        menu.OpenSettingsDialog();
        Play(0.1f);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.Equal(2, dropdown.value);

        // The handler is called directly after the value changes, and it both applies level 5 and
        // writes it back under the same pref key.
        dropdown.value = 5;
        settings.GQDropdown_OnValueChange();
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        Assert.Equal(5, PlayerPrefs.GetInt(ConstantIdentifiers.Graphics_Quality_Pref));
    }

    /// <summary>
    /// A saved 4 is applied as Beautiful, a saved 9 gives Good instead, and an auto flag of 1 gives
    /// Good even though 0 is saved.
    /// </summary>
    [Theory]
    [InlineData(4, 0, QualityLevel.Beautiful)]
    [InlineData(9, 0, QualityLevel.Good)]
    [InlineData(0, 1, QualityLevel.Good)]
    public void ApplySettingsAppliesTheSavedOrAutoLevel(int saved, int auto, QualityLevel applied)
    {
        PlayerPrefs.SetInt(ConstantIdentifiers.Graphics_Quality_Pref, saved);
        PlayerPrefs.SetInt(ConstantIdentifiers.Auto_Graphics_Quality_Pref, auto);
        // Level -1 is set first so the assertion can pass only once ApplySettings has set a level.
        QualitySettings.SetQualityLevel(-1, false);
        new GameObject("Settings").AddComponent<ApplySettings>();
        Play(0.1f);
        Assert.Equal((int)applied, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void SoundTogglesAreSavedAsOneOrZero()
    {
        MusicSettings music = menu.settingsDialog.AddComponent<MusicSettings>();
        music.Carsound = menu.settingsDialog.AddComponent<Toggle>();
        music.FXmusic = menu.settingsDialog.AddComponent<Toggle>();
        // Both toggles are switched on and then off so both stored values are checked, with the
        // second pass replacing the 1s with 0s.
        foreach (bool on in new[] { true, false })
        {
            music.Carsound.isOn = music.FXmusic.isOn = on;
            music.CarMusicChanged();
            music.FXMusicChanged();
            Assert.Equal(on ? 1 : 0, PlayerPrefs.GetInt("carsound"));
            Assert.Equal(on ? 1 : 0, PlayerPrefs.GetInt("fxmusic"));
        }
    }
}
