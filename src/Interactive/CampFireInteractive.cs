/*
 * A campfire that burns wood from a one-slot fuel inventory and converts items from a two-slot
 * source inventory into a two-slot destination inventory. All running state lives in an
 * ItemProcessStatus: the fuel and item in use, their timers, OnProgress and the skip price. Update
 * advances it each frame through UpdateWorkingTime, which finishes items, draws the next log and
 * source item, and stops the fire when wood runs out. Use opens a panel with the three inventories
 * and passes this object as its startable object. Only the status is saved, and on load the time
 * since saving is replayed in one-second steps.
 */
namespace Assets.Scripts.Models.Interactive
{
    using System;
    using System.Collections.Generic;
    using Assets.Scripts.Controllers;
    using Assets.Scripts.Controllers.Characters.PlayerControllers;
    using Assets.Scripts.Controllers.InventoryData;
    using Assets.Scripts.Controllers.MainManagers;
    using Assets.Scripts.Controllers.World.Base;
    using Assets.Scripts.Models.Interactive.Electricity;
    using Assets.Scripts.Models.Interactive.Interfaces;
    using Assets.Scripts.Models.Items;
    using Assets.Scripts.Models.SaveModels.NewSaveSystem;
    using Assets.Scripts.Models.SaveModels.NewSaveSystem.ComponentsSaveModelsTypes;
    using Assets.Scripts.UI.GameUi.GameInventory;
    using UnityEngine;

    public class CampFireInteractive : GameObjectIndependentComponent, IInventoryThing, IBaseInteractive, IStartable
    {
        /// <summary>
        /// Smoke, light and sound are turned on together by ActivateBurnEffect and off together by
        /// StopAction.
        /// </summary>
        public ParticleSystem SmokeParticles;
        public GameObject LightGameObject;
        public AudioSource AudioSource;

        /// <summary>
        /// Fuel holds the wood, source the items to convert and destination their results;
        /// GetInventoryList and SetInventoryList keep them in that order.
        /// </summary>
        public Inventory FuelInventory;
        public Inventory SourceInventory;
        public Inventory DestinationInventory;

        private GameManager _gameManager;
        private CampfirePanel _panel;
        /// <summary>
        /// Holds every piece of running state and is the only thing GetModel saves.
        /// </summary>
        private ItemProcessStatus _processStatus;

        /// <summary>
        /// Stays false until InitMainData runs, so Update does nothing before Initialize or
        /// SetModel.
        /// </summary>
        private bool _initialized = false;

        private const int FUEL_INV_SLOTS_AMOUNT = 1;
        private const int SOURCE_INV_SLOTS_AMOUNT = 2;
        private const int DEST_INV_SLOTS_AMOUNT = 2;

        public override ComponentOfSaveModel GetModel()
        {
            return this._processStatus.GetSaveModel();
        }

        public override void SetModel(BaseComponentsSaveModel saveModel)
        {
            // Without a conversion component the current status is kept unchanged.
            var converterSaveModel = saveModel.GetComponentByType(ConversionSaveModelComponent.StringName);
            if(converterSaveModel != null)
            {
                var workerData = (ConversionSaveModelComponent)converterSaveModel;
                // Order matters: the status is rebuilt first, then InitMainData overwrites its
                // constants and restarts effects. Only then is the time since SaveTime replayed
                // with those constants.
                this._processStatus = new ItemProcessStatus(workerData);
                InitMainData();
                AddWorkTimeDelta(DateTime.Parse(workerData.SaveTime));
            }
        }

        public override void Initialize(TemplateBase item)
        {
            this.FuelInventory = new Inventory(FUEL_INV_SLOTS_AMOUNT);
            this.SourceInventory = new Inventory(SOURCE_INV_SLOTS_AMOUNT);
            this.DestinationInventory = new Inventory(DEST_INV_SLOTS_AMOUNT);
            this._processStatus = new ItemProcessStatus();
            InitMainData();
        }

        /// <summary>
        /// Runs for both new and loaded campfires, so these constants always replace saved ones: 20
        /// seconds per log, 120 seconds per conversion and a full skip price of 10.
        /// </summary>
        private void InitMainData()
        {
            this._gameManager = GameManager.Instance;

            this._processStatus.FullFuelBurnTime = 20;
            this._processStatus.FullResourceConversionTime = 120;

            this._processStatus.SkipPrice = 0;
            this._processStatus.FullSkipPrice = 10;

            // A loaded fire that was running with fuel gets its effects back; a stopped one has
            // them switched off.
            if (this._processStatus.OnProgress)
            {
                if (this._processStatus.ItemFuel != ItemBase.ItemBaseNull)
                {
                    ActivateBurnEffect();
                }
            }
            else
            {
                this.StopAction();
            }

            this._initialized = true;
        }

