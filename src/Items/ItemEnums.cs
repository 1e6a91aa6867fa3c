/*
 * Lists item categories, the body slots an item can be worn on and the kinds of building pieces.
 * None comes first in each enum, so it is the default value (0) of any field of these types.
 */
namespace Assets.Scripts.Models.Items
{
    public enum ItemCategory
    {
        None,
        Equipable,
        Usable,
        Construction,
        GroundPlaced
    }

    public enum WearPoint
    {
        None,
        Head,
        Body,
        Legs,
        Feet
    }

    public enum ConstructionObjectType
    {
        None,
        Foundation,
        Wall,
        WallWindow,
        WallDoor,
        Stairs,
        Ceiling,
        FoundationRounded,
        RoofEdge,
        RoofCorner,
        RoofCornerInner,
        RoofFlat,
        StairsFoundation,
        StairsFoundationTriangle,
        WallHalf,
        FoundationFenceRounded,
        ElevatorShaft,
        GarageRamp,
        WallRounded,
        CeilingRounded,
        RoofRounded,
        RoofTriangle
    }
}
