namespace Assets.Scripts.UI.GameUi
{
    using GameInventory;
    using UnityEngine;

    /// <summary>
    /// The game screen: its log line and the panel for interacting with inventories.
    /// </summary>
    public class GameScreenView
    {
        public GameScreenView()
        {
            var panelObject = new GameObject("PlayerInventoryInteractionPanel");
            this.PlayerInventoryInteractionPanel = panelObject.AddComponent<PlayerInventoryInteractionPanel>();
            panelObject.SetActive(false);
        }

        /// <summary>
        /// The text the log line shows.
        /// </summary>
        public string LogText { get; set; }

        public PlayerInventoryInteractionPanel PlayerInventoryInteractionPanel { get; private set; }
    }
}
