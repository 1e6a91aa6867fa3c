/*
 * Loads, stores and applies the player's game settings. The constructor picks the current preset
 * in one of two ways. It uses the JSON string saved in Unity PlayerPrefs when that string has
 * graphics settings. Otherwise it uses the ios_default entry of a presets reference with the
 * device language. Either way it then pushes the preset's language into Localization. Changes
 * persist through SaveSettings, which rewrites the whole preset under one key.
 * ApplySettingsInGameLevel copies the preset into Unity quality settings, the active terrain, the
 * current level's player camera and movement, and the sound volumes.
 */
namespace Assets.Scripts.Models.GameSettings
{
    using System.Collections.Generic;
    using Controllers;
    using Controllers.Characters.PlayerControllers;
    using Controllers.MainManagers.GameReferences;
    using Models.GameSettings;
    using UnityEngine;
    using UnityStandardAssets.ImageEffects;
    using Object = UnityEngine.Object;

    public class SettingsManager
    {
        /// <summary>
        /// PlayerPrefs key that holds the whole serialized preset as one JSON string; SaveSettings
        /// writes it and the constructor reads it.
        /// </summary>
        private const string SAVED_SETTINGS_KEY = "SavedGameSettings";
        /// <summary>
        /// The order here is the order SetAndReturnNextLanguage cycles through, and every name
        /// GetSystemLanguage can return appears in it.
        /// </summary>
        private readonly List<string> _languageKeyList = new List<string>
        {
            "English",
            "Russian",
            "Italian",
            "German",
            "French",
            "Spanish",
            "Portuguese",
            "Turkish",
            "Polish"
        };

        /// <summary>
        /// There are three paths: a saved string with a graphics_settings field, a saved string
        /// without one, or no saved key at all; the last two both build the ios_default preset.
        /// Only the no-key path saves at once; the other two return early and leave the stored
        /// string as it was.
        /// </summary>
        public SettingsManager(ReferencesManager referenceManager)
        {
            if (PlayerPrefs.HasKey(SAVED_SETTINGS_KEY))
            {
                var savedSettingsString = PlayerPrefs.GetString(SAVED_SETTINGS_KEY);
                var savedSettingsJson = new JSONObject(savedSettingsString);
                if (savedSettingsJson.HasField("graphics_settings"))
                {
                    this.CurrentPreset = new GameSettingsPreset(savedSettingsJson);
                }
                else
                {
                    var settingPresetsString = referenceManager.GetReference(ReferencesNames.GameSettingsPresets);
                    var settingPresetsJson = new JSONObject(settingPresetsString);
                    this.CurrentPreset = new GameSettingsPreset(settingPresetsJson["ios_default"], GetSystemLanguage());
                }

                // Localization has to be set inside this branch because the early return skips the
                // lines below.
                Localization.language = this.CurrentPreset.CurrentLanguage;
                return;
            }

            var settingPresetsStringDefault = referenceManager.GetReference(ReferencesNames.GameSettingsPresets);
            var settingPresetsJsonDefault = new JSONObject(settingPresetsStringDefault);
            this.CurrentPreset = new GameSettingsPreset(settingPresetsJsonDefault["ios_default"], GetSystemLanguage());
            Localization.language = this.CurrentPreset.CurrentLanguage;

            this.SaveSettings();
        }

        /// <summary>
        /// The setter is public, so code that swaps the preset must call SaveSettings itself for
        /// the change to persist.
        /// </summary>
        public GameSettingsPreset CurrentPreset { get; set; }

        /// <summary>
        /// Serializes the full preset and overwrites the previous value; PlayerPrefs.Save writes to
        /// storage now instead of waiting for the application to quit.
        /// </summary>
        public void SaveSettings()
        {
            var presetJson = this.CurrentPreset.GetSerializedJson();
            Debug.Log(presetJson);
            PlayerPrefs.SetString(SAVED_SETTINGS_KEY, presetJson.ToString());
            PlayerPrefs.Save();
        }

        public string GetCurrentLanguage()
        {
            return this.CurrentPreset.CurrentLanguage;
        }

        /// <summary>
        /// Moves to the next name in _languageKeyList, wrapping to the start, then applies it and
        /// saves. Example: Turkish is index 7, so Polish follows; Polish is index 8, and 8 + 1 = 9
        /// reaches Count 9, so English follows. A name missing from the list gives IndexOf -1,
        /// hence index 0, English.
        /// </summary>
        public string SetAndReturnNextLanguage()
        {
            var currentLanguageOrder = this._languageKeyList.IndexOf(this.CurrentPreset.CurrentLanguage);
            var languageToSetIndex = currentLanguageOrder + 1;
            if (languageToSetIndex >= this._languageKeyList.Count)
            {
                languageToSetIndex = 0;
            }

            this.CurrentPreset.CurrentLanguage = this._languageKeyList[languageToSetIndex];
            Localization.language = this.CurrentPreset.CurrentLanguage;
            this.SaveSettings();

            return this.CurrentPreset.CurrentLanguage;
        }

