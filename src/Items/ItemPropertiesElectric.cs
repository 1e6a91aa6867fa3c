/*
 * Reads the optional "electric_item_properties" section: a part type name, power, fuel
 * consumption, power consumption and an integer volume. When the section is absent, Initialized is
 * false, the type name stays null and the numbers stay zero.
 */
using Assets.Scripts.Tools.WorkWithFiles;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesElectric
    {
        public ItemPropertiesElectric(JSONObject itemJson)
        {
            Initialized = false;
            if (itemJson.HasField("electric_item_properties"))
            {
                var properties = itemJson["electric_item_properties"];
                ElectricPartType = MyJsonHelper.GetStringField(properties, "electric_part_type");
                Power = MyJsonHelper.GetFloatField(properties, "power");
                FuelConsumption = MyJsonHelper.GetFloatField(properties, "fuel_consumption");
                PowerConsumption = MyJsonHelper.GetFloatField(properties, "power_consumption");
                Volume = MyJsonHelper.GetIntField(properties, "volume");
                Initialized = true;
            }
        }

        public string ElectricPartType { get; private set; }
        public float Power { get; private set; }
        public float FuelConsumption { get; private set; }
        public float PowerConsumption { get; private set; }
        public int Volume { get; private set; }
        public bool Initialized { get; private set; }
    }
}
