/*
 * Owns one game screen, created along with the controller, and writes log messages into its
 * LogText, replacing any earlier text.
 */
namespace Assets.Scripts.Controllers.Characters.PlayerControllers
{
    using UI.GameUi;

    /// <summary>
    /// The player's game screen.
    /// </summary>
    public class PlayerUiController
    {
        public GameScreenView GameScreenView { get; private set; } = new GameScreenView();

        public void ShowLogText(string text)
        {
            this.GameScreenView.LogText = text;
        }
    }
}
