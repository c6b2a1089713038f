/*
 * Placed beside a collider, names the GameObject that the collider belongs to.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class ColliderRootReference : MonoBehaviour
{
    public GameObject RootObject;
}
