/*
 * Holds the player's settings and round-trips them through JSON. GetSerializedJson writes the
 * language, a nested graphics object, the two mute flags and the sensitivity under fixed keys, and
 * the constructors read the same keys back. The one-argument constructor takes the language from
 * the saved object itself. The two-argument constructor takes the language from its caller and
 * ignores any language stored in the JSON.
 */
namespace Assets.Scripts.Models.GameSettings
{
    using Tools.WorkWithFiles;

    /// <summary>
    /// The player's settings: language, graphics, sound and control sensitivity.
    /// </summary>
    public class GameSettingsPreset
    {
        /// <summary>
        /// Reads settings saved by GetSerializedJson, language included.
        /// </summary>
        public GameSettingsPreset(JSONObject savedJson)
            : this(savedJson, MyJsonHelper.GetStringField(savedJson, "current_language"))
        {
        }

        public GameSettingsPreset(JSONObject presetJson, string language)
        {
            this.CurrentLanguage = language;
            this.GraphicsSettings = new GraphicSettingsPreset(presetJson["graphics_settings"]);
            this.MuteSounds = MyJsonHelper.GetBoolField(presetJson, "mute_sounds");
            this.MuteMusic = MyJsonHelper.GetBoolField(presetJson, "mute_music");
            // This is the only read in this constructor that passes an extra argument, 1, to its
            // MyJsonHelper getter.
            this.ControlSensivity = MyJsonHelper.GetFloatField(presetJson, "control_sensivity", 1f);
        }

        public string CurrentLanguage { get; set; }

        public GraphicSettingsPreset GraphicsSettings { get; set; }

        public bool MuteSounds { get; set; }

        public bool MuteMusic { get; set; }

        public float ControlSensivity { get; set; }

        public JSONObject GetSerializedJson()
        {
            var json = new JSONObject();
            json.AddField("current_language", this.CurrentLanguage);
            // Graphics are nested as a sub-object under graphics_settings, the key the constructor
            // hands to GraphicSettingsPreset.
            json.AddField("graphics_settings", this.GraphicsSettings.GetSerializedJson());
            json.AddField("mute_sounds", this.MuteSounds);
            json.AddField("mute_music", this.MuteMusic);
            json.AddField("control_sensivity", this.ControlSensivity);
            return json;
        }
    }
}