        /// <summary>
        /// Maps Unity's Application.systemLanguage to one of the nine names; English and any system
        /// language not listed give English.
        /// </summary>
        public static string GetSystemLanguage()
        {
            string language = "English";

            if (Application.systemLanguage == SystemLanguage.Russian)
            {
                language = "Russian";
            }
            else if (Application.systemLanguage == SystemLanguage.English)
            {
                language = "English";
            }
            else if (Application.systemLanguage == SystemLanguage.Italian)
            {
                language = "Italian";
            }
            else if (Application.systemLanguage == SystemLanguage.German)
            {
                language = "German";
            }
            else if (Application.systemLanguage == SystemLanguage.French)
            {
                language = "French";
            }
            else if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                language = "Spanish";
            }
            else if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                language = "Portuguese";
            }
            else if (Application.systemLanguage == SystemLanguage.Polish)
            {
                language = "Polish";
            }
            else if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                language = "Turkish";
            }
            else
            {
                language = "English";
            }

            return language;
        }

        /// <summary>
        /// Takes the player from the current level manager, applies graphics with it, then sets
        /// effect and music volume to 0 when muted and 1 otherwise.
        /// </summary>
        public void ApplySettingsInGameLevel()
        {
            var player = GameManager.Instance.DataManager.MainGameLogic.LevelManager.Player;
            ApplyGraphicsSettings(player);
            GameManager.Instance.SoundManager.SetCommonFxVolume(this.CurrentPreset.MuteSounds ? 0 : 1);
            GameManager.Instance.SoundManager.SetCommonMusicVolume(this.CurrentPreset.MuteMusic ? 0 : 1);
        }

        /// <summary>
        /// With a null player only global quality settings and terrain grass change; draw distance,
        /// sun shafts and sensitivity need the player.
        /// </summary>
        private void ApplyGraphicsSettings(PlayerViewController player = null)
        {
            GraphicSettingsPreset graphicsPreset = this.CurrentPreset.GraphicsSettings;
            QualitySettings.shadows = graphicsPreset.Shadows;
            QualitySettings.shadowProjection = graphicsPreset.ShadowProjection;
            QualitySettings.shadowDistance = graphicsPreset.ShadowDistance;
            QualitySettings.shadowResolution = graphicsPreset.ShadowResolution;
            QualitySettings.shadowNearPlaneOffset = graphicsPreset.ShadowNearPlaneOffset;
            QualitySettings.shadowCascades = graphicsPreset.ShadowCascades;
            QualitySettings.softParticles = graphicsPreset.SoftParticles;
            QualitySettings.softVegetation = graphicsPreset.SoftVegetation;
            QualitySettings.antiAliasing = graphicsPreset.AntiAliasing;
            QualitySettings.anisotropicFiltering = graphicsPreset.AnisotropicFiltering;
            QualitySettings.masterTextureLimit = graphicsPreset.MasterTextureLimit;
            QualitySettings.pixelLightCount = graphicsPreset.PixelLightCount;

            if (Terrain.activeTerrain != null)
            {
                Terrain.activeTerrain.detailObjectDensity = graphicsPreset.GrassAmount;
            }

            if (player != null)
            {
                // Maps the preset's DrawDistance to 100 plus 500 per unit, so 0 gives 100 and 1
                // gives 600. The same value goes to the camera and the terrain game space so both
                // cut off at one range.
                float commonDrawDistance =
                    100f +
                    this.CurrentPreset.GraphicsSettings.DrawDistance * 500f;
                
                player.PlayerCameraFxController.SetMainCameraDrawDistance(commonDrawDistance);

                if (GameManager.Instance.DataManager.MainGameLogic.LevelManager.TerrainResourcesManager != null)
                {
                    GameManager.Instance.DataManager.MainGameLogic.LevelManager.TerrainResourcesManager.GameSpaceManager.SetDrawDistance(commonDrawDistance);
                }

                SunShafts sunShafts = player.PlayerCameraFxController.PlayerCamera.GetComponent<SunShafts>();
                if (sunShafts != null)
                {
                    // Sun shafts are on only when the preset value is exactly 1; any other value
                    // turns them off.
                    sunShafts.enabled = this.CurrentPreset.GraphicsSettings.SunShafts == 1;
                }

                player.PlayerMovementController.SensivityMult = this.CurrentPreset.ControlSensivity;
            }
        }
    }
}
