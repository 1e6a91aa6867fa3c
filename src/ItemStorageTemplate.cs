/*
 * A storage template parsed from a single JSON object. It holds the template's name from "name",
 * its localized name, and the number of slots from "slots_amount", all read once in the
 * constructor.
 */
using Assets.Scripts.Tools.WorkWithFiles;

namespace Assets.Scripts.Models
{
    public class ItemStorageTemplate : TemplateBase
    {
        public ItemStorageTemplate(JSONObject json)
        {
            TemplateName = MyJsonHelper.GetStringField(json, "name");
            TemplateNameLocalized = MyJsonHelper.GetStringField(json, "localized_name");
            SlotsAmount = MyJsonHelper.GetIntField(json, "slots_amount");
        }

        public string TemplateName { get; set; }
        public string TemplateNameLocalized { get; set; }
        public int SlotsAmount { get; set; }
    }
}
