/*
 * Reads the optional "explosive_properties" section: radius, force and the explosion sound name.
 * When the section is absent, Initialized is false.
 */
using Assets.Scripts.Tools.WorkWithFiles;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesExplosive
    {
        public ItemPropertiesExplosive(JSONObject itemJson)
        {
            Initialized = false;
            if (itemJson.HasField("explosive_properties"))
            {
                var properties = itemJson["explosive_properties"];
                MaxRadius = MyJsonHelper.GetFloatField(properties, "max_radius");
                // The JSON key is "max_force", not "max_explosive_force"; the property name and
                // the key differ.
                MaxExplosiveForce = MyJsonHelper.GetFloatField(properties, "max_force");
                ExplosionSound = MyJsonHelper.GetStringField(properties, "explosion_sound");
                Initialized = true;
            }
        }

        public float MaxRadius { get; private set; }
        public float MaxExplosiveForce { get; private set; }
        public string ExplosionSound { get; private set; }
        public bool Initialized { get; private set; }
    }

}
