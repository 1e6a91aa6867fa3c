/*
 * Pairs an item with an amount and a condition value. A holder is built either directly or from an
 * ItemHolderSaveModel, whose item name is resolved through FactoryManager.ItemBasePool.
 * FireWeaponItemHolder adds an ammo count.
 */
using Assets.Scripts.Controllers.World.Base;
using Assets.Scripts.Models.Items;
using Assets.Scripts.Models.SaveModels;

namespace Assets.Scripts.Models
{
    /// <summary>
    /// A stack of one item with its amount and condition.
    /// </summary>
    public class ItemHolder
    {
        /// <summary>
        /// Shared empty stack: the null item, amount 0.
        /// </summary>
        public static readonly ItemHolder ItemHolderNull = new ItemHolder(ItemBase.ItemBaseNull, 0, 0f);

        public ItemHolder(ItemBase item, int amount, float condition)
        {
            Item = item;
            Amount = amount;
            Condition = condition;
        }

        public ItemHolder(ItemHolderSaveModel saveModel)
            : this(FactoryManager.ItemBasePool.GetItem(saveModel.ItemName), saveModel.Amount, saveModel.Condition)
        {
        }

        /// <summary>
        /// Only a constructor sets Item, so changing the item means building a new holder; Amount
        /// and Condition stay writable.
        /// </summary>
        public ItemBase Item { get; private set; }
        public int Amount { get; set; }
        public float Condition { get; set; }
    }

    public class FireWeaponItemHolder : ItemHolder
    {
        public FireWeaponItemHolder(ItemBase item, int amount, int ammo, float condition) : base(item, amount, condition)
        {
            Ammo = ammo;
        }

        /// <summary>
        /// Loading from a save model leaves Ammo at 0, because ItemHolderSaveModel has no ammo
        /// field.
        /// </summary>
        public FireWeaponItemHolder(ItemHolderSaveModel saveModel) : base(saveModel)
        {
        }

        public int Ammo { get; set; }
    }
}
