/*
 * Moves the object along a FollowPathSequence by setting its transform in a per-physics-step state
 * machine: pointA's speed sets the pace and pointB is the target. TRAVERSING moves toward pointB,
 * and REACHED either waits there (when the point's Stop flag is set) or advances to the next
 * segment. A non-looping path ends in FINISHED, and ROBOT_NEAR pauses while the detector sees
 * another robot. The waypoint Stop and StopWait values, which the mode controller rewrites, decide
 * when pauses happen. The body stays kinematic, with all axes frozen while waiting or finished. A
 * UI reset snaps the robot back to the first point.
 */
using Braverex;
using Braverex.Simulator;
using Braverex.Simulator.UI;
using UnityEngine;

[DefaultExecutionOrder(-100)]
public class PathFollower : MonoBehaviour, IUIListener
{
    public enum FollowingState
    {
        INITIAL = 0,
        TRAVERSING = 1,
        REACHED = 2,
        WAITING = 3,
        ROBOT_NEAR = 4,
        FINISHED = 5
    }

    public FollowPathSequence RobotPath;

    private SlowBraverexObjectDetector _objectDetector;
    private Rigidbody _rb;

    public GameObject LeftWheelVisual;
    public GameObject RightWheelVisual;

    /// <summary>
    /// Public so the mode controller can read the current target when arming a stop.
    /// </summary>
    public FollowPathPoint pointA;
    public FollowPathPoint pointB;
    public int pointAIdx;
    public int pointBIdx;
    /// <summary>
    /// Counts up during WAITING and returns to zero when the wait ends.
    /// </summary>
    public float waitedTime;
    public FollowingState TraverseState;

    [Tooltip("Whether to stop moving when another robot is detected in range by SlowBraverexObjectDetector")]
    public bool stopOnRobotNear = true;

    private void Awake()
    {
        _rb = GetComponent<Rigidbody>();
        // Start runs this again, so the body ends up kinematic even if it was changed in between.
        ConfigureRigidbody();
    }

    private void Start()
    {
        _objectDetector = GetComponent<SlowBraverexObjectDetector>();

        // Retain Rigidbody reference in case Awake ran before component cached
        if (_rb == null)
        {
            _rb = GetComponent<Rigidbody>();
        }
        ConfigureRigidbody();
        // Subscribes so the UI's reset reaches OnReset. Start runs once the follower is first
        // enabled, after the UI controller's own Start has set up its listener list.
        GameObject.Find("BraverexInterface").GetComponent<UIController>().Suscribe(this);
    }

    private void ZeroRigidbodyVelocity()
    {
        if (_rb != null && !_rb.isKinematic)
        {
            _rb.linearVelocity = Vector3.zero;
            _rb.angularVelocity = Vector3.zero;
        }
    }

    public void ConfigureRigidbody()
    {
        if (_rb != null)
        {
            if (!_rb.isKinematic)
            {
                _rb.linearVelocity = Vector3.zero;
                _rb.angularVelocity = Vector3.zero;
            }
            _rb.isKinematic = true;
            _rb.useGravity = false;
            _rb.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
        }
    }

    /// <summary>
    /// pointA trails pointB. At the start both are 0, so the first call only moves B, giving (0,
    /// 1). After that both advance: (0, 1) becomes (1, 2). A looping path wraps, so with 4 points
    /// (2, 3) becomes (3, 0). A non-looping path reaching index 3 of 4 finishes instead.
    /// </summary>
    private void GetNextPoint()
    {
        if (RobotPath == null || RobotPath.PathPoints == null || RobotPath.PathPoints.Count == 0)
        {
            return;
        }

        // Check if reached end of non-looping path
        if (pointBIdx == RobotPath.PathPoints.Count - 1 && !RobotPath.Loop)
        {
            TraverseState = FollowingState.FINISHED;
            return;
        }

        if(pointAIdx != pointBIdx) 
        {
            pointAIdx = (pointAIdx + 1) % RobotPath.PathPoints.Count;
        }
        
        pointBIdx = (pointBIdx + 1) % RobotPath.PathPoints.Count;
        TraverseState = FollowingState.TRAVERSING;
    }