        public List<Inventory> GetInventoryList()
        {
            List<Inventory> resultList = new List<Inventory>();
            resultList.Add(this.FuelInventory);
            resultList.Add(this.SourceInventory);
            resultList.Add(this.DestinationInventory);
            return resultList;
        }

        /// <summary>
        /// A null list keeps the current inventories; otherwise entries 0, 1 and 2 are fuel, source
        /// and destination, each passed with its own slot count.
        /// </summary>
        public void SetInventoryList(List<Inventory> inventoryList)
        {
            if (inventoryList != null)
            {
                FuelInventory = InventoryController.OptimizeInventory(inventoryList[0], FUEL_INV_SLOTS_AMOUNT);
                SourceInventory = InventoryController.OptimizeInventory(inventoryList[1], SOURCE_INV_SLOTS_AMOUNT);
                DestinationInventory = InventoryController.OptimizeInventory(inventoryList[2], DEST_INV_SLOTS_AMOUNT);
            }
        }

        private void Update()
        {
            if (!this._initialized)
            {
                return;
            }

            if (this._processStatus.OnProgress)
            {
                UpdateWorkingTime(Time.deltaTime);
            }
        }

        //interface
        public bool Use(PlayerViewController pvc = null)
        {
            // The panel reference is kept so later fuel and item changes can refresh it.
            this._panel = this._gameManager
                .DataManager
                .MainGameLogic
                .LevelManager
                .Player
                .PlayerUiController
                .GameScreenView
                .PlayerInventoryInteractionPanel
                .ShowWithParams(new Dictionary<string, object>()
                {
                    {"custom_panel", "CampfirePanel"},
                    {"startable_object", this},
                    {"custom_view_data", Controllers.MainManagers.ModelsManager.ModelsData.CustomPanelViews["campfire_panel"]}
                }) as CampfirePanel;
            this._panel.SetInventories(this.FuelInventory, this.SourceInventory, this.DestinationInventory);
            this._panel.Refresh();

            return true;
        }

        //StartableInteractive interface
        public ItemProcessStatus GetWorkStatus()
        {
            return this._processStatus;
        }

        /// <summary>
        /// Does nothing while running. A start succeeds only if a log is burning or can be taken.
        /// Then the fire lights, the first convertible source item is taken and OnProgress is set.
        /// Without wood nothing changes.
        /// </summary>
        public void StartAction()
        {
            if (this._processStatus.OnProgress)
            {
                return;
            }

            GetSomeFuel();
            if (this._processStatus.ItemFuel != ItemBase.ItemBaseNull)
            {
                ActivateBurnEffect();
                ProcessSourceItem();
                this._processStatus.OnProgress = true;
            }
        }

        /// <summary>
        /// Clears only the running flag and effects; the fuel, the item in progress and their
        /// timers are kept for the next start.
        /// </summary>
        public void StopAction()
        {
            this._processStatus.OnProgress = false;
            this.SmokeParticles.Stop();
            this.LightGameObject.SetActive(false);
            this.AudioSource.Stop();
        }

        public void SkipIteration()
        {
            // SkipPrice is 0 until the first timed update, so a skip right after the first start
            // is ignored.
            if(this._processStatus.ItemProcessing != ItemBase.ItemBaseNull && this._processStatus.SkipPrice > 0)
            {
                // Example: with 10 coins and a SkipPrice of 4, WriteMoney gets the new total 6 and
                // the change -4, then the item finishes at once.
                var moneyAmount = this._gameManager.DataManager.ShopManager.GameMoney.GetMoneyAmount();
                // Exactly the price is enough.
                if(moneyAmount >= this._processStatus.SkipPrice)
                {
                    this._gameManager.DataManager.ShopManager.GameMoney.WriteMoney(moneyAmount - this._processStatus.SkipPrice, -this._processStatus.SkipPrice);
                    FinalizeItem();
                }
            }
        }

