/*
 * Item template built from one JSON object. The constructor creates one reader per property group,
 * and each reader parses its own section of the same JSON; the groups shown with this code report
 * a missing section through Initialized instead of being null. A type-keyed map, filled after the
 * groups, serves GetItemProperty. ItemBaseNull is the shared sentinel that lookups and factories
 * return and compare against when no template exists.
 */
using Assets.Scripts.Tools.WorkWithFiles;
using System.Collections.Generic;

namespace Assets.Scripts.Models.Items
{
    public class ItemBase : TemplateBase
    {
        /// <summary>
        /// Single shared sentinel instance; ItemBasePool returns it for unknown ids, and
        /// ItemHolderFactory compares against it with == to decide when to return ItemHolderNull.
        /// </summary>
        public static ItemBaseNull ItemBaseNull = new ItemBaseNull();
        /// <summary>
        /// Map from a property type to its instance, filled only by InitializeProperties, so an
        /// item made with the parameterless constructor has an empty map.
        /// </summary>
        private Dictionary<System.Type, ItemProperties> _properties = new Dictionary<System.Type, ItemProperties>();

        /// <summary>
        /// Leaves Names and every property group null; ItemBaseNull relies on it and sets only
        /// Names.
        /// </summary>
        public ItemBase()
        {

        }

        // Данные хранящиеся в Json
        public ItemBase(JSONObject jsonObj)
        {
            Names = MyJsonHelper.GetListStringField(jsonObj, "names");
            BaseProperties = new ItemPropertiesBase(jsonObj);
            CraftProperties = new ItemPropertiesCraft(jsonObj);
            ConditionProperties = new ItemPropertiesCondition(jsonObj);
            PrefabsProperties = new ItemPropertiesPrefabs(jsonObj);
            ItemType = new ItemPropertiesItemTypes(jsonObj);
            ConsumableProperties = new ItemPropertiesConsumable(jsonObj);
            NoteItemProperties = new ItemPropertiesNote(jsonObj);
            ClothingProperties = new ItemPropertiesClothing(jsonObj);
            BlueprintProperties = new ItemPropertiesBlueprint(jsonObj);
            ElectricProperties = new ItemPropertiesElectric(jsonObj);
            ResourceConversion = new ItemPropertiesResourceConversion(jsonObj);
            EquipmentProperties = new ItemPropertiesEquipment(jsonObj);
            LootItemsProperties = new ItemPropertiesLootItems(jsonObj);
            UpgradeProperties = new ItemPropertiesUpgrade(jsonObj);
            Construction = new ItemConstructionPropertiesContainer(jsonObj);
            Weapon = new ItemWeaponPropertiesContainer(jsonObj);
            // This runs last and builds a second ItemPropertiesBase from the same JSON instead of
            // reusing BaseProperties, so the map entry is a separate object holding equal values.
            InitializeProperties(jsonObj);
        }
		
	    /// <summary>
	    /// The setter is protected so ItemBaseNull can give the sentinel an empty list.
	    /// </summary>
	    public List<string> Names { get; protected set; }
        public ItemPropertiesBase BaseProperties { get; private set; }
        public ItemPropertiesCraft CraftProperties { get; private set; }
        public ItemPropertiesCondition ConditionProperties { get; private set; }
        public ItemPropertiesPrefabs PrefabsProperties { get; private set; }
        public ItemPropertiesItemTypes ItemType { get; private set; }
        public ItemPropertiesConsumable ConsumableProperties { get; private set; }
        public ItemPropertiesNote NoteItemProperties { get; private set; }
        public ItemPropertiesClothing ClothingProperties { get; private set; }
        public ItemPropertiesBlueprint BlueprintProperties { get; private set; }     
        public ItemPropertiesElectric ElectricProperties { get; private set; }
        public ItemPropertiesResourceConversion ResourceConversion { get; private set; }
        public ItemPropertiesEquipment EquipmentProperties { get; private set; }
        public ItemPropertiesLootItems LootItemsProperties { get; private set; }
        public ItemPropertiesUpgrade UpgradeProperties { get; private set; }
        public ItemConstructionPropertiesContainer Construction { get; private set; }
        public ItemWeaponPropertiesContainer Weapon { get; private set; }
        public static string TemplateType = "ItemBase";

        private void InitializeProperties(JSONObject jsonObj)
        {
            // IsExistInJson returns true for any input, so every JSON-built item gets this entry.
            if (ItemPropertiesBase.IsExistInJson(jsonObj))
            {
                var property = new ItemPropertiesBase(jsonObj);
                _properties[typeof(ItemPropertiesBase)] = property;
            }
        }

        /// <summary>
        /// Looks up the exact type T and casts it with as. It returns null when T was never stored,
        /// which for the shown code means any T other than ItemPropertiesBase.
        /// </summary>
        public T GetItemProperty<T>() where T : ItemProperties
        {
            var key = typeof(T);
            if (_properties.ContainsKey(key))
            {
                return _properties[key] as T;
            }
            return null;
        }

        public bool Equals(ItemBase other)
        {
            // The sentinel is never equal to anything, not even to itself.
            if(other == ItemBaseNull || this == ItemBaseNull)
            {
                return false;
            }

            // Items match when the other item's first name appears anywhere in this item's Names.
            // For example, Names ["axe","stone_axe"] compared with ["stone_axe"] gives true, but
            // the reverse call gives false, so the result depends on call order.
            return Names.Contains(other.Names[0]);
        }
    }

    /// <summary>
    /// Sentinel template with an empty Names list and every property group left null.
    /// </summary>
    public class ItemBaseNull : ItemBase
    {
        public ItemBaseNull()
        {
            Names = new List<string>();
        }
        /// <summary>
        /// Ignores the JSON and chains to the parameterless constructor, so it produces the same
        /// empty sentinel shape.
        /// </summary>
        public ItemBaseNull(JSONObject jsonObj) : this()
        {
        }
    }
}
