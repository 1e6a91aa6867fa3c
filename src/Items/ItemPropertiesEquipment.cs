/*
 * Reads the optional "equipment_properties" section and its "damage_resistance" value. Initialized
 * records whether the section exists; when it is absent, DamageResistance stays zero.
 */
using Assets.Scripts.Tools.WorkWithFiles;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesEquipment
    {
        public ItemPropertiesEquipment(JSONObject itemJson)
        {
            Initialized = false;
            if (itemJson.HasField("equipment_properties"))
            {
                var properties = itemJson["equipment_properties"];
                DamageResistance = MyJsonHelper.GetFloatField(properties, "damage_resistance");
                Initialized = true;
            }
        }

        public float DamageResistance { get; private set; }
        public bool Initialized { get; private set; }

    }
}
