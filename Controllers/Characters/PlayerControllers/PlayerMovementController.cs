namespace Assets.Scripts.Controllers.Characters.PlayerControllers
{
    public class PlayerMovementController
    {
        /// <summary>
        /// Multiplies the control input; set from the settings.
        /// </summary>
        public float SensivityMult = 1f;
    }
}
