namespace Assets.Scripts.Controllers.World.Base
{
    using Models;
    using Models.SaveModels.NewSaveSystem;
    using UnityEngine;

    /// <summary>
    /// A world component that is created from a template or restored from its save model.
    /// </summary>
    public abstract class GameObjectIndependentComponent : MonoBehaviour
    {
        public abstract ComponentOfSaveModel GetModel();

        public abstract void SetModel(BaseComponentsSaveModel saveModel);

        public abstract void Initialize(TemplateBase template);
    }
}
