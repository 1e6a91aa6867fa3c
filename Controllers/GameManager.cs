/*
 * A Unity component that builds the game's managers and exposes them, and itself through the
 * static Instance, to the rest of the code. The order in Awake matters: the item data is loaded
 * before the settings are created, and settings are applied only after StartLevel has created the
 * level.
 */
namespace Assets.Scripts.Controllers
{
    using MainManagers;
    using MainManagers.GameReferences;
    using Models.GameSettings;
    using UnityEngine;

    /// <summary>
    /// The start: Unity creates it and calls Awake, which creates the managers, loads the data and
    /// starts the level.
    /// </summary>
    public class GameManager : MonoBehaviour
    {
        public static GameManager Instance { get; private set; }

        public ReferencesManager ReferencesManager { get; private set; }

        public SettingsManager SettingsManager { get; private set; }

        public DataManager DataManager { get; private set; }

        public SoundManager SoundManager { get; private set; }

        public DisplayManager DisplayManager { get; private set; }

        private void Awake()
        {
            // Instance is set before anything else, so it is already available to code run from
            // the calls below.
            Instance = this;
            this.ReferencesManager = new ReferencesManager();
            // ModelsManager is static, so the data loaded here is shared by all code; it is read
            // through the references manager created just above.
            ModelsManager.LoadModelsData(this.ReferencesManager);
            this.SettingsManager = new SettingsManager(this.ReferencesManager);
            this.DataManager = new DataManager();
            this.SoundManager = new SoundManager();
            this.DisplayManager = new DisplayManager();
            this.DataManager.MainGameLogic.LevelManager.StartLevel();
            this.SettingsManager.ApplySettingsInGameLevel();
        }
    }
}
