/*
 * Unity component whose only state is a public reference to a GameObject.
 */
using UnityEngine;

namespace Assets.Scripts.Models
{
    public class HitableReference : MonoBehaviour
    {
        public GameObject HitableObject;
    }
}
