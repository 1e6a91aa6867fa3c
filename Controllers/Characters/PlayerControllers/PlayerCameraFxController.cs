/*
 * Creates a PlayerCamera game object carrying a Camera and a SunShafts effect and keeps the Camera
 * so callers can change how far it renders.
 */
namespace Assets.Scripts.Controllers.Characters.PlayerControllers
{
    using UnityEngine;
    using UnityStandardAssets.ImageEffects;

    /// <summary>
    /// The player's camera, with its sun shafts effect beside it.
    /// </summary>
    public class PlayerCameraFxController
    {
        public PlayerCameraFxController()
        {
            var cameraObject = new GameObject("PlayerCamera");
            this.PlayerCamera = cameraObject.AddComponent<Camera>();
            cameraObject.AddComponent<SunShafts>();
        }

        public Camera PlayerCamera { get; private set; }

        /// <summary>
        /// Unity does not render geometry beyond the far clip plane, so this value is how far the
        /// player can see.
        /// </summary>
        public void SetMainCameraDrawDistance(float drawDistance)
        {
            this.PlayerCamera.farClipPlane = drawDistance;
        }
    }
}
