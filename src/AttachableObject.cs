/*
 * Holds Height and Length values set in the inspector; its update methods are empty.
 */
using UnityEngine;

public class AttachableObject : MonoBehaviour
{
    public float Height;
    public float Length;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
