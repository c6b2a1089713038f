/*
 * Keyboard-driven differential-drive vehicle. Each frame it settles the body onto the ground from
 * three downward raycasts, then ramps both wheel speeds from key input. It then moves straight
 * ahead when the two speeds match and are non-zero, or rotates around an orbit point when they
 * differ. The speed fields persist between frames, so speed builds while a key is held and decays
 * to zero after release. CalculateOrbitPoint serves both the rotation and the editor gizmos.
 */
using UnityEngine;

public class VehicleController : MonoBehaviour
{
    /// <summary>
    /// Used both as the speed change per second for the key ramps and as the maximum degrees per
    /// second for ground alignment in HugGround.
    /// </summary>
    public float speedFactor = 10f;
    public float MaxSpeed = 100f;
    public float MinSpeed = -100f;

    public GameObject LeftWheel;
    public GameObject RightWheel;
    public GameObject Slider;

    public float leftWheelSpeed;
    public float rightWheelSpeed;
    public float wheelRadius;

    private Rigidbody Rigidbody;
    public float VehicleHeight;

    // Gizmos
    private void OnDrawGizmos()
    {
        // Also drawn in edit mode, so the wheel fields must be assigned before the scene view
        // draws this object.
        var orbitPoint = CalculateOrbitPoint();

        Gizmos.color = Color.red;
        Gizmos.DrawSphere(orbitPoint, 0.1f);

        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(LeftWheel.transform.position, wheelRadius);
        Gizmos.DrawWireSphere(RightWheel.transform.position, wheelRadius);


        Gizmos.color = Color.blue;
        Gizmos.DrawRay(transform.position, transform.forward);

        Gizmos.color = Color.green;
        Gizmos.DrawRay(transform.position, transform.up);
    }
    // Update is called once per frame
    void Update()
    {
        // Ground alignment runs before movement, so this frame's motion uses the updated
        // orientation and height.
        HugGround();
        UpdateWheelSpeeds();
        var orbitPoint = CalculateOrbitPoint();

        // The createor communicates in direction changes by stopping the wheel when changing directions
        if (leftWheelSpeed == rightWheelSpeed && leftWheelSpeed != 0f)
        {
            MoveForward();
        }

        if (leftWheelSpeed != rightWheelSpeed)
        {
            RotateVehicle();
        }
    }

    // Controlls the input and multispeed functionality
    private void UpdateWheelSpeeds()
    {
        // Q raises and A lowers the left speed by speedFactor per second, and Q wins when both are
        // held. With speedFactor 10 it takes 10 seconds of holding to reach MaxSpeed 100.
        if (Input.GetKey(KeyCode.Q))
        {
            leftWheelSpeed = Mathf.Clamp(leftWheelSpeed + speedFactor * Time.deltaTime, MinSpeed, MaxSpeed);
        }
        else if (Input.GetKey(KeyCode.A))
        {
            leftWheelSpeed = Mathf.Clamp(leftWheelSpeed - speedFactor * Time.deltaTime, MinSpeed, MaxSpeed);
        }
        else
        {
            leftWheelSpeed = Mathf.MoveTowards(leftWheelSpeed, 0f, speedFactor * Time.deltaTime); // Back to zero speed on key release
        }

        if (Input.GetKey(KeyCode.E))
        {
            rightWheelSpeed = Mathf.Clamp(rightWheelSpeed + speedFactor * Time.deltaTime, MinSpeed, MaxSpeed);
        }
        else if (Input.GetKey(KeyCode.D))
        {
            rightWheelSpeed = Mathf.Clamp(rightWheelSpeed - speedFactor * Time.deltaTime, MinSpeed, MaxSpeed);
        }
        else
        {
            rightWheelSpeed = Mathf.MoveTowards(rightWheelSpeed, 0f, speedFactor * Time.deltaTime); // Back to zero speed on key release
        }
    }

    // Translates forward
    private void MoveForward()
    {
        // Converts rpm to rad/s and multiplies by the radius: 60 rpm is 2π rad/s, so a radius of
        // 0.5 gives about 3.14 units per second. Only the left speed is read, since this path runs
        // when both speeds are equal.
        float rpmRadians = leftWheelSpeed * 2.0f * Mathf.PI / 60.0f;
        float wheelSpeed = wheelRadius * rpmRadians;

        transform.Translate(transform.forward * wheelSpeed * Time.deltaTime, Space.World);
    }

