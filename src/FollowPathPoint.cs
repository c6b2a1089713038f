/*
 * Path marker that holds a speed, a stop flag and a wait. In the editor it is drawn as a sphere,
 * yellow when Stop is set and green otherwise.
 */
using UnityEngine;

public class FollowPathPoint : MonoBehaviour
{
    public float Speed = 1.0f;
    public bool Stop;
    public float StopWait;

    private void OnDrawGizmos()
    {
        if (Stop)
            Gizmos.color = Color.yellow;
        else
            Gizmos.color = Color.green;

        Gizmos.DrawSphere(transform.position, 0.1f);
    }
}
