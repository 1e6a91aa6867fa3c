// Stand-in for the standard-asset image effect SunShafts: a component whose enabled flag is all the
// scripts use.
namespace UnityStandardAssets.ImageEffects
{
    using UnityEngine;

    public class SunShafts : MonoBehaviour
    {
    }
}
