namespace Assets.Scripts.Models.SaveModels.NewSaveSystem.ComponentsSaveModelsTypes
{
    /// <summary>
    /// Saved state of a converter such as the campfire; items are saved by their first name.
    /// </summary>
    public class ConversionSaveModelComponent : ComponentOfSaveModel
    {
        public const string StringName = "ConversionSaveModelComponent";

        public ConversionSaveModelComponent()
        {
            ComponentType = StringName;
        }

        public string ItemFuel;
        public string ItemProcessing;
        public bool OnProgress;
        public float FullFuelBurnTime;
        public float CurrentFuelBurnTime;
        public float FullResourceConversionTime;
        public float CurrentResourceConversionTime;
        public int SkipPrice;
        public int FullSkipPrice;
        /// <summary>
        /// The time of the save, in a form DateTime.Parse reads.
        /// </summary>
        public string SaveTime;
    }
}
