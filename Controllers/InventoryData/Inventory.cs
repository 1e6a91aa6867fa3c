namespace Assets.Scripts.Controllers.InventoryData
{
    using System.Collections.Generic;
    using Models;
    using Models.Items;
    using World.Base;

    /// <summary>
    /// A fixed number of slots, each holding one stack.
    /// </summary>
    public class Inventory
    {
        private readonly List<InventorySlot> _slots = new List<InventorySlot>();

        public Inventory(int slotsAmount)
        {
            for (int i = 0; i < slotsAmount; i++)
            {
                this._slots.Add(new InventorySlot());
            }
        }

        public int MaxSlotsAmount
        {
            get { return this._slots.Count; }
        }

        public InventorySlot GetInventorySlotAtIndex(int index)
        {
            return this._slots[index];
        }

        /// <summary>
        /// ItemHolderNull when the slot is empty.
        /// </summary>
        public ItemHolder GetItemHolderAtSlotIndex(int index)
        {
            return this._slots[index].ItemHolder;
        }

        /// <summary>
        /// True when stacks of that item, up to MaxInSlot, and empty slots have room for the amount.
        /// </summary>
        public bool CanBeAddedItem(string itemId, int amount)
        {
            var item = FactoryManager.ItemBasePool.GetItem(itemId);
            if (item == ItemBase.ItemBaseNull)
            {
                return false;
            }

            int room = 0;
            foreach (var slot in this._slots)
            {
                if (slot.IsEmpty)
                {
                    room += item.BaseProperties.MaxInSlot;
                }
                else if (slot.ItemHolder.Item.Equals(item))
                {
                    room += item.BaseProperties.MaxInSlot - slot.ItemHolder.Amount;
                }
            }

            return room >= amount;
        }
    }

    public class InventorySlot
    {
        public ItemHolder ItemHolder { get; set; } = ItemHolder.ItemHolderNull;

        public bool IsEmpty
        {
            get { return this.ItemHolder == ItemHolder.ItemHolderNull; }
        }

        /// <summary>
        /// Takes up to amount from the stack; the slot is empty once none are left.
        /// </summary>
        public void RemoveItems(int amount)
        {
            if (this.IsEmpty)
            {
                return;
            }

            this.ItemHolder.Amount -= amount;
            if (this.ItemHolder.Amount <= 0)
            {
                this.ItemHolder = ItemHolder.ItemHolderNull;
            }
        }
    }
}
