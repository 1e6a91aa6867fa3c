/*
 * Groups the three construction property readers. Each reads its own section of the same item JSON
 * and keeps its own Initialized flag, so a caller checks the specific reader's flag rather than
 * this container.
 */
namespace Assets.Scripts.Models.Items
{
    public class ItemConstructionPropertiesContainer
    {
        public ItemConstructionPropertiesContainer(JSONObject itemJson)
        {
            // All three readers are always constructed, even when their sections are absent, so
            // these properties are never null after construction.
            ConstructionPlanProperties = new ItemPropertiesConstructionPlan(itemJson);
            ConstructionDetailProperties = new ItemPropertiesConstructionDetail(itemJson);
            ConstructionCustomProperties = new ItemPropertiesConstructionCustom(itemJson);
        }

        public ItemPropertiesConstructionPlan ConstructionPlanProperties { get; private set; }
        public ItemPropertiesConstructionDetail ConstructionDetailProperties { get; private set; }
        public ItemPropertiesConstructionCustom ConstructionCustomProperties { get; private set; }
    }

}
