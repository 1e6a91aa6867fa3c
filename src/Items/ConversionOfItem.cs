/*
 * Reads an optional "conversion" section: a converter type name and a map from string keys to
 * integer counts. Initialized tells whether the section was present. ItemPropertiesCraft builds it
 * from the craft section, so the key is looked up there and not at the item's top level.
 */
using Assets.Scripts.Tools.WorkWithFiles;
using System.Collections.Generic;

namespace Assets.Scripts.Models.Items
{
    public class ConversionOfItem
    {
        public bool Initialized;
        public string ConverterType;
        /// <summary>
        /// This starts as an empty dictionary, so callers can still iterate it when the section is
        /// absent; a present section replaces it with the parsed map.
        /// </summary>
        public Dictionary<string, int> ConvertResult = new Dictionary<string, int>();
        public ConversionOfItem(JSONObject json)
        {
            Initialized = false;
            if (json.HasField("conversion"))
            {
                var itemJson = json["conversion"];
                ConverterType = MyJsonHelper.GetStringField(itemJson, "converter_type");
                ConvertResult = MyJsonHelper.GetDictStringInt(itemJson, "convert_result");
                Initialized = true;
            }
        }
    }

}
