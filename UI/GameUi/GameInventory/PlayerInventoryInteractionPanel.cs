namespace Assets.Scripts.UI.GameUi.GameInventory
{
    using System.Collections.Generic;
    using Models.Interactive.Interfaces;
    using UnityEngine;

    /// <summary>
    /// Shows the custom panel of the object the player uses.
    /// </summary>
    public class PlayerInventoryInteractionPanel : MonoBehaviour
    {
        /// <summary>
        /// Shows the panel that "custom_panel" names, hands it "startable_object" and
        /// "custom_view_data", and returns it.
        /// </summary>
        public MonoBehaviour ShowWithParams(Dictionary<string, object> parameters)
        {
            var panelName = (string)parameters["custom_panel"];
            if (panelName != "CampfirePanel")
            {
                Debug.LogWarning("Panel not found : " + panelName);
                return null;
            }

            var panel = this.GetComponent<CampfirePanel>();
            if (panel == null)
            {
                panel = this.gameObject.AddComponent<CampfirePanel>();
            }

            panel.SetParams((IStartable)parameters["startable_object"], (JSONObject)parameters["custom_view_data"]);
            this.gameObject.SetActive(true);
            return panel;
        }
    }
}
