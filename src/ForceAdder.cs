/*
 * While the left mouse button is held, pushes the Rigidbody along world forward with an impulse of
 * Force once per rendered frame.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class ForceAdder : MonoBehaviour
{
    public float Force = 1;

    private Rigidbody _rb;


    // Use this for initialization
    private void Start()
    {
        _rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    private void Update()
    {
        if (Input.GetMouseButton(0))
        {
            _rb.AddForce(Vector3.forward * Force, ForceMode.Impulse);
        }
    }
}
