/*
 * Core item data read directly from the item's top-level JSON rather than from a nested section,
 * so unlike the other property readers it has no Initialized flag. It holds display text and
 * icons, the category, package contents, price, stacking and slot limits, and the storage template
 * name. ItemBase builds it twice: once for BaseProperties and once for its type-keyed map.
 */
using Assets.Scripts.Tools.LockedData;
using Assets.Scripts.Tools.WorkWithFiles;
using System.Collections.Generic;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesBase : ItemProperties
    {
        public ItemPropertiesBase(JSONObject itemJson)
        {
            LocalizedName = MyJsonHelper.GetStringField(itemJson, "localized_name");
            // Both the localized type and the localized description are passed "common" as their
            // default argument.
            LocalizedType = MyJsonHelper.GetStringField(itemJson, "localized_type", "common");
            LocalizedDescription = MyJsonHelper.GetStringField(itemJson, "localized_description", "common");
            Icon = MyJsonHelper.GetStringField(itemJson, "icon");
            CategoryIcon = MyJsonHelper.GetStringField(itemJson, "category_icon");
            // Not read from JSON: every item gets the same fixed prefab name.
            DefaultSpawnPrefab = "default_world_item_prefab";
            string itemCategoryName = MyJsonHelper.GetStringField(itemJson, "item_category");
            // The raw string is not kept; only the parsed enum is stored.
            ItemCategory = ItemCategoryFromString(itemCategoryName);
            ItemsInPackage = MyJsonHelper.GetDictStringInt(itemJson, "items_in_package");
            DamagePoints = MyJsonHelper.GetFloatField(itemJson, "damage_points");
            ShopPrice = new LockedInt();
            // The price is stored inside a LockedInt through its Value setter rather than as a
            // plain int.
            ShopPrice.Value = MyJsonHelper.GetIntField(itemJson, "shop_price");
            IsStackable = MyJsonHelper.GetBoolField(itemJson, "is_stackable");
            IsUsedUnderwater = MyJsonHelper.GetBoolField(itemJson, "is_used_underwater");
            IsSelectable = MyJsonHelper.GetBoolField(itemJson, "is_selectable");
            // Defaults to 1 when the field is missing; ItemHolderFactory caps requested amounts at
            // this value.
            MaxInSlot = MyJsonHelper.GetIntField(itemJson, "max_in_slot", 1);
            HaveInventory = MyJsonHelper.GetBoolField(itemJson, "have_inventory");
            StorageTemplateName = MyJsonHelper.GetStringField(itemJson, "storage_prefab_name");
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Null, empty, "none" and any unrecognised string
        /// all map to None, so "Usable" with a capital letter also becomes None rather than Usable.
        /// </summary>
        public static ItemCategory ItemCategoryFromString(string itemCategoryName)
        {
            if (string.IsNullOrEmpty(itemCategoryName) || itemCategoryName == "none")
            {
                return ItemCategory.None;
            }
            if (itemCategoryName == "equipable")
            {
                return ItemCategory.Equipable;
            }
            if (itemCategoryName == "usable")
            {
                return ItemCategory.Usable;
            }
            if (itemCategoryName == "construction")
            {
                return ItemCategory.Construction;
            }
            if (itemCategoryName == "groundplaced")
            {
                return ItemCategory.GroundPlaced;
            }
            return ItemCategory.None;
        }

        public string LocalizedName { get; private set; }
        public string LocalizedType { get; private set; }
        public string LocalizedDescription { get; private set; }
        public string Icon { get; private set; }
        public string CategoryIcon { get; private set; }
        public string DefaultSpawnPrefab { get; private set; }
        public ItemCategory ItemCategory { get; private set; }
        public Dictionary<string, int> ItemsInPackage { get; private set; }
        public float DamagePoints { get; private set; }
        public LockedInt ShopPrice { get; private set; }
        public bool IsStackable { get; private set; }
        public int MaxInSlot { get; private set; }
        public bool IsUsedUnderwater { get; private set; }
        public bool IsSelectable { get; private set; }
        public bool HaveInventory { get; private set; }
        public string StorageTemplateName { get; private set; }

        /// <summary>
        /// Returns true for any input, including a JSON object with none of this class's fields.
        /// </summary>
        public static bool IsExistInJson(JSONObject jsonObj)
        {
            return true;
        }
    }
}
