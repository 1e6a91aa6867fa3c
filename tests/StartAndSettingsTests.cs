/*
 * Tests game start and settings. Host.Run drives a whole session from text commands.
 * SettingsManager picks a preset and a language from the system culture on a first start, then
 * saves them in PlayerPrefs and reads them back on later starts. Language cycling is checked,
 * along with how the preset's graphics, control and sound values are applied to Unity and to the
 * level.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Assets.Scripts.Controllers;
using Assets.Scripts.Controllers.MainManagers;
using Assets.Scripts.Controllers.MainManagers.GameReferences;
using Assets.Scripts.Models.GameSettings;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class StartAndSettingsTests : GameTest
{
    /// <summary>
    /// This is the PlayerPrefs key under which SettingsManager stores its JSON.
    /// </summary>
    private const string SavedSettingsKey = "SavedGameSettings";

    [Fact]
    public void ExampleStartsTheLevelAndPrintsWhatThePlayerIsShown()
    {
        var output = new StringWriter();
        // Commands are read line by line, and quit ends the session.
        Host.Run(new StringReader("use campfire\nquit\n"), output);

        Assert.Equal(5, ModelsManager.ModelsData.AllItems.Count);
        Assert.NotNull(GameManager.Instance.DataManager.MainGameLogic.LevelManager.Player);
        Assert.Contains("Level started. Language: English, view distance: 350, coins: 0, energy: 50", output.ToString());
        Assert.Contains("Campfire: out", output.ToString());
    }

    [Fact]
    public void FirstStartTakesThePresetInTheSystemLanguageAndALaterStartReadsTheSave()
    {
        // On a first start with no save, the German system culture picks German.
        CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
        var settings = new SettingsManager(new ReferencesManager());
        Assert.Equal("German", settings.GetCurrentLanguage());
        Assert.Equal("German", Localization.language);
        Assert.Equal(0.5f, settings.CurrentPreset.GraphicsSettings.DrawDistance);
        // The first start also writes the chosen settings under the key.
        Assert.True(PlayerPrefs.HasKey(SavedSettingsKey));

        settings.CurrentPreset.MuteMusic = true;
        settings.CurrentPreset.GraphicsSettings.Shadows = ShadowQuality.All;
        settings.SaveSettings();
        // A later start ignores the new French culture and reads German back from the save,
        // together with the changed preset.
        CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
        var later = new SettingsManager(new ReferencesManager());
        Assert.Equal(settings.CurrentPreset.GetSerializedJson().ToString(), later.CurrentPreset.GetSerializedJson().ToString());
        Assert.Equal("German", Localization.language);
    }

    [Fact]
    public void SavedSettingsWithoutGraphicsFallBackToThePresetInEnglishForAnUnknownLanguage()
    {
        const string saved = @"{""current_language"": ""Polish""}";
        PlayerPrefs.SetString(SavedSettingsKey, saved);
        // With saved Polish and a Japanese culture, the language comes out as English. The missing
        // graphics are taken from the preset.
        CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");

        var settings = new SettingsManager(new ReferencesManager());

        Assert.Equal("English", settings.GetCurrentLanguage());
        Assert.Equal(0.5f, settings.CurrentPreset.GraphicsSettings.GrassAmount);
        // The stored settings string is left unchanged by this start.
        Assert.Equal(saved, PlayerPrefs.GetString(SavedSettingsKey));
    }

    [Fact]
    public void NextLanguageStepsThroughTheNineAndWraps()
    {
        var settings = new SettingsManager(new ReferencesManager());
        var languages = new List<string>();
        // Starting from English, nine calls walk the whole list and end on English again.
        for (int i = 0; i < 9; i++)
        {
            languages.Add(settings.SetAndReturnNextLanguage());
        }

        Assert.Equal(new[] { "Russian", "Italian", "German", "French", "Spanish", "Portuguese", "Turkish", "Polish", "English" }, languages);
        settings.SetAndReturnNextLanguage();
        Assert.Equal("Russian", Localization.language);
        // Each step is saved, so a new manager starts in Russian.
        Assert.Equal("Russian", new SettingsManager(new ReferencesManager()).GetCurrentLanguage());
    }

    [Fact]
    public void SettingsAreAppliedInTheLevel()
    {
        Host.Load();
        var game = GameManager.Instance;
        var player = game.DataManager.MainGameLogic.LevelManager.Player;
        var sunShafts = player.PlayerCameraFxController.PlayerCamera.GetComponent<SunShafts>();
        // Loading the level applies the preset's quality values to Unity's QualitySettings.
        Assert.Equal(new object[] { ShadowQuality.HardOnly, ShadowProjection.StableFit, 40f, ShadowResolution.Medium, 2f, 2, false, true, 2, AnisotropicFiltering.Enable, 0, 1 },
            new object[] { QualitySettings.shadows, QualitySettings.shadowProjection, QualitySettings.shadowDistance, QualitySettings.shadowResolution,
                QualitySettings.shadowNearPlaneOffset, QualitySettings.shadowCascades, QualitySettings.softParticles, QualitySettings.softVegetation,
                QualitySettings.antiAliasing, QualitySettings.anisotropicFiltering, QualitySettings.masterTextureLimit, QualitySettings.pixelLightCount });
        Assert.Equal(0.5f, Terrain.activeTerrain.detailObjectDensity);
        Assert.Equal(350f, player.PlayerCameraFxController.PlayerCamera.farClipPlane);
        Assert.Equal(350f, game.DataManager.MainGameLogic.LevelManager.TerrainResourcesManager.GameSpaceManager.DrawDistance);
        Assert.True(sunShafts.enabled);

        var preset = game.SettingsManager.CurrentPreset;
        preset.GraphicsSettings.DrawDistance = 1f;
        preset.GraphicsSettings.SunShafts = 2;
        preset.ControlSensivity = 2.5f;
        preset.MuteSounds = true;
        game.SettingsManager.ApplySettingsInGameLevel();

        // A draw distance of 0.5 gave 350 and 1 gives 600, which fits 100 + 500 × the draw
        // distance.
        Assert.Equal(600f, player.PlayerCameraFxController.PlayerCamera.farClipPlane);
        Assert.False(sunShafts.enabled);
        Assert.Equal(2.5f, player.PlayerMovementController.SensivityMult);
        // Muting sounds sets the effects volume to 0 and leaves music at 1.
        Assert.Equal(new[] { 0f, 1f }, new[] { game.SoundManager.CommonFxVolume, game.SoundManager.CommonMusicVolume });
    }
}