    /// <summary>
    /// Starts at 10 and ramps toward pointA's speed. speedFactor scales both the distance moved per
    /// step and the wheel spin.
    /// </summary>
    private float currentSpeed = 10f;
    public float speedFactor = 0.5f;
    private void FixedUpdate()
    {
        if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused) return;

        if (RobotPath == null || RobotPath.PathPoints == null || RobotPath.PathPoints.Count == 0)
            return;

        switch (TraverseState)
        {
            case FollowingState.INITIAL:

                pointA = RobotPath.PathPoints[0];
                pointB = RobotPath.PathPoints[0];

                pointAIdx = 0;
                pointBIdx = 0;

                TraverseState = FollowingState.TRAVERSING;
                break;

            case FollowingState.TRAVERSING:
                // Stop moving if another robot is detected near us
                if (stopOnRobotNear && _objectDetector != null && _objectDetector.IsBraverexInRange())
                {
                    ZeroRigidbodyVelocity();
                    TraverseState = FollowingState.ROBOT_NEAR;
                    break;
                }

                // Re-read every step so index changes from GetNextPoint or a reset take effect at
                // once.
                pointA = RobotPath.PathPoints[pointAIdx];
                pointB = RobotPath.PathPoints[pointBIdx];

                if (pointA != null && pointB != null)
                {
                    float finalSpeed = pointA.Speed;
                    // Changes by 25 per second; at a 0.02 s step that is 0.5 per step, so going
                    // from 10 to 30 takes 40 steps.
                    currentSpeed = Mathf.MoveTowards(currentSpeed, finalSpeed, 25f * Time.fixedDeltaTime);

                    Vector3 targetPoint = pointB.transform.position;
                    // With a speed of 30 and a factor of 0.5 at a 0.02 s step, the robot moves 0.3
                    // units per step.
                    float travelDist = this.currentSpeed * speedFactor * Time.fixedDeltaTime;

                    // Rotate to face the next point
                    Vector3 toTarget = targetPoint - transform.position;
                    Vector3 toTargetFlat = new Vector3(toTarget.x, 0f, toTarget.z);

                    // Skips turning when almost directly above the target, so a zero vector is
                    // never normalized.
                    if (toTargetFlat.sqrMagnitude > 0.0001f)
                    {
                        Vector3 currentForward = new Vector3(transform.forward.x, 0f, transform.forward.z);
                        if (currentForward.sqrMagnitude < 0.0001f)
                        {
                            currentForward = Vector3.forward;
                        }
                        // The turn limit in radians is twice the step distance, so faster robots
                        // turn faster: 0.3 units allows 0.6 rad per step.
                        Vector3 newForward = Vector3.RotateTowards(
                            currentForward.normalized,
                            toTargetFlat.normalized,
                            travelDist * 2f,
                            0f
                        );

                        // Only set rotation if newForward is a valid vector
                        if (newForward.sqrMagnitude > 0.0001f)
                        {
                            transform.rotation = Quaternion.LookRotation(newForward, Vector3.up);
                        }

                        Debug.DrawRay(transform.position, newForward, Color.red);
                    }

                    // Move towards target
                    transform.position = Vector3.MoveTowards(
                        transform.position,
                        targetPoint,
                        travelDist
                    );

                    // The sign of the cross product's y component tells which side the target lies
                    // on.
                    var turningDirection = Vector3.Cross(
                        (pointB.transform.position - this.transform.position).normalized,
                        transform.forward
                    );

                    float leftWheelAngle = 95.5f * speedFactor;
                    float rightWheelAngle = 95.5f * speedFactor;

                    if (turningDirection != Vector3.zero)
                    {
                        // With y = 0.5 here, one wheel's angle is scaled by 1.5 and the other by
                        // 0.5.
                        if (turningDirection.y > 0)
                        {
                            rightWheelAngle *= 1 + Mathf.Abs(turningDirection.y);
                            leftWheelAngle *= Mathf.Abs(turningDirection.y);
                        }
                        else
                        {
                            rightWheelAngle *= Mathf.Abs(turningDirection.y);
                            leftWheelAngle *= 1 + Mathf.Abs(turningDirection.y);
                        }
                    }

                    if (LeftWheelVisual != null)
                    {
                        LeftWheelVisual.transform.Rotate(
                            Vector3.right
                            * this.currentSpeed
                            * rightWheelAngle
                            * Time.fixedDeltaTime
                        );
                    }

                    if (RightWheelVisual != null)
                    {
                        RightWheelVisual.transform.Rotate(
                            Vector3.right
                            * this.currentSpeed
                            * leftWheelAngle
                            * Time.fixedDeltaTime
                        );
                    }

                    // Arrival counts when within 0.05 units or within one step's distance.
                    // Snapping to the point makes the next segment start exactly there.
                    if (Vector3.Distance(transform.position, targetPoint) <= Mathf.Max(0.05f, travelDist) || transform.position == targetPoint)
                    {
                        transform.position = targetPoint;
                        TraverseState = FollowingState.REACHED;
                    }
                }

                break;

            case FollowingState.ROBOT_NEAR:
                ZeroRigidbodyVelocity();
                // Resume traversing once robot is clear
                if (!stopOnRobotNear
                    || _objectDetector == null
                    || !_objectDetector.IsBraverexInRange()
                )
                {
                    TraverseState = FollowingState.TRAVERSING;
                }
                break;

            case FollowingState.REACHED:
                // A Stop flag on the target freezes all axes and switches to WAITING; otherwise
                // the robot moves straight on to the next segment.
                if (pointB != null && pointB.Stop)
                {
                    if (_rb != null)
                    {
                        _rb.constraints = RigidbodyConstraints.FreezeAll;
                    }
                    ZeroRigidbodyVelocity();
                    TraverseState = FollowingState.WAITING;
                }
                else
                {
                    GetNextPoint();
                }
                break;

            case FollowingState.WAITING:
                ZeroRigidbodyVelocity();
                // With StopWait 2 and a 0.02 s step the wait lasts about 100 steps. A null target
                // ends the wait immediately.
                if (pointB != null && waitedTime < pointB.StopWait)
                {
                    waitedTime += Time.fixedDeltaTime;
                }
                else
                {
                    waitedTime = 0f;
                    if (_rb != null)
                    {
                        _rb.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
                    }
                    ZeroRigidbodyVelocity();
                    GetNextPoint();
                }

                break;

            // Stays in this state until a reset, because nothing else in the state machine leaves
            // it.
            case FollowingState.FINISHED:
                // Stop/Hold the robot at the end of the path
                if (_rb != null)
                {
                    _rb.constraints = RigidbodyConstraints.FreezeAll;
                }
                ZeroRigidbodyVelocity();
                break;
        }
    }

    /// <summary>
    /// Returns to INITIAL at the first point; rotation and currentSpeed are kept. If the path is
    /// empty, only the body settings and the controller reset run.
    /// </summary>
    private void ResetPath()
    {
        if (RobotPath != null && RobotPath.PathPoints != null && RobotPath.PathPoints.Count > 0)
        {
            pointA = RobotPath.PathPoints[0];
            pointB = RobotPath.PathPoints[0];
            pointAIdx = 0;
            pointBIdx = 0;
            waitedTime = 0f;
            TraverseState = FollowingState.INITIAL;

            transform.position = RobotPath.PathPoints[0].transform.position;
        }

        ConfigureRigidbody();

        // Reset controller movement if present
        var controller = GetComponent<PathFollowModeController>();
        if (controller != null)
        {
            // The controller's reset disables this component again when it waits for a robot in
            // range.
            controller.ResetMovement();
        }
    }

    /// <summary>
    /// These UI callbacks do nothing; only OnReset acts.
    /// </summary>
    public void OnBack()
    {
    }

    public void OnPause()
    {
    }

    public void OnResume()
    {
    }

    public void OnStop()
    {
    }

    public void OnReset()
    {
        ResetPath();
    }
}
