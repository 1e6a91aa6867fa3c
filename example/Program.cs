// Plays Unity's part for the scripts, and no more: creates the GameManager object (its Awake is the
// start), places a campfire and a bed in the level with what a scene gives them, sends "Update" each
// frame and passes on the player's taps, read a line each from the standard input.
using System;
using System.IO;
using Assets.Scripts.Controllers;
using Assets.Scripts.Controllers.InventoryData;
using Assets.Scripts.Controllers.World.Base;
using Assets.Scripts.Models.Interactive;
using Assets.Scripts.UI.GameUi.GameDialogs;
using Assets.Scripts.UI.GameUi.GameInventory;
using UnityEngine;

/// <summary>
/// Objects are the game objects that receive Update on every frame; the campfire and bed are also
/// kept here so taps can reach them directly.
/// </summary>
public class Level
{
    public GameObject[] Objects;
    public CampFireInteractive Campfire;
    public BedInteractive Bed;
}

public static class Host
{
    /// <summary>
    /// The length of one simulated frame in seconds; Frames sets Time.deltaTime to this value.
    /// </summary>
    public const float FrameTime = 0.125f;

    /// <summary>
    /// The scene: terrain, the GameManager, a campfire with its particles, light and audio, and a bed.
    /// </summary>
    public static Level Load()
    {
        // Adding the GameManager runs its Awake, which loads the item data and starts the level.
        new GameObject("Terrain").AddComponent<Terrain>();
        var gameManagerObject = new GameObject("GameManager");
        gameManagerObject.AddComponent<GameManager>();

        var campfire = PlaceCampfire();
        // The particles, light and audio are assigned before Initialize, as a scene would already
        // have them set.
        campfire.Initialize(FactoryManager.ItemBasePool.GetItem("campfire"));

        var bedObject = new GameObject("Bed");
        var bed = bedObject.AddComponent<BedInteractive>();
        bed.Initialize(FactoryManager.ItemBasePool.GetItem("bed"));

        return new Level { Objects = new[] { gameManagerObject, campfire.gameObject, bedObject }, Campfire = campfire, Bed = bed };
    }

    /// <summary>
    /// A campfire as the scene holds it, with its particles, light and audio, not yet initialized.
    /// </summary>
    public static CampFireInteractive PlaceCampfire()
    {
        var campfireObject = new GameObject("Campfire");
        var campfire = campfireObject.AddComponent<CampFireInteractive>();
        campfire.SmokeParticles = campfireObject.AddComponent<ParticleSystem>();
        campfire.LightGameObject = new GameObject("CampfireLight");
        campfire.AudioSource = campfireObject.AddComponent<AudioSource>();
        return campfire;
    }

    /// <summary>
    /// Sends "Update" to every object for the given game seconds.
    /// </summary>
    public static void Frames(Level level, float seconds)
    {
        Time.deltaTime = FrameTime;
        // The frame count is the rounded ratio: 1 second gives 8 frames, and 0.06 seconds gives
        // 0.48, which rounds to no frames.
        for (int frame = 0; frame < (int)Math.Round(seconds / FrameTime); frame++)
        {
            foreach (var gameObject in level.Objects)
            {
                // Objects are updated in the order they appear in Objects: GameManager, campfire,
                // bed.
                gameObject.SendMessage("Update");
            }
        }
    }

