/*
 * Keeps a converter's run state and copies it to and from ConversionSaveModelComponent. Items are
 * stored as names. Loading resolves each name through FactoryManager.ItemBasePool, and saving
 * writes the item's first name, or a fixed marker for the empty item. Every save also stamps the
 * current local time in round-trip form.
 */
using System;
using System.Globalization;
using Assets.Scripts.Controllers.World.Base;
using Assets.Scripts.Models.Items;
using Assets.Scripts.Models.SaveModels.NewSaveSystem.ComponentsSaveModelsTypes;

namespace Assets.Scripts.Models.Interactive.Electricity
{
    /// <summary>
    /// State of a converter: the burning fuel, the item in process, their times and the skip price.
    /// </summary>
    public class ItemProcessStatus
    {
        /// <summary>
        /// Both item slots start as the shared ItemBase.ItemBaseNull rather than null, so code
        /// tests a slot by comparing it with that instance.
        /// </summary>
        public ItemBase ItemFuel = ItemBase.ItemBaseNull;
        public ItemBase ItemProcessing = ItemBase.ItemBaseNull;
        public bool OnProgress;
        public float FullFuelBurnTime;
        public float CurrentFuelBurnTime;
        public float FullResourceConversionTime;
        public float CurrentResourceConversionTime;
        public int SkipPrice;
        public int FullSkipPrice;

        /// <summary>
        /// Gives an idle status: both slots hold the null item, OnProgress is false and every time
        /// and price is zero.
        /// </summary>
        public ItemProcessStatus()
        {
        }

        public ItemProcessStatus(ConversionSaveModelComponent saveModel)
        {
            ItemFuel = FactoryManager.ItemBasePool.GetItem(saveModel.ItemFuel);
            ItemProcessing = FactoryManager.ItemBasePool.GetItem(saveModel.ItemProcessing);
            OnProgress = saveModel.OnProgress;
            FullFuelBurnTime = saveModel.FullFuelBurnTime;
            CurrentFuelBurnTime = saveModel.CurrentFuelBurnTime;
            FullResourceConversionTime = saveModel.FullResourceConversionTime;
            CurrentResourceConversionTime = saveModel.CurrentResourceConversionTime;
            SkipPrice = saveModel.SkipPrice;
            FullSkipPrice = saveModel.FullSkipPrice;
        }

        public ConversionSaveModelComponent GetSaveModel()
        {
            // SaveTime comes from DateTime.Now formatted with "o". For a local time that format
            // includes the UTC offset, so parsing it back yields the same instant.
            return new ConversionSaveModelComponent
            {
                ItemFuel = SaveName(ItemFuel),
                ItemProcessing = SaveName(ItemProcessing),
                OnProgress = OnProgress,
                FullFuelBurnTime = FullFuelBurnTime,
                CurrentFuelBurnTime = CurrentFuelBurnTime,
                FullResourceConversionTime = FullResourceConversionTime,
                CurrentResourceConversionTime = CurrentResourceConversionTime,
                SkipPrice = SkipPrice,
                FullSkipPrice = FullSkipPrice,
                SaveTime = DateTime.Now.ToString("o", CultureInfo.InvariantCulture)
            };
        }

        // The null item is saved as "ItemBaseNull", which ItemBasePool looks up without a warning.
        private static string SaveName(ItemBase item)
        {
            // Any item other than the shared null instance is saved as Names[0], so such an item
            // needs at least one name.
            return item == ItemBase.ItemBaseNull ? "ItemBaseNull" : item.Names[0];
        }
    }
}
