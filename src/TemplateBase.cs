namespace Assets.Scripts.Models
{
    /// <summary>
    /// Common base of the templates that objects are created from: items and storage layouts.
    /// </summary>
    public abstract class TemplateBase
    {
    }
}
