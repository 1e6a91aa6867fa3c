/*
 * Reads the optional "clothing_properties" section and maps its wear point string to the WearPoint
 * enum. Initialized becomes true whenever the section exists, even if "wear_point" is missing
 * inside it; in that case WearPointType stays None and WearPoint stays null.
 */
using Assets.Scripts.Tools.WorkWithFiles;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesClothing
    {
        public ItemPropertiesClothing(JSONObject itemJson)
        {
            Initialized = false;
            // Set before the section check so WearPointType is None whenever the section, the key
            // or a recognised value is missing.
            WearPointType = Items.WearPoint.None;
            if (itemJson.HasField("clothing_properties"))
            {
                var itemProperties = itemJson["clothing_properties"];
                if (itemProperties.HasField("wear_point"))
                {
                    WearPoint = MyJsonHelper.GetStringField(itemProperties, "wear_point");
                    // The checks are exact and case-sensitive; any other value, such as "Head" or
                    // "hands", keeps None while WearPoint still holds the raw string.
                    if (WearPoint == "head")
                    {
                        WearPointType = Items.WearPoint.Head;
                    }
                    if (WearPoint == "body")
                    {
                        WearPointType = Items.WearPoint.Body;
                    }
                    if (WearPoint == "legs")
                    {
                        WearPointType = Items.WearPoint.Legs;
                    }
                    if (WearPoint == "feet")
                    {
                        WearPointType = Items.WearPoint.Feet;
                    }
                }
                Initialized = true;
            }
        }

        public string WearPoint { get; private set; }
        public WearPoint WearPointType { get; private set; }
        public bool Initialized { get; private set; }
    }
}
