/*
 * Gives the ball a random starting velocity of at most forceToAdd in any direction. On each hit
 * against an object tagged WallsAndFloors, it adds an impulse that pushes the ball away from the
 * contact.
 */
using UnityEngine;

public class BallForce : MonoBehaviour
{
    public float forceToAdd = 5f;
    private Rigidbody rg;
    private Transform ballTransfrom;

    private void Start()
    {
        rg = GetComponent<Rigidbody>();
        ballTransfrom = GetComponent<Transform>();
        rg.linearVelocity = Random.insideUnitSphere * forceToAdd;
    }

    private void OnCollisionEnter(Collision other)
    {
        if (other.collider.tag == "WallsAndFloors")
        {
            Vector3 location = other.contacts[0].point;
            // Points from the first contact point back to the ball's centre and is normalised, so
            // the impulse size is always forceToAdd.
            Vector3 forceToAdd = (ballTransfrom.position - other.contacts[0].point).normalized * this.forceToAdd;
            rg.AddForceAtPosition(forceToAdd, location, ForceMode.Impulse);
        }
    }
}
