using Assets.Scripts.Models.SaveModels.NewSaveSystem;
using UnityEngine;

namespace Assets.Scripts.Models.Interactive
{
    /// <summary>
    /// A placed world object; it is either created fresh from a template or loaded from a save.
    /// </summary>
    public class SimpleMoveableHitable : MonoBehaviour
    {
        public void Initialize(TemplateBase template)
        {
            OnInitialize(template);
        }

        public void SetModel(BaseComponentsSaveModel saveModel)
        {
            SetBaseSaveModel(saveModel);
        }

        protected virtual void OnInitialize(TemplateBase template)
        {
        }

        protected virtual void SetBaseSaveModel(BaseComponentsSaveModel saveModel)
        {
        }
    }
}
