/*
 * Holds the campfire's startable object, its view texts and three inventories, and on Refresh
 * renders them all into Text. Each button handler runs the startable's action and then calls
 * Refresh, so Text shows the state after the action. SetParams and SetInventories must both be
 * called before Refresh, because it reads every one of these fields.
 */
namespace Assets.Scripts.UI.GameUi.GameInventory
{
    using System.Collections.Generic;
    using Controllers.InventoryData;
    using Models.Interactive.Interfaces;
    using Models.Items;
    using Tools.WorkWithFiles;
    using UnityEngine;

    /// <summary>
    /// The campfire's panel: its fuel, source and destination inventories, its state and the
    /// Start, Stop and Skip buttons.
    /// </summary>
    public class CampfirePanel : MonoBehaviour
    {
        private IStartable _startable;
        private JSONObject _viewData;
        private Inventory _fuel;
        private Inventory _source;
        private Inventory _destination;

        /// <summary>
        /// What the panel shows.
        /// </summary>
        public string Text { get; private set; }

        public void SetParams(IStartable startable, JSONObject viewData)
        {
            this._startable = startable;
            this._viewData = viewData;
        }

        public void SetInventories(Inventory fuel, Inventory source, Inventory destination)
        {
            this._fuel = fuel;
            this._source = source;
            this._destination = destination;
        }

        public void Refresh()
        {
            // The status drives the header: "burning" or "out", followed by the progress of any
            // item being processed.
            var status = this._startable.GetWorkStatus();
            var state = status.OnProgress ? "burning" : "out";
            if (status.ItemProcessing != ItemBase.ItemBaseNull)
            {
                // For example, meat at 12.7 of 30 seconds with a skip price of 10 reads "burning,
                // cooking meat 12/30 s, skip 10 coins"; the cast truncates the elapsed time.
                state += ", cooking " + status.ItemProcessing.Names[0] + " " + (int)status.CurrentResourceConversionTime + "/" + status.FullResourceConversionTime + " s, skip " + status.SkipPrice + " coins";
            }

            // Titles come from the view data; a missing title reads as null, which concatenates as
            // empty text.
            this.Text = MyJsonHelper.GetStringField(this._viewData, "title") + ": " + state + "\n"
                + Describe("fuel_title", this._fuel) + "\n"
                + Describe("source_title", this._source) + "\n"
                + Describe("destination_title", this._destination);
        }

        public void OnStartClick()
        {
            this._startable.StartAction();
            this.Refresh();
        }

        public void OnStopClick()
        {
            this._startable.StopAction();
            this.Refresh();
        }

        public void OnSkipClick()
        {
            this._startable.SkipIteration();
            this.Refresh();
        }

        /// <summary>
        /// Gives one entry per slot in slot order, with empty slots shown as "empty", for example
        /// "Fuel: wood x3, empty".
        /// </summary>
        private string Describe(string titleField, Inventory inventory)
        {
            var slots = new List<string>();
            for (int i = 0; i < inventory.MaxSlotsAmount; i++)
            {
                var itemHolder = inventory.GetItemHolderAtSlotIndex(i);
                slots.Add(itemHolder.Item == ItemBase.ItemBaseNull ? "empty" : itemHolder.Item.Names[0] + " x" + itemHolder.Amount);
            }

            return MyJsonHelper.GetStringField(this._viewData, titleField) + ": " + string.Join(", ", slots);
        }
    }
}
