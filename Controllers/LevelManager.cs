/*
 * Creates the level's player, world environment and terrain resources when StartLevel is called.
 * Until then all three are null, and each later call replaces them with new ones.
 */
namespace Assets.Scripts.Controllers
{
    using Characters.PlayerControllers;
    using UnityEngine;
    using World;

    /// <summary>
    /// The running level: the player, the world environment and the terrain resources.
    /// </summary>
    public class LevelManager
    {
        public PlayerViewController Player { get; private set; }

        public WorldEnvironmentController WorldEnvironmentController { get; private set; }

        public TerrainResourcesManager TerrainResourcesManager { get; private set; }

        public void StartLevel()
        {
            // Adding the component runs PlayerViewController's Awake, which builds the player's
            // controllers.
            this.Player = new GameObject("Player").AddComponent<PlayerViewController>();
            this.WorldEnvironmentController = new WorldEnvironmentController();
            this.TerrainResourcesManager = new TerrainResourcesManager();
        }
    }
}
