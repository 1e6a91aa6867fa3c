using System.Collections.Generic;
using Assets.Scripts.Controllers.InventoryData;

namespace Assets.Scripts.Models.Interactive.Interfaces
{
    /// <summary>
    /// An object whose inventories are saved and restored as a list.
    /// </summary>
    public interface IInventoryThing
    {
        List<Inventory> GetInventoryList();
        void SetInventoryList(List<Inventory> inventoryList);
    }
}
