/*
 * A Unity component whose Awake creates one of each of the player's four controllers; until Awake
 * has run, all four properties are null.
 */
namespace Assets.Scripts.Controllers.Characters.PlayerControllers
{
    using UnityEngine;

    /// <summary>
    /// The player: camera and effects, movement, stats and the game screen.
    /// </summary>
    public class PlayerViewController : MonoBehaviour
    {
        public PlayerCameraFxController PlayerCameraFxController { get; private set; }

        public PlayerMovementController PlayerMovementController { get; private set; }

        public PlayerStatsController PlayerStatsController { get; private set; }

        public PlayerUiController PlayerUiController { get; private set; }

        /// <summary>
        /// Unity runs Awake when the component is added to an active object, so the properties are
        /// already set when AddComponent returns.
        /// </summary>
        private void Awake()
        {
            this.PlayerCameraFxController = new PlayerCameraFxController();
            this.PlayerMovementController = new PlayerMovementController();
            this.PlayerStatsController = new PlayerStatsController();
            this.PlayerUiController = new PlayerUiController();
        }
    }
}
