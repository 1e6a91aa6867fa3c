/*
 * Turns an item id or a saved record into an inventory holder. Each path resolves the template
 * through FactoryManager.ItemBasePool and returns the shared ItemHolder.ItemHolderNull when that
 * lookup gives the ItemBaseNull sentinel. Otherwise it builds a FireWeaponItemHolder when the
 * template's fire-weapon properties are initialized, and a plain ItemHolder for every other
 * template.
 */
using Assets.Scripts.Controllers.World.Base;
using Assets.Scripts.Models.Items;
using Assets.Scripts.Models.SaveModels;
using UnityEngine;

namespace Assets.Scripts.Models
{
    public class ItemHolderFactory
    {
        public ItemHolder GetItem(string itemId, int amount, float condition = 1f)
        {
            ItemHolder result;
            var itemBase = FactoryManager.ItemBasePool.GetItem(itemId);
            if (itemBase != ItemBase.ItemBaseNull)
            {
                // The requested amount is capped at the template's MaxInSlot. With MaxInSlot 1
                // (the JSON default) and amount 5 the holder gets 1, while smaller amounts,
                // including zero or negative ones, pass through unchanged.
                result = CreateItemHolder(itemBase, Mathf.Min(itemBase.BaseProperties.MaxInSlot, amount), condition);
            }
            else
            {
                return ItemHolder.ItemHolderNull;
            }
            return result;
        }

        /// <summary>
        /// Restores a holder from save data. Unlike the id overload it applies no MaxInSlot cap and
        /// hands the whole save model to the holder constructor, using the template only to pick
        /// the holder type.
        /// </summary>
        public ItemHolder GetItem(ItemHolderSaveModel savedItemHolder)
        {
            var itemBase = FactoryManager.ItemBasePool.GetItem(savedItemHolder.ItemName);
            ItemHolder result;
            if (itemBase != ItemBase.ItemBaseNull)
            {
                if (itemBase.Weapon.FireWeaponsProperties.Initialized)
                {
                    result = new FireWeaponItemHolder(savedItemHolder);
                }
                else
                {
                    result = new ItemHolder(savedItemHolder);
                }
            }
            else
            {
                return ItemHolder.ItemHolderNull;
            }
            return result;
        }

        public ItemHolder CreateItemHolder(ItemBase item, int itemAmount, float condition = 1f)
        {
            // Callers that pass a template directly are guarded too, so the sentinel never becomes
            // a real holder.
            if (item == ItemBase.ItemBaseNull)
            {
                return ItemHolder.ItemHolderNull;
            }
            ItemHolder result;
            if (item.Weapon.FireWeaponsProperties.Initialized)
            {
                // Fire weapons get 0 as the third constructor argument, before the condition.
                result = new FireWeaponItemHolder(item, itemAmount, 0, condition);
            }
            else
            {
                result = new ItemHolder(item, itemAmount, condition);
            }
            return result;
        }
    }
}
