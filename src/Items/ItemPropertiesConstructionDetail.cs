/*
 * Reads the optional "construction_detail_properties" section into a construction type, both as
 * its raw name and as the ConstructionObjectType enum, plus an optional list of positions.
 * Initialized records whether the section exists. The positions array is optional inside the
 * section, so a detail can be initialized while Positions is still null.
 * NameToConstructionObjectType is public and static, so other code can convert names without
 * building an instance.
 */
using Assets.Scripts.Tools.WorkWithFiles;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Models.Items
{
    public class ItemPropertiesConstructionDetail
    {
        /// <summary>
        /// When the section is absent this stays at the enum's default value, not necessarily None.
        /// </summary>
        public ConstructionObjectType ConstructionType { get; private set; }
        public string ConstructionTypeName { get; private set; }
        public List<Vector3> Positions { get; private set; }
        public bool Initialized { get; private set; }

        public ItemPropertiesConstructionDetail(JSONObject itemJson)
        {
            Initialized = false;
            if (itemJson.HasField("construction_detail_properties"))
            {
                var properties = itemJson["construction_detail_properties"];
                ConstructionTypeName = MyJsonHelper.GetStringField(properties, "construction_type");
                // The raw name is kept alongside the enum, so a name that is not recognised is
                // still visible even though its type becomes None.
                ConstructionType = NameToConstructionObjectType(ConstructionTypeName);
                // Without this key Positions stays null rather than empty, so callers must check
                // for null even when Initialized is true.
                if (properties.HasField("positions"))
                {
                    Positions = new List<Vector3>();
                    var arr = properties["positions"].list;
                    foreach (JSONObject vect in arr)
                    {
                        // Each entry is an array whose first three numbers become x, y and z. For
                        // example, [1, 0, 2.5] becomes Vector3(1, 0, 2.5), and any further numbers
                        // are not read.
                        var v3 = new Vector3(vect[0].f, vect[1].f, vect[2].f);
                        Positions.Add(v3);
                    }
                }
                Initialized = true;
            }
        }

        /// <summary>
        /// Matches exact, case-sensitive names; null and any unlisted name return None. A few names
        /// list their words in a different order from the enum: "foundation_stairs" maps to
        /// StairsFoundation and "foundation_stairs_triangle" maps to StairsFoundationTriangle.
        /// </summary>
        public static ConstructionObjectType NameToConstructionObjectType(string constructionName)
        {
            if (constructionName == "foundation")
            {
                return ConstructionObjectType.Foundation;
            }
            if (constructionName == "wall")
            {
                return ConstructionObjectType.Wall;
            }
            if (constructionName == "wall_window")
            {
                return ConstructionObjectType.WallWindow;
            }
            if (constructionName == "wall_door")
            {
                return ConstructionObjectType.WallDoor;
            }
            if (constructionName == "stairs")
            {
                return ConstructionObjectType.Stairs;
            }
            if (constructionName == "ceiling")
            {
                return ConstructionObjectType.Ceiling;
            }
            if (constructionName == "foundation_rounded")
            {
                return ConstructionObjectType.FoundationRounded;
            }
            if (constructionName == "roof_edge")
            {
                return ConstructionObjectType.RoofEdge;
            }
            if (constructionName == "roof_corner")
            {
                return ConstructionObjectType.RoofCorner;
            }
            if (constructionName == "roof_corner_inner")
            {
                return ConstructionObjectType.RoofCornerInner;
            }
            if (constructionName == "roof_flat")
            {
                return ConstructionObjectType.RoofFlat;
            }
            if (constructionName == "foundation_stairs")
            {
                return ConstructionObjectType.StairsFoundation;
            }
            if (constructionName == "foundation_stairs_triangle")
            {
                return ConstructionObjectType.StairsFoundationTriangle;
            }
            if (constructionName == "wall_half")
            {
                return ConstructionObjectType.WallHalf;
            }
            if (constructionName == "foundation_fence_rounded")
            {
                return ConstructionObjectType.FoundationFenceRounded;
            }
            if (constructionName == "elevator_shaft")
            {
                return ConstructionObjectType.ElevatorShaft;
            }
            if (constructionName == "garage_ramp")
            {
                return ConstructionObjectType.GarageRamp;
            }
            if (constructionName == "wall_rounded")
            {
                return ConstructionObjectType.WallRounded;
            }
            if (constructionName == "ceiling_rounded")
            {
                return ConstructionObjectType.CeilingRounded;
            }
            if (constructionName == "roof_rounded")
            {
                return ConstructionObjectType.RoofRounded;
            }
            if (constructionName == "roof_triangle")
            {
                return ConstructionObjectType.RoofTriangle;
            }
            return ConstructionObjectType.None;
        }
    }

}
