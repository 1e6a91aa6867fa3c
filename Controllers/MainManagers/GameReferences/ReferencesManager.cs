namespace Assets.Scripts.Controllers.MainManagers.GameReferences
{
    using UnityEngine;

    public enum ReferencesNames
    {
        GameSettingsPresets,
        Items,
        CustomPanelViews
    }

    /// <summary>
    /// Gives the text of the shipped references, Resources/References/&lt;name&gt;.json.
    /// </summary>
    public class ReferencesManager
    {
        public string GetReference(ReferencesNames referenceName)
        {
            return Resources.Load<TextAsset>("References/" + referenceName).text;
        }
    }
}
