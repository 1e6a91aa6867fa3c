/*
 * Carries the graphics choices and turns them into, and back from, one flat JSON object. Most
 * property names follow Unity's QualitySettings, and grass amount, draw distance and sun shafts
 * are added to them. Enum properties are written as their integer values and cast back on reading.
 * A saved number therefore means whichever member has that value when the save is loaded.
 */
namespace Assets.Scripts.Models.GameSettings
{
    using Tools.WorkWithFiles;
    using UnityEngine;

    /// <summary>
    /// Quality, terrain and camera settings; the enums are kept as their numbers.
    /// </summary>
    public class GraphicSettingsPreset
    {
        /// <summary>
        /// Reads each property under its own key. These keys must stay identical to the ones
        /// GetSerializedJson writes, or that setting is not carried across a save and load.
        /// </summary>
        public GraphicSettingsPreset(JSONObject json)
        {
            // Casting an int to an enum does no range check. A stored number with no matching
            // member, such as 5 for ShadowQuality, yields an unnamed value instead of an error.
            this.Shadows = (ShadowQuality)MyJsonHelper.GetIntField(json, "shadows");
            this.ShadowProjection = (ShadowProjection)MyJsonHelper.GetIntField(json, "shadow_projection");
            this.ShadowDistance = MyJsonHelper.GetFloatField(json, "shadow_distance");
            this.ShadowResolution = (ShadowResolution)MyJsonHelper.GetIntField(json, "shadow_resolution");
            this.ShadowNearPlaneOffset = MyJsonHelper.GetFloatField(json, "shadow_near_plane_offset");
            this.ShadowCascades = MyJsonHelper.GetIntField(json, "shadow_cascades");
            this.SoftParticles = MyJsonHelper.GetBoolField(json, "soft_particles");
            this.SoftVegetation = MyJsonHelper.GetBoolField(json, "soft_vegetation");
            this.AntiAliasing = MyJsonHelper.GetIntField(json, "anti_aliasing");
            this.AnisotropicFiltering = (AnisotropicFiltering)MyJsonHelper.GetIntField(json, "anisotropic_filtering");
            this.MasterTextureLimit = MyJsonHelper.GetIntField(json, "master_texture_limit");
            this.PixelLightCount = MyJsonHelper.GetIntField(json, "pixel_light_count");
            this.GrassAmount = MyJsonHelper.GetFloatField(json, "grass_amount");
            this.DrawDistance = MyJsonHelper.GetFloatField(json, "draw_distance");
            this.SunShafts = MyJsonHelper.GetIntField(json, "sun_shafts");
        }

        public ShadowQuality Shadows { get; set; }
        public ShadowProjection ShadowProjection { get; set; }
        public float ShadowDistance { get; set; }
        public ShadowResolution ShadowResolution { get; set; }
        public float ShadowNearPlaneOffset { get; set; }
        public int ShadowCascades { get; set; }
        public bool SoftParticles { get; set; }
        public bool SoftVegetation { get; set; }
        public int AntiAliasing { get; set; }
        public AnisotropicFiltering AnisotropicFiltering { get; set; }
        public int MasterTextureLimit { get; set; }
        public int PixelLightCount { get; set; }
        public float GrassAmount { get; set; }
        public float DrawDistance { get; set; }
        public int SunShafts { get; set; }

        /// <summary>
        /// Writes all fifteen properties under the same keys the constructor reads, so the two
        /// methods must be changed together.
        /// </summary>
        public JSONObject GetSerializedJson()
        {
            var json = new JSONObject();
            // Enums go out as numbers; for example, ShadowQuality.HardOnly is written as 1, given
            // the member order Disable, HardOnly, All.
            json.AddField("shadows", (int)this.Shadows);
            json.AddField("shadow_projection", (int)this.ShadowProjection);
            json.AddField("shadow_distance", this.ShadowDistance);
            json.AddField("shadow_resolution", (int)this.ShadowResolution);
            json.AddField("shadow_near_plane_offset", this.ShadowNearPlaneOffset);
            json.AddField("shadow_cascades", this.ShadowCascades);
            json.AddField("soft_particles", this.SoftParticles);
            json.AddField("soft_vegetation", this.SoftVegetation);
            json.AddField("anti_aliasing", this.AntiAliasing);
            json.AddField("anisotropic_filtering", (int)this.AnisotropicFiltering);
            json.AddField("master_texture_limit", this.MasterTextureLimit);
            json.AddField("pixel_light_count", this.PixelLightCount);
            json.AddField("grass_amount", this.GrassAmount);
            json.AddField("draw_distance", this.DrawDistance);
            json.AddField("sun_shafts", this.SunShafts);
            return json;
        }
    }
}
