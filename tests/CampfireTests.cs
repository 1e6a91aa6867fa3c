/*
 * Tests the campfire's conversion of raw items into cooked ones. The campfire has fuel, source and
 * destination inventories, and the tests advance time with Host.Frames. Put fills inventories
 * through the item holder factory. Slot renders a slot as "name xN" or "empty". Lit reads whether
 * the fire burns and also checks that smoke, light and sound agree. Together the tests cover fuel
 * burn rate, blocked starts, paid skipping, restoring from a save, and inventory stacking.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Controllers;
using Assets.Scripts.Controllers.InventoryData;
using Assets.Scripts.Controllers.World.Base;
using Assets.Scripts.Models;
using Assets.Scripts.Models.Items;
using Assets.Scripts.Models.SaveModels.NewSaveSystem;
using Assets.Scripts.Models.SaveModels.NewSaveSystem.ComponentsSaveModelsTypes;
using Assets.Scripts.UI.GameUi.GameInventory;
using Xunit;

public class CampfireTests : GameTest
{
    private readonly Level _level = Host.Load();
    private readonly GameManager _game = GameManager.Instance;

    private void Put(Inventory inventory, string itemId, int amount)
    {
        InventoryController.Add(inventory, FactoryManager.ItemHolderFactory.GetItem(itemId, amount));
    }

    private static string Slot(Inventory inventory, int index)
    {
        var itemHolder = inventory.GetItemHolderAtSlotIndex(index);
        // ItemBaseNull marks an empty slot, and only the item's first name is printed.
        return itemHolder.Item == ItemBase.ItemBaseNull ? "empty" : itemHolder.Item.Names[0] + " x" + itemHolder.Amount;
    }

    private bool Lit
    {
        get
        {
            var campfire = this._level.Campfire;
            // Lit fails the test whenever the light or the sound is out of step with the smoke
            // particles.
            Assert.Equal(campfire.SmokeParticles.isPlaying, campfire.LightGameObject.activeSelf);
            Assert.Equal(campfire.SmokeParticles.isPlaying, campfire.AudioSource.isPlaying);
            return campfire.SmokeParticles.isPlaying;
        }
    }

    [Fact]
    public void UseShowsTheCampfirePanelWithItsThreeInventories()
    {
        var panelObject = this._game.DataManager.MainGameLogic.LevelManager.Player.PlayerUiController.GameScreenView.PlayerInventoryInteractionPanel;
        this.Put(this._level.Campfire.FuelInventory, "wood", 2);

        Assert.True(this._level.Campfire.Use());

        Assert.True(panelObject.gameObject.activeSelf);
        // Two raw and two cooked entries are listed, so the source and destination inventories
        // each have two slots here.
        Assert.Equal("Campfire: out\nFuel: wood x2\nRaw: empty, empty\nCooked: empty, empty", panelObject.GetComponent<CampfirePanel>().Text);
    }

    [Fact]
    public void StartedFireCooksBurnsWoodAndGoesOutWithoutFuel()
    {
        var campfire = this._level.Campfire;
        this.Put(campfire.FuelInventory, "wood", 7);
        this.Put(campfire.SourceInventory, "raw_meat", 2);

        // Starting takes one wood and one raw meat at once, so 7 becomes 6 and 2 becomes 1.
        campfire.StartAction();
        Assert.True(this.Lit);
        Assert.Equal("wood x6", Slot(campfire.FuelInventory, 0));
        Assert.Equal("raw_meat x1", Slot(campfire.SourceInventory, 0));

        // One more wood is taken after 20 seconds, so each wood burns for 20 seconds.
        Host.Frames(this._level, 20f);
        Assert.Equal("wood x5", Slot(campfire.FuelInventory, 0));
        Host.Frames(this._level, 100f);
        // At 120 seconds the first meat is cooked, and the last wood has been taken. The second
        // meat is now being processed and is no longer in the source slot.
        Assert.Equal("cooked_meat x1", Slot(campfire.DestinationInventory, 0));
        Assert.Equal("empty", Slot(campfire.SourceInventory, 0));
        Assert.Equal("raw_meat", campfire.GetWorkStatus().ItemProcessing.Names[0]);
        Assert.Equal("empty", Slot(campfire.FuelInventory, 0));

        // The wood taken at 120 seconds burns out at 140, so seven woods give 140 seconds. The
        // fire stops with the second meat unfinished.
        Host.Frames(this._level, 20f);
        Assert.False(campfire.GetWorkStatus().OnProgress);
        Assert.False(this.Lit);
    }

    [Fact]
    public void NothingStartsWithoutWoodAndNothingCooksWithoutRoom()
    {
        var campfire = this._level.Campfire;
        this.Put(campfire.SourceInventory, "raw_meat", 1);
        // With raw meat but no wood, the fire does not start at all.
        campfire.StartAction();
        Assert.False(campfire.GetWorkStatus().OnProgress);
        Assert.False(this.Lit);

        // Two stacks of five fill both destination slots; five is the stack size shown in the last
        // test.
        this.Put(campfire.DestinationInventory, "cooked_meat", 5);
        this.Put(campfire.DestinationInventory, "cooked_meat", 5);
        this.Put(campfire.FuelInventory, "wood", 1);
        campfire.StartAction();
        // With the destination full, the fire still lights but processes nothing, and the raw meat
        // stays in its slot.
        Assert.True(campfire.GetWorkStatus().OnProgress);
        Assert.Same(ItemBase.ItemBaseNull, campfire.GetWorkStatus().ItemProcessing);
        Assert.Equal("raw_meat x1", Slot(campfire.SourceInventory, 0));
    }

    [Fact]
    public void SkipPaysTheRemainingShareAndFinishesTheItem()
    {
        var campfire = this._level.Campfire;
        var money = this._game.DataManager.ShopManager.GameMoney;
        this.Put(campfire.FuelInventory, "wood", 2);
        this.Put(campfire.SourceInventory, "raw_meat", 1);
        money.WriteMoney(10, 10);
        campfire.StartAction();
        // This skip right after starting leaves the coins at 10.
        campfire.SkipIteration();
        Assert.Equal(10, money.GetMoneyAmount());

        Host.Frames(this._level, 30f);
        // After 30 of 120 seconds, 90 remain. That share of the full price of 10 is 7.5, and the
        // price is 8, so it is rounded up.
        Assert.Equal(8, campfire.GetWorkStatus().SkipPrice);
        // With 7 coins against a price of 8, the skip does nothing and no meat is cooked.
        money.WriteMoney(7, -3);
        campfire.SkipIteration();
        Assert.Equal("empty", Slot(campfire.DestinationInventory, 0));

        // With exactly 8 coins, the skip spends them all and finishes the meat.
        money.WriteMoney(8, 1);
        campfire.SkipIteration();
        Assert.Equal(0, money.GetMoneyAmount());
        Assert.Equal("cooked_meat x1", Slot(campfire.DestinationInventory, 0));
        Assert.Same(ItemBase.ItemBaseNull, campfire.GetWorkStatus().ItemProcessing);

        // The fire goes out with the next item at 100 of 120 s; after it the following item costs the full price.
        this.Put(campfire.FuelInventory, "wood", 5);
        this.Put(campfire.SourceInventory, "raw_meat", 2);
        Host.Frames(this._level, 110f);
        Assert.False(campfire.GetWorkStatus().OnProgress);
        money.WriteMoney(12, 12);
        // The remaining 20 of 120 seconds cost 2, which is 1.67 rounded up.
        campfire.SkipIteration();
        Assert.Equal(10, money.GetMoneyAmount());
        // The second meat has not started, so it costs the full 10.
        campfire.SkipIteration();
        Assert.Equal(0, money.GetMoneyAmount());
        // The three cooked meats are the one skipped earlier and the two skipped here.
        Assert.Equal("cooked_meat x3", Slot(campfire.DestinationInventory, 0));
    }

    [Fact]
    public void SavedCampfireIsRestoredAndReplaysTheTimeSinceTheSave()
    {
        var campfire = this._level.Campfire;
        this.Put(campfire.FuelInventory, "wood", 3);
        this.Put(campfire.SourceInventory, "raw_meat", 2);
        campfire.StartAction();
        Host.Frames(this._level, 30f);
        var model = (ConversionSaveModelComponent)campfire.GetModel();
        // Moving the save time 20 seconds back makes loading replay 20 seconds. 30 seconds of
        // progress plus 20 gives the expected 50 to 51 seconds.
        model.SaveTime = DateTime.Parse(model.SaveTime).AddSeconds(-20).ToString("o");
        var inventories = campfire.GetInventoryList();
        var savedFuel = new Inventory(3);
        this.Put(savedFuel, "wood", 1);
        this.Put(savedFuel, "wood", 1);
        // Slot 2 is set directly, so the three saved woods sit one per slot.
        savedFuel.GetInventorySlotAtIndex(2).ItemHolder = new ItemHolder(FactoryManager.ItemBasePool.GetItem("wood"), 1, 1f);

        var loaded = Host.PlaceCampfire();
        // The list is given in fuel, source, destination order, reusing the live source and
        // destination inventories.
        loaded.SetInventoryList(new List<Inventory> { savedFuel, inventories[1], inventories[2] });
        loaded.SetModel(new BaseComponentsSaveModel { Components = { model } });

        var status = loaded.GetWorkStatus();
        Assert.True(status.OnProgress && loaded.SmokeParticles.isPlaying);
        Assert.Equal("raw_meat", status.ItemProcessing.Names[0]);
        Assert.InRange(status.CurrentResourceConversionTime, 50f, 51f);
        Assert.Equal(1, loaded.FuelInventory.MaxSlotsAmount);
        // The loaded fuel inventory has one slot with two woods. This is consistent with one wood
        // burning during the 20 replayed seconds.
        Assert.Equal("wood x2", Slot(loaded.FuelInventory, 0));
    }

    [Fact]
    public void InventoryFillsStacksFirstAndRemovesAllOrNothing()
    {
        var inventory = new Inventory(2);
        this.Put(inventory, "raw_meat", 3);
        // Adding 9 to 3 meat in two slots of five fills 10. Add returns the 2 that did not fit.
        Assert.Equal(2, InventoryController.Add(inventory, new ItemHolder(FactoryManager.ItemBasePool.GetItem("raw_meat"), 9, 1f)));
        Assert.Equal(new[] { "raw_meat x5", "raw_meat x5" }, new[] { Slot(inventory, 0), Slot(inventory, 1) });
        Assert.False(inventory.CanBeAddedItem("raw_meat", 1));

        // Asking for 11 of the 10 held removes nothing, because removal is all or nothing.
        Assert.False(InventoryController.RemoveAmountResourceByName(inventory, "raw_meat", 11));
        // Removing 6 takes 5 from slot 0 and 1 from slot 1, which leaves 4.
        Assert.True(InventoryController.RemoveAmountResourceByName(inventory, "raw_meat", 6));
        Assert.Equal(new[] { "empty", "raw_meat x4" }, new[] { Slot(inventory, 0), Slot(inventory, 1) });
        // Free room is the empty slot's 5 plus 1 in the second slot, so 6 fits and 7 does not.
        Assert.True(inventory.CanBeAddedItem("raw_meat", 6));
        Assert.False(inventory.CanBeAddedItem("raw_meat", 7));
    }
}
