/*
 * Asset holding one editable radius value, two by default.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu()]
public class FloatRadius : ScriptableObject
{
    public float Radius = 2;
}
