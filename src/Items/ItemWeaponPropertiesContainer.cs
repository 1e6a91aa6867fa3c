namespace Assets.Scripts.Models.Items
{
    /// <summary>
    /// Groups the weapon property sets; each one is built even when its JSON section is absent.
    /// </summary>
    public class ItemWeaponPropertiesContainer
    {
        public ItemWeaponPropertiesContainer(JSONObject itemJson)
        {
            FireWeaponsProperties = new ItemPropertiesFireWeapon(itemJson);
        }

        public ItemPropertiesFireWeapon FireWeaponsProperties { get; private set; }
    }
}
