using System.Collections.Generic;

namespace Assets.Scripts.Models.SaveModels.NewSaveSystem
{
    /// <summary>
    /// The saved state of one component, marked with its type name.
    /// </summary>
    public class ComponentOfSaveModel
    {
        public string ComponentType;
    }

    /// <summary>
    /// The saved components of one object.
    /// </summary>
    public class BaseComponentsSaveModel
    {
        public List<ComponentOfSaveModel> Components = new List<ComponentOfSaveModel>();

        /// <summary>
        /// The first component of that type, or null when there is none.
        /// </summary>
        public ComponentOfSaveModel GetComponentByType(string componentType)
        {
            return Components.Find(component => component.ComponentType == componentType);
        }
    }
}
