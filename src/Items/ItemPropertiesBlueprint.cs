/*
 * Reads the optional "blueprint_properties" section and its item name string. Initialized marks
 * whether the section was present; when it is absent, Item stays null.
 */
using Assets.Scripts.Tools.WorkWithFiles;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesBlueprint
    {
        public ItemPropertiesBlueprint(JSONObject itemJson)
        {
            Initialized = false;
            if (itemJson.HasField("blueprint_properties"))
            {
                var properties = itemJson["blueprint_properties"];
                Item = MyJsonHelper.GetStringField(properties, "item");
                Initialized = true;
            }
        }

        public string Item { get; private set; }
        public bool Initialized { get; private set; }
    }

}