    // Rotates the vehicle around an orbitary point
    private void RotateVehicle()
    {
        var orbitPoint = CalculateOrbitPoint();

        float wheelDistance = Vector3.Distance(LeftWheel.transform.position, RightWheel.transform.position);

        // Yields degrees per second for RotateAround, positive when the left wheel is faster. With
        // speeds 10 and 0, distance 1 and radius 1, it gives 10·2π·1/60/1·180/π = 60.
        float angularSpeedRadPerSec = (leftWheelSpeed - rightWheelSpeed) / wheelDistance;
        float angularSpeedRadPerSecTotal = 2.0f * Mathf.PI * wheelRadius * angularSpeedRadPerSec / 60.0f * 180.0f / Mathf.PI;

        transform.RotateAround(orbitPoint, transform.up, angularSpeedRadPerSecTotal * Time.deltaTime);
    }

    // Calculates the orbitary point around which the vehicle turns (sort of)
    private Vector3 CalculateOrbitPoint()
    {
        // Wheel distance
        float wheelDistance = Vector3.Distance(LeftWheel.transform.position, RightWheel.transform.position);

        // Define orbit point
        var orbitPoint = Vector3.Lerp(LeftWheel.transform.position, RightWheel.transform.position, 0.5f);

        // Get Center of the ground that the vheicle is on
        RaycastHit hit;
        Physics.Raycast(orbitPoint, -Vector3.up, out hit);

        var groundPoint = hit.point;
        var normal = hit.normal;

        // Orbit distance
        float orbitDistance = ((wheelDistance / 2) * (rightWheelSpeed + leftWheelSpeed) / (rightWheelSpeed - leftWheelSpeed));

        // Move orbit point if not in sync
        if (leftWheelSpeed != rightWheelSpeed)
        {
            // Turn radius is (d/2)(vR+vL)/(vR−vL). With d=1, left 10 and right 0 it is −0.5, so
            // the point moves 0.5 along transform.right, onto the stopped right wheel.
            orbitPoint -= transform.right * orbitDistance;

            /* Y position sets the point to the ground and onto the normals to point towards the center of the ground where 
             * the vehicle is and it is transposed on the height of the vehicle
             */ 
            orbitPoint.y = groundPoint.y + (VehicleHeight * normal).y;
        }

        return orbitPoint;
    }

    // Hugs the ground
    private void HugGround()
    {
        /* We take the wheels and the sider as references to calculate the center of the vehicle
         * We create rays pointing towards the ground for each wheel respectively
         * and four the slider
         */

        // Raycast from the LEFT wheel downwards
        RaycastHit hit;
        Physics.Raycast(LeftWheel.transform.position, -LeftWheel.transform.up , out hit);
        // hit is reused by the next two casts, so each point and normal must be copied out before
        // the next cast.
        var LeftGroundPoint = hit.point;
        var LeftWheelNormal = hit.normal; 

        // Raycast from the RIGHT wheel downwards
        Physics.Raycast(RightWheel.transform.position, -RightWheel.transform.up , out hit);
        var RightGroundPoint = hit.point;
        var RightWheelNormal = hit.normal;

        // Raycast from the SLIDER downwards
        Physics.Raycast(Slider.transform.position, -Slider.transform.up, out hit);
        var SliderGroundPoint = hit.point;
        // Example: ground heights 0, 0.3 and 0.6 average to 0.3, so the body is placed at 0.3 plus
        // VehicleHeight.
        var SliderNormal = hit.normal;

        // We take all normals of the previously created rays and get the combined average
        var CenterVector = (LeftWheelNormal + RightWheelNormal + SliderNormal).normalized;

        // We take the average height of all rays to calculate the center of the vehicle
        var HeightVector = (LeftGroundPoint.y + RightGroundPoint.y + SliderGroundPoint.y) / 3.0f;

        // This rotation allows the vehicle to fit the ground uniformly
        // It needs to look forward and the up direction should be the opposite of the center normal
        var LookForwardRotation = Quaternion.LookRotation(CenterVector, -transform.forward);
          
        // Vehicle should lay on the ground though....
        // To achieve this we correct the vehicle rotation
        var FixRotation = Quaternion.Euler(90f, 0f, 0f);

        // Combined both rotations will define the needed rotation
        var HugGroundRotation = LookForwardRotation * FixRotation;

        // Apply smoothened rotation to align the vehicle with the ground
        transform.rotation = Quaternion.RotateTowards(transform.rotation, HugGroundRotation, speedFactor * Time.deltaTime);

        // Apply updated height vector to keep the vehicle above the ground at its height
        transform.position = new Vector3(transform.position.x, HeightVector + VehicleHeight, transform.position.z);
    }

}
