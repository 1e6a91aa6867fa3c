/*
 * Reads the optional "construction_plan_properties" section and its "base_building" string into
 * BaseBuilding. Initialized records whether the section was present; when it is absent,
 * BaseBuilding stays null.
 */
using Assets.Scripts.Tools.WorkWithFiles;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesConstructionPlan
    {
        public ItemPropertiesConstructionPlan(JSONObject itemJson)
        {
            Initialized = false;
            if (itemJson.HasField("construction_plan_properties"))
            {
                var properties = itemJson["construction_plan_properties"];
                BaseBuilding = MyJsonHelper.GetStringField(properties, "base_building");
                Initialized = true;
            }
        }

        public string BaseBuilding { get; private set; }
        public bool Initialized { get; private set; }
    }
}