    public static void Run(TextReader input, TextWriter output)
    {
        var level = Load();
        // Load has run GameManager's Awake, which set Instance.
        var game = GameManager.Instance;
        var player = game.DataManager.MainGameLogic.LevelManager.Player;
        var panelObject = player.PlayerUiController.GameScreenView.PlayerInventoryInteractionPanel;
        output.WriteLine("Level started. Language: " + game.SettingsManager.GetCurrentLanguage()
            + ", view distance: " + player.PlayerCameraFxController.PlayerCamera.farClipPlane
            + ", coins: " + game.DataManager.ShopManager.GameMoney.GetMoneyAmount()
            + ", energy: " + player.PlayerStatsController.LiveStats.Energy.Value);
        output.WriteLine("Taps: use campfire | put fuel|source <item> <amount> | start | stop | skip | wait <seconds> | use bed | sleep <hours> | language | quit");

        string line;
        while ((line = input.ReadLine()) != null && line.Trim() != "quit")
        {
            // Runs of spaces collapse, so "put  fuel" splits the same way as "put fuel".
            var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }

            // Null until a CampfirePanel is added to the panel object; while it is null, start,
            // stop and skip fall through to the default case.
            var panel = panelObject.GetComponent<CampfirePanel>();
            // The first two words choose the case: "put fuel wood 3" matches "put fuel", while
            // "wait 5" is matched by its first word in a when clause.
            var tap = words.Length > 1 ? words[0] + " " + words[1] : words[0];
            switch (tap)
            {
                case "use campfire":
                    level.Campfire.Use(player);
                    break;
                case "use bed":
                    level.Bed.Use(player);
                    output.WriteLine("How many hours to sleep? One hour costs " + UiSleepOnBedView.SKIP_ONE_HOUR_PRICE + " coins.");
                    // continue skips the panel refresh at the bottom of the loop, because this
                    // prompt is the whole reply.
                    continue;
                case "put fuel":
                case "put source":
                    var inventory = words[1] == "fuel" ? level.Campfire.FuelInventory : level.Campfire.SourceInventory;
                    // words[2] must name an item and words[3] must be an integer; otherwise the
                    // index or int.Parse throws.
                    InventoryController.Add(inventory, FactoryManager.ItemHolderFactory.GetItem(words[2], int.Parse(words[3])));
                    break;
                case "start" when panel != null:
                    panel.OnStartClick();
                    break;
                case "stop" when panel != null:
                    panel.OnStopClick();
                    break;
                case "skip" when panel != null:
                    panel.OnSkipClick();
                    break;
                case var _ when words[0] == "wait":
                    Frames(level, float.Parse(words[1]));
                    break;
                // Matches only while the dialog shown last is an active sleep dialog;
                // OnSkipHoursClick deactivates it, so each use of the bed allows one sleep.
                case var _ when words[0] == "sleep" && game.DisplayManager.CurrentDialogView is UiSleepOnBedView dialog && dialog.gameObject.activeSelf:
                    // The log is cleared first, so only text written during this sleep is printed
                    // below.
                    player.PlayerUiController.ShowLogText(string.Empty);
                    dialog.OnSkipHoursClick(int.Parse(words[1]));
                    output.WriteLine("Game clock: " + game.DataManager.MainGameLogic.LevelManager.WorldEnvironmentController.GameTimeController.RealTimeSeconds
                        + " s, energy: " + player.PlayerStatsController.LiveStats.Energy.Value
                        + ", coins: " + game.DataManager.ShopManager.GameMoney.GetMoneyAmount());
                    if (!string.IsNullOrEmpty(player.PlayerUiController.GameScreenView.LogText))
                    {
                        output.WriteLine("Log: " + player.PlayerUiController.GameScreenView.LogText);
                    }

                    continue;
                case "language":
                    output.WriteLine("Language: " + game.SettingsManager.SetAndReturnNextLanguage());
                    continue;
                default:
                    output.WriteLine("Unknown tap: " + line);
                    continue;
            }

            // Looked up again because the tap just handled may have added the panel, for example
            // on the first "use campfire".
            panel = panelObject.GetComponent<CampfirePanel>();
            // The panel text is printed only while the panel object is active.
            if (panel != null && panelObject.gameObject.activeSelf)
            {
                panel.Refresh();
                output.WriteLine(panel.Text);
            }
        }
    }

    public static void Main()
    {
        Run(Console.In, Console.Out);
    }
}
