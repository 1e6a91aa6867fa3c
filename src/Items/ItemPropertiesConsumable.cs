/*
 * Reads the optional "consume_effects_properties" section: integer effects on health, hunger,
 * thirst, energy and comfort, plus a string-to-count map from "leave_after_use". When the section
 * is absent, Initialized is false, the effects stay zero and LeaveAfterUse is null rather than an
 * empty dictionary.
 */
using Assets.Scripts.Tools.WorkWithFiles;
using System.Collections.Generic;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesConsumable
    {
        public ItemPropertiesConsumable(JSONObject itemJson)
        {
            Initialized = false;
            if (itemJson.HasField("consume_effects_properties"))
            {
                var properties = itemJson["consume_effects_properties"];
                HealthEffect = MyJsonHelper.GetIntField(properties, "health");
                HungerEffect = MyJsonHelper.GetIntField(properties, "hunger");
                ThirstEffect = MyJsonHelper.GetIntField(properties, "thirst");
                EnergyEffect = MyJsonHelper.GetIntField(properties, "energy");
                ComfortEffect = MyJsonHelper.GetIntField(properties, "comfort");
                // The key is read from the effects section, not from the top level of the item.
                LeaveAfterUse = MyJsonHelper.GetDictStringInt(properties, "leave_after_use");
                Initialized = true;
            }
        }

        public int HungerEffect { get; private set; }
        public int ThirstEffect { get; private set; }
        public int HealthEffect { get; private set; }
        public int EnergyEffect { get; private set; }
        public int ComfortEffect { get; private set; }
        public Dictionary<string, int> LeaveAfterUse { get; private set; }
        public bool Initialized { get; private set; }
    }
}
