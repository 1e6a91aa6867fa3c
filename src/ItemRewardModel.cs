/*
 * One reward entry read from JSON: an item name, an amount range read from the "amount" node with
 * 1 and 1 as the extra GetRange arguments, and a chance whose default argument is 100.
 */
using Assets.Scripts.Models.Base;
using Assets.Scripts.Tools.WorkWithFiles;

namespace Assets.Scripts.Models
{
    public class ItemRewardModel
    {
        public ItemRewardModel(JSONObject json)
        {
            ItemName = MyJsonHelper.GetStringField(json, "item_name");
            Amount = MyJsonHelper.GetRange(json["amount"], 1, 1);
            Chance = MyJsonHelper.GetFloatField(json, "chance", 100);
        }

        public string ItemName { get; set; }
        public Range Amount { get; set; }
        public float Chance { get; set; }
    }
}
