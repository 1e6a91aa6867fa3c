/*
 * Resolves an item id to its template in ModelsManager.ModelsData.AllItems. A null, empty or
 * unknown id falls back to the shared ItemBase.ItemBaseNull sentinel.
 */
using Assets.Scripts.Controllers.MainManagers;
using Assets.Scripts.Models.Items;
using UnityEngine;

namespace Assets.Scripts.Models
{
    public class ItemBasePool
    {
        public ItemBase GetItem(string itemId)
        {
            var result = ItemBase.ItemBaseNull;
            if (!string.IsNullOrEmpty(itemId) && ModelsManager.ModelsData.AllItems.ContainsKey(itemId))
                return ModelsManager.ModelsData.AllItems[itemId];
            // A miss is logged unless the id is literally "ItemBaseNull", so asking for the
            // sentinel by name stays quiet; a null id still logs.
            if (itemId != "ItemBaseNull")
            {
                Debug.LogWarning("Item not found : " + itemId);
            }
            return result;
        }
    }
}
