/// <summary>
/// Empty base type that lets ItemBase key property instances by type and constrain GetItemProperty.
/// </summary>
public class ItemProperties
{
}
