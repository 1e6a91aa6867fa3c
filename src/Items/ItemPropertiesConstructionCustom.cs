/*
 * Reads the optional "construction_custom_properties" section. Its "construction_type_custom" key
 * goes into the public field ConstructionTypeName, which stays null when the section is absent;
 * Initialized records presence.
 */
using Assets.Scripts.Tools.WorkWithFiles;
using UnityEngine;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesConstructionCustom
    {
        public string ConstructionTypeName;
        public ItemPropertiesConstructionCustom(JSONObject itemJson)
        {
            Initialized = false;
            if (itemJson.HasField("construction_custom_properties"))
            {
                var properties = itemJson["construction_custom_properties"];
                ConstructionTypeName = MyJsonHelper.GetStringField(properties, "construction_type_custom");
                Initialized = true;
            }
        }

        public bool Initialized { get; private set; }
    }

}
