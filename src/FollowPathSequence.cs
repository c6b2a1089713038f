/*
 * Collects the direct children that carry a FollowPathPoint, in hierarchy order, and draws the
 * path between them as scene gizmos. Because it runs in edit mode, the list is rebuilt every
 * frame, so adding or reordering children in the editor updates the drawn path at once.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class FollowPathSequence : MonoBehaviour
{
    /// <summary>
    /// Rebuilt from the children on Awake and every Update, so entries set by hand in the inspector
    /// are discarded.
    /// </summary>
    public List<FollowPathPoint> PathPoints = new List<FollowPathPoint>();

    /// <summary>
    /// When set, a green segment closes the path from the last point back to the first.
    /// </summary>
    public bool Loop;

    private void Awake()
    {
        PathPoints.Clear();
        foreach (Transform t in transform)
        {
            if (t.gameObject.GetComponent<FollowPathPoint>() != null)
            {
                PathPoints.Add(t.gameObject.GetComponent<FollowPathPoint>());
            }
        }
    }

    private void Update()
    {
        PathPoints.Clear();
        foreach (Transform t in transform)
        {
            if (t.gameObject.GetComponent<FollowPathPoint>() != null)
            {
                PathPoints.Add(t.gameObject.GetComponent<FollowPathPoint>());
            }
        }
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        // Starts at 1 so each segment joins a point to the one before it; fewer than two points
        // draws no yellow segment.
        for (var i = 1; i < PathPoints.Count; i++)
        {
            Gizmos.DrawLine(PathPoints[i - 1].transform.position, PathPoints[i].transform.position);
        }

        if (Loop)
        {
            Gizmos.color = Color.green;
            Gizmos.DrawLine(PathPoints[PathPoints.Count - 1].transform.position, PathPoints[0].transform.position);
        }
    }
}
