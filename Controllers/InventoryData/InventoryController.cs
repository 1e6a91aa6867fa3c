namespace Assets.Scripts.Controllers.InventoryData
{
    using System;
    using Models;

    /// <summary>
    /// Puts items into inventories and takes them out.
    /// </summary>
    public static class InventoryController
    {
        /// <summary>
        /// Fills stacks of the same item up to MaxInSlot, then empty slots; returns the amount that
        /// did not fit.
        /// </summary>
        public static int Add(Inventory inventory, ItemHolder itemHolder)
        {
            var item = itemHolder.Item;
            int left = itemHolder.Amount;
            for (int i = 0; i < inventory.MaxSlotsAmount && left > 0; i++)
            {
                var slot = inventory.GetInventorySlotAtIndex(i);
                if (!slot.IsEmpty && slot.ItemHolder.Item.Equals(item))
                {
                    int added = Math.Min(left, item.BaseProperties.MaxInSlot - slot.ItemHolder.Amount);
                    if (added > 0)
                    {
                        slot.ItemHolder.Amount += added;
                        left -= added;
                    }
                }
            }

            for (int i = 0; i < inventory.MaxSlotsAmount && left > 0; i++)
            {
                var slot = inventory.GetInventorySlotAtIndex(i);
                if (slot.IsEmpty)
                {
                    int added = Math.Min(left, item.BaseProperties.MaxInSlot);
                    slot.ItemHolder = new ItemHolder(item, added, itemHolder.Condition);
                    left -= added;
                }
            }

            return left;
        }

        /// <summary>
        /// Removes the amount of items with that name and returns true, or removes nothing and
        /// returns false when there are fewer.
        /// </summary>
        public static bool RemoveAmountResourceByName(Inventory inventory, string itemName, int amount)
        {
            int found = 0;
            for (int i = 0; i < inventory.MaxSlotsAmount; i++)
            {
                var itemHolder = inventory.GetItemHolderAtSlotIndex(i);
                if (itemHolder.Item.Names.Contains(itemName))
                {
                    found += itemHolder.Amount;
                }
            }

            if (found < amount)
            {
                return false;
            }

            for (int i = 0; i < inventory.MaxSlotsAmount && amount > 0; i++)
            {
                var slot = inventory.GetInventorySlotAtIndex(i);
                if (slot.ItemHolder.Item.Names.Contains(itemName))
                {
                    int removed = Math.Min(amount, slot.ItemHolder.Amount);
                    slot.RemoveItems(removed);
                    amount -= removed;
                }
            }

            return true;
        }

        /// <summary>
        /// An inventory of exactly slotsAmount slots with the given inventory's items.
        /// </summary>
        public static Inventory OptimizeInventory(Inventory inventory, int slotsAmount)
        {
            var result = new Inventory(slotsAmount);
            for (int i = 0; i < inventory.MaxSlotsAmount; i++)
            {
                var itemHolder = inventory.GetItemHolderAtSlotIndex(i);
                if (itemHolder != ItemHolder.ItemHolderNull)
                {
                    Add(result, itemHolder);
                }
            }

            return result;
        }
    }
}
