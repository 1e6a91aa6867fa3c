namespace Assets.Scripts.Controllers
{
    using UI.GameUi.GameDialogs;
    using UnityEngine;

    /// <summary>
    /// Shows the game's dialogs, a new instance on every call.
    /// </summary>
    public class DisplayManager
    {
        /// <summary>
        /// The dialog shown last, for the player's taps.
        /// </summary>
        public MonoBehaviour CurrentDialogView { get; private set; }

        public MonoBehaviour ShowDialogView(string dialogName)
        {
            var dialogObject = new GameObject(dialogName);
            if (dialogName == "SleepDialogView")
            {
                this.CurrentDialogView = dialogObject.AddComponent<UiSleepOnBedView>();
            }
            else
            {
                Debug.LogWarning("Dialog not found : " + dialogName);
                return null;
            }

            dialogObject.SetActive(true);
            return this.CurrentDialogView;
        }
    }
}
