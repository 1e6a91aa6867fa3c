/*
 * Reads the optional "craft_properties" section: category, unlock and level requirements, craft
 * time and learning points, workbench need, recipe, a nested conversion, timed products and an
 * item colour. When the section is absent, Initialized is false and the reference properties
 * (Recipe, Conversion, Products, the strings) stay null.
 */
using Assets.Scripts.Tools.WorkWithFiles;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesCraft
    {
        public ItemPropertiesCraft(JSONObject itemJson)
        {
            Initialized = false;
            if (itemJson.HasField("craft_properties"))
            {
                var properties = itemJson["craft_properties"];
                BasePlant = MyJsonHelper.GetStringField(properties, "base_plant");
                // The category defaults to "common" and the player level requirement defaults to
                // 1; the other fields use the helper's own defaults.
                CraftCategory = MyJsonHelper.GetStringField(properties, "craft_category", "common");
                Handcraftable = MyJsonHelper.GetBoolField(properties, "handcraftable");
                PlayerLevelRequirement = MyJsonHelper.GetIntField(properties, "player_level_requirement", 1);
                SkillPointsToUnlock = MyJsonHelper.GetIntField(properties, "skill_points_to_unlock");
                UnlockedByDefault = MyJsonHelper.GetBoolField(properties, "unlocked_by_default");
                CraftTime = MyJsonHelper.GetFloatField(properties, "craft_time");
                CraftPointsToLearn = MyJsonHelper.GetFloatField(properties, "craft_points_to_learn");
                NeedWorkbench = MyJsonHelper.GetBoolField(properties, "need_workbench");
                Recipe = MyJsonHelper.GetDictStringInt(properties, "recipe");
                // Built from the craft section, so "conversion" must sit inside
                // "craft_properties"; whenever this section exists Conversion is non-null, though
                // its own Initialized may be false.
                Conversion = new ConversionOfItem(properties);
                // Created before the check so Products is an empty dictionary, never null, once
                // the section exists, even when "products" is missing or JSON null.
                Products = new Dictionary<string, float>();
                if (properties.HasField("products") && !properties["products"].IsNull)
                {
                    var productsJson = properties["products"];
                    foreach (var product in productsJson.list)
                    {
                        // Each entry is an object with "name" and "hour_to_spawn". Entries with
                        // the same name overwrite each other, so
                        // [{"name":"a","hour_to_spawn":2},{"name":"a","hour_to_spawn":5}] leaves a
                        // = 5.
                        Products[MyJsonHelper.GetStringField(product, "name")] =
                            MyJsonHelper.GetFloatField(product, "hour_to_spawn");
                    }
                }
                ItemColor = MyJsonHelper.GetColorField(properties, "item_color");
                Initialized = true;
            }
        }

        public string CraftCategory { get; private set; }
        public bool Handcraftable { get; private set; }
        public int PlayerLevelRequirement { get; private set; }
        public int SkillPointsToUnlock { get; private set; }
        public bool UnlockedByDefault { get; private set; }
        public float CraftTime { get; private set; }
        public float CraftPointsToLearn { get; private set; }
        public bool NeedWorkbench { get; private set; }
        public Dictionary<string, int> Recipe { get; private set; }
        public ConversionOfItem Conversion { get; private set; }
        public Dictionary<string, float> Products { get; private set; }
        public string BasePlant { get; private set; }
        public Color ItemColor { get; private set; }
        public bool Initialized { get; private set; }
    }
}
