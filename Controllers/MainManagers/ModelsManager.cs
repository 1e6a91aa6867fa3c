/*
 * Parses the Items reference, a JSON array, into ItemBase objects keyed by each item's first name.
 * It also parses the CustomPanelViews reference into a dictionary from name to object, then
 * publishes both together through ModelsData.
 */
namespace Assets.Scripts.Controllers.MainManagers
{
    using System.Collections.Generic;
    using GameReferences;
    using Models.Items;
    using Tools.WorkWithFiles;

    /// <summary>
    /// Holds the game's data read from the references.
    /// </summary>
    public static class ModelsManager
    {
        public static ModelsData ModelsData { get; private set; }

        public static void LoadModelsData(ReferencesManager referencesManager)
        {
            var modelsData = new ModelsData();
            foreach (var itemJson in new JSONObject(referencesManager.GetReference(ReferencesNames.Items)).list)
            {
                var item = new ItemBase(itemJson);
                // Items that share a first name overwrite one another, so the last one in the
                // array wins.
                modelsData.AllItems[item.Names[0]] = item;
            }

            modelsData.CustomPanelViews = MyJsonHelper.GetDictStringObject(new JSONObject(referencesManager.GetReference(ReferencesNames.CustomPanelViews)));
            // ModelsData is replaced only after all parsing has finished, so a load that throws
            // leaves the previous data in place.
            ModelsData = modelsData;
        }
    }

    public class ModelsData
    {
        /// <summary>
        /// Items by their first name.
        /// </summary>
        public Dictionary<string, ItemBase> AllItems { get; private set; } = new Dictionary<string, ItemBase>();

        public Dictionary<string, JSONObject> CustomPanelViews { get; set; }
    }
}
