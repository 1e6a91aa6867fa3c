/*
 * Reads the optional "bow_properties" section: the ammo item name, shoot range, maximum ammo,
 * attack time, and the prepare and shot sound names. When the section is absent, Initialized is
 * false and the strings stay null while the numbers stay zero. Note that "shoot_range" is read as
 * an integer, not a float.
 */
using Assets.Scripts.Tools.WorkWithFiles;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesBow
    {
        public ItemPropertiesBow(JSONObject itemJson)
        {
            Initialized = false;
            if (itemJson.HasField("bow_properties"))
            {
                var properties = itemJson["bow_properties"];
                Ammo = MyJsonHelper.GetStringField(properties, "ammo");
                ShootRange = MyJsonHelper.GetIntField(properties, "shoot_range");
                MaxAmmo = MyJsonHelper.GetIntField(properties, "max_ammo");
                AttackTime = MyJsonHelper.GetFloatField(properties, "attack_time");
                PrepareSound = MyJsonHelper.GetStringField(properties, "prepare_sound");
                ShotSound = MyJsonHelper.GetStringField(properties, "shot_sound");
                Initialized = true;
            }
        }

        public string Ammo { get; private set; }
        public int ShootRange { get; private set; }
        public int MaxAmmo { get; private set; }
        public float AttackTime { get; private set; }
        public string PrepareSound { get; private set; }
        public string ShotSound { get; private set; }
        public bool Initialized { get; private set; }

    }

}
