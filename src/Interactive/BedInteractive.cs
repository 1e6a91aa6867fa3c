/*
 * A bed the player can use. Use opens the sleep dialog and hooks SkipTime to its SkipTimeAction.
 * SkipTime charges coins per hour, advances game time and restores energy, or shows a
 * not-enough-coins message.
 */
namespace Assets.Scripts.Models.Interactive
{
    using Controllers;
    using Controllers.Characters.PlayerControllers;
    using Interfaces;
    using UI.GameUi.GameDialogs;

    public class BedInteractive : SimpleMoveableHitable, IBaseInteractive
    {
        private GameManager _gameManager;

        protected override void OnInitialize(TemplateBase template)
        {
            base.OnInitialize(template);
            // Set here and in SetBaseSaveModel so that both new and loaded beds have the manager
            // before Use runs.
            this._gameManager = GameManager.Instance;
        }

        protected override void SetBaseSaveModel(Models.SaveModels.NewSaveSystem.BaseComponentsSaveModel saveModel)
        {
            base.SetBaseSaveModel(saveModel);
            this._gameManager = GameManager.Instance;
        }

        //Interface fields and methods

        public bool Use(PlayerViewController pvc = null)
        {
            var sleepDialog = this._gameManager.DisplayManager.ShowDialogView("SleepDialogView") as UiSleepOnBedView;
            sleepDialog.SkipTimeAction += SkipTime;
            return true;
        }

        //Local methods
        private void SkipTime(int hourCount)
        {
            var player = _gameManager.DataManager.MainGameLogic.LevelManager.Player;
            // The charge is the hourly price times hourCount, and nothing changes unless payment
            // succeeds; three hours pass 180 to AddRealTimeSeconds and add 30 energy.
            if (this._gameManager.DataManager.ShopManager.GameMoney.PayPrice(UiSleepOnBedView.SKIP_ONE_HOUR_PRICE * hourCount))
            {
                this._gameManager.DataManager.MainGameLogic.LevelManager.WorldEnvironmentController.GameTimeController.AddRealTimeSeconds(hourCount * 60);
                player.PlayerStatsController.LiveStats.Energy.UpdateStat(hourCount * 10); //in sleep you regenerate 10*hours energy units
            }
            else
            {
                player.PlayerUiController.ShowLogText(Localization.Get("ui-not_enough_coins"));
            }
        }
    }
}
