/*
 * Reads durability and energy values. It takes them from the "condition_properties" section when
 * that section exists, and otherwise reads the same keys straight from the top-level item JSON, so
 * it has no Initialized flag and always fills its properties.
 */
using Assets.Scripts.Tools.WorkWithFiles;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesCondition
    {
        public ItemPropertiesCondition(JSONObject itemJson)
        {
            if (itemJson.HasField("condition_properties"))
            {
                // Only the local parameter is replaced; the caller's JSON object is left as it was
                // for the other readers.
                itemJson = itemJson["condition_properties"];
            }
            IsBreakable = MyJsonHelper.GetBoolField(itemJson, "is_breakable");
            MaxConditionPoints = MyJsonHelper.GetFloatField(itemJson, "max_condition_points", 0);
            WearoutPerHour = MyJsonHelper.GetFloatField(itemJson, "wearout_per_hour");
            // Passes string.Empty as the default, so a missing field gives an empty name rather
            // than null.
            WearoutResultItemName = MyJsonHelper.GetStringField(itemJson, "wearout_result_item_name", string.Empty);
            EnergyPoints = MyJsonHelper.GetFloatField(itemJson, "energy_points");
            SelfdestroyPoints = MyJsonHelper.GetFloatField(itemJson, "selfdestroy_points");
        }

        public bool IsBreakable { get; private set; }
        public float MaxConditionPoints { get; private set; }
        public float SelfdestroyPoints { get; private set; }
        public float WearoutPerHour { get; private set; }
        public string WearoutResultItemName { get; private set; }
        public float EnergyPoints { get; private set; }
        public float WearoutPerSecond
        {
            get
            {
                return WearoutPerHour / 360000;
            }
        }
    }

}
