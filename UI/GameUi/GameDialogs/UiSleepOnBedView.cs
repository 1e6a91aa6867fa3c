namespace Assets.Scripts.UI.GameUi.GameDialogs
{
    using System;
    using UnityEngine;

    /// <summary>
    /// The dialog for sleeping on a bed: the player picks how many hours to skip.
    /// </summary>
    public class UiSleepOnBedView : MonoBehaviour
    {
        public const int SKIP_ONE_HOUR_PRICE = 5;

        public event Action<int> SkipTimeAction;

        /// <summary>
        /// The hour button a player taps: raises SkipTimeAction and closes the dialog.
        /// </summary>
        public void OnSkipHoursClick(int hourCount)
        {
            if (this.SkipTimeAction != null)
            {
                this.SkipTimeAction(hourCount);
            }

            this.gameObject.SetActive(false);
        }
    }
}