        //process item by inventory resources
        private void UpdateWorkingTime(float deltaTime, bool updateSkipPrice = true)
        {
            this._processStatus.CurrentFuelBurnTime += deltaTime;
            if (this._processStatus.ItemProcessing != ItemBase.ItemBaseNull)
            {
                this._processStatus.CurrentResourceConversionTime += deltaTime;
                if (updateSkipPrice)
                {
                    // The full price is scaled by the share of conversion time left and rounded
                    // up. After 30 of 120 seconds, 10 * 90 / 120 = 7.5 gives 8; after 119 seconds
                    // the price is still 1.
                    this._processStatus.SkipPrice = Mathf.CeilToInt(this._processStatus.FullSkipPrice * ((this._processStatus.FullResourceConversionTime - this._processStatus.CurrentResourceConversionTime) / this._processStatus.FullResourceConversionTime));
                }

                if (this._processStatus.CurrentResourceConversionTime >= this._processStatus.FullResourceConversionTime)
                {
                    FinalizeItem();
                }
            }

            // After 20 seconds the log is spent and another is taken at once. With no wood left
            // the fire stops. With wood but no item in progress, a source item is tried again,
            // such as one whose results did not fit before.
            if (this._processStatus.CurrentFuelBurnTime >= this._processStatus.FullFuelBurnTime)
            {
                this._processStatus.CurrentFuelBurnTime = 0;
                this._processStatus.ItemFuel = ItemBase.ItemBaseNull;
                GetSomeFuel();
                if (this._processStatus.ItemFuel == ItemBase.ItemBaseNull)
                {
                    StopAction();

                    if (this._panel != null)
                    {
                        this._panel.Refresh();
                    }
                }
                else if (this._processStatus.ItemProcessing == ItemBase.ItemBaseNull)
                {
                    ProcessSourceItem();
                }
            }
        }

        private void FinalizeItem()
        {
            // Each result entry becomes an item holder of that amount in the destination; room for
            // all of them was checked when the item was taken.
            foreach (var result in this._processStatus.ItemProcessing.CraftProperties.Conversion.ConvertResult)
            {
                PlaceResult(FactoryManager.ItemHolderFactory.GetItem(result.Key, result.Value));
            }

            this._processStatus.ItemProcessing = ItemBase.ItemBaseNull;
            this._processStatus.CurrentResourceConversionTime = 0;
            // Pulls the next source item straight away, so cooking continues without another
            // start; a new item costs the full price to skip, even while the fire is out.
            ProcessSourceItem();
            this._processStatus.SkipPrice = this._processStatus.FullSkipPrice;

            if (this._panel != null)
            {
                this._panel.Refresh();
            }
        }

        /// <summary>
        /// Does nothing while an item is in progress. Slots are scanned in order, and the first
        /// campfire conversion whose every result fits in the destination is chosen. Items whose
        /// results do not fit are skipped, so a later slot can still be used. One unit is removed
        /// from the chosen slot.
        /// </summary>
        private void ProcessSourceItem()
        {
            if (this._processStatus.ItemProcessing != ItemBase.ItemBaseNull)
            {
                return;
            }

            for (int i = 0; i < this.SourceInventory.MaxSlotsAmount; i++)
            {
                var invItem = this.SourceInventory.GetItemHolderAtSlotIndex(i);
                if (invItem.Item != ItemBase.ItemBaseNull && invItem.Item.CraftProperties.Initialized)
                {
                    var conversion = invItem.Item.CraftProperties.Conversion;
                    if (conversion.Initialized && conversion.ConverterType == "campfire")
                    {
                        bool canCreate = true;
                        foreach (KeyValuePair<string, int> result in conversion.ConvertResult)
                        {
                            if (!this.DestinationInventory.CanBeAddedItem(result.Key, result.Value))
                            {
                                canCreate = false;
                                break;
                            }
                        }

                        if (!canCreate)
                        {
                            continue;
                        }

                        this._processStatus.ItemProcessing = invItem.Item;
                        this._processStatus.CurrentResourceConversionTime = 0;
                        this.SourceInventory.GetInventorySlotAtIndex(i).RemoveItems(1);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing while a log is still burning. Only a resource named wood is taken, one unit
        /// at a time, and the burn timer restarts from zero.
        /// </summary>
        private void GetSomeFuel()
        {
            if (this._processStatus.ItemFuel != ItemBase.ItemBaseNull)
            {
                return;
            }

            bool wasRemoved = InventoryController.RemoveAmountResourceByName(FuelInventory, "wood", 1);
            if (wasRemoved)
            {
                this._processStatus.ItemFuel = FactoryManager.ItemBasePool.GetItem("wood");
                this._processStatus.CurrentFuelBurnTime = 0;
                if (this._panel != null)
                {
                    this._panel.Refresh();
                }
                ActivateBurnEffect();
            }
        }

        //manipulate with item
        private void PlaceResult(ItemHolder itemHolder)
        {
            InventoryController.Add(this.DestinationInventory, itemHolder);
        }

        //effects
        private void ActivateBurnEffect()
        {
            this.SmokeParticles.Play();
            this.LightGameObject.SetActive(true);
            this.AudioSource.Play();
        }

        //on load logic
        private void AddWorkTimeDelta(DateTime saveTime)
        {
            if (!this._processStatus.OnProgress)
            {
                return;
            }

            float deltaTime = (float)DateTime.Now.Subtract(saveTime).TotalSeconds;

            for (int i = 0; this._processStatus.OnProgress && i < deltaTime; i++)
            {
                UpdateWorkingTime(1f, false);
            }
        }
    }
}
