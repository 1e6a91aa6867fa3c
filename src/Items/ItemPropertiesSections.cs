/*
 * Defines one property class per JSON section of an item. Each subclass only supplies its section
 * key. The shared base records whether the item's JSON has that key and reads no values from the
 * section.
 */
namespace Assets.Scripts.Models.Items
{
    /// <summary>
    /// A property group that so far only reports whether its JSON section exists.
    /// </summary>
    public abstract class ItemPropertiesSection
    {
        protected ItemPropertiesSection(JSONObject itemJson, string sectionName)
        {
            // Initialized is true exactly when the key exists; for example, an item JSON
            // containing "note_properties" gives ItemPropertiesNote.Initialized true. The
            // section's content is not examined, so an empty section still counts.
            Initialized = itemJson.HasField(sectionName);
        }

        /// <summary>
        /// Set once in the constructor; the private setter keeps outside code from changing it.
        /// </summary>
        public bool Initialized { get; private set; }
    }

    public class ItemPropertiesPrefabs : ItemPropertiesSection
    {
        public ItemPropertiesPrefabs(JSONObject itemJson) : base(itemJson, "prefabs_properties") { }
    }

    public class ItemPropertiesItemTypes : ItemPropertiesSection
    {
        public ItemPropertiesItemTypes(JSONObject itemJson) : base(itemJson, "item_types_properties") { }
    }

    public class ItemPropertiesNote : ItemPropertiesSection
    {
        public ItemPropertiesNote(JSONObject itemJson) : base(itemJson, "note_properties") { }
    }

    public class ItemPropertiesResourceConversion : ItemPropertiesSection
    {
        public ItemPropertiesResourceConversion(JSONObject itemJson) : base(itemJson, "resource_conversion_properties") { }
    }

    public class ItemPropertiesLootItems : ItemPropertiesSection
    {
        public ItemPropertiesLootItems(JSONObject itemJson) : base(itemJson, "loot_items_properties") { }
    }

    public class ItemPropertiesUpgrade : ItemPropertiesSection
    {
        public ItemPropertiesUpgrade(JSONObject itemJson) : base(itemJson, "upgrade_properties") { }
    }

    public class ItemPropertiesFireWeapon : ItemPropertiesSection
    {
        public ItemPropertiesFireWeapon(JSONObject itemJson) : base(itemJson, "fire_weapon_properties") { }
    }
}
