/*
 * Tests the bed through its sleep dialog. Each test loads a level with Host.Load, uses the bed to
 * open a UiSleepOnBedView and clicks a skip-hours button. It then reads coins, player energy and
 * the game clock through the GameManager singleton. GameTest clears PlayerPrefs and reloads model
 * data before every test.
 */
using Assets.Scripts.Controllers;
using Assets.Scripts.Models.Interactive;
using Assets.Scripts.Models.SaveModels.NewSaveSystem;
using Assets.Scripts.UI.GameUi.GameDialogs;
using UnityEngine;
using Xunit;

public class BedTests : GameTest
{
    private readonly Level _level = Host.Load();
    private readonly GameManager _game = GameManager.Instance;

    private UiSleepOnBedView UseBed(BedInteractive bed)
    {
        Assert.True(bed.Use());
        // The cast fails the test if using the bed did not make the sleep dialog the current
        // dialog view.
        return (UiSleepOnBedView)this._game.DisplayManager.CurrentDialogView;
    }

    private GameMoney Money
    {
        get { return this._game.DataManager.ShopManager.GameMoney; }
    }

    private float Energy
    {
        get { return this._game.DataManager.MainGameLogic.LevelManager.Player.PlayerStatsController.LiveStats.Energy.Value; }
    }

    private float Clock
    {
        get { return this._game.DataManager.MainGameLogic.LevelManager.WorldEnvironmentController.GameTimeController.RealTimeSeconds; }
    }

    [Fact]
    public void SleepingWithEnoughCoinsPaysMovesTheClockAndRestoresEnergy()
    {
        this.Money.WriteMoney(100, 100);
        var dialog = this.UseBed(this._level.Bed);
        Assert.True(dialog.gameObject.activeSelf);

        dialog.OnSkipHoursClick(3);

        Assert.False(dialog.gameObject.activeSelf);
        Assert.Equal(100 - 3 * UiSleepOnBedView.SKIP_ONE_HOUR_PRICE, this.Money.GetMoneyAmount());
        // The clock starts at 0, as the second test shows, so three skipped hours giving 180
        // seconds means 60 seconds per hour.
        Assert.Equal(180f, this.Clock);
        // Energy starts at 50 and three hours give 80, which is 10 per hour. A second three-hour
        // sleep would reach 110, so the expected 100 at the end shows that energy is capped.
        Assert.Equal(80f, this.Energy);
        this.UseBed(this._level.Bed).OnSkipHoursClick(3);
        Assert.Equal(100f, this.Energy);
    }

    [Fact]
    public void SleepingWithoutEnoughCoinsChangesNothingAndShowsTheLocalizedLog()
    {
        Localization.language = "German";
        // This is one coin short of the price of three hours.
        this.Money.WriteMoney(3 * UiSleepOnBedView.SKIP_ONE_HOUR_PRICE - 1, 0);

        this.UseBed(this._level.Bed).OnSkipHoursClick(3);

        Assert.Equal(3 * UiSleepOnBedView.SKIP_ONE_HOUR_PRICE - 1, this.Money.GetMoneyAmount());
        Assert.Equal(0f, this.Clock);
        Assert.Equal(50f, this.Energy);
        // The log must be in German because the language was switched above; GameTest.Dispose sets
        // it back to English.
        Assert.Equal("Nicht genug Münzen", this._game.DataManager.MainGameLogic.LevelManager.Player.PlayerUiController.GameScreenView.LogText);
    }

    [Fact]
    public void UsingABedTwiceChargesOnceAndALoadedBedWorks()
    {
        this.Money.WriteMoney(100, 100);
        // Opening the dialog alone costs nothing; only the click on the second use charges, so one
        // hour is paid once.
        this.UseBed(this._level.Bed);
        this.UseBed(this._level.Bed).OnSkipHoursClick(1);
        Assert.Equal(100 - UiSleepOnBedView.SKIP_ONE_HOUR_PRICE, this.Money.GetMoneyAmount());

        // A bed created outside the level, with only an empty save model, must still open the
        // dialog and charge for the hour.
        var loadedBed = new GameObject("Bed").AddComponent<BedInteractive>();
        loadedBed.SetModel(new BaseComponentsSaveModel());
        this.UseBed(loadedBed).OnSkipHoursClick(1);
        Assert.Equal(100 - 2 * UiSleepOnBedView.SKIP_ONE_HOUR_PRICE, this.Money.GetMoneyAmount());
    }
}
