/*
 * Drives a body from two wheel power values between −100 and 100. Equal powers translate it at a
 * speed found through CalculateRPMFromPW and CalculateSpeedFromRPM. Unequal powers rotate it
 * around an orbit point on the axle line. Every frame the orbit point and angular speed are
 * rebuilt from the live wheel positions, and the wheel poses are then copied onto the visual
 * wheels. OnValidate and the gizmo keep the public results current while editing.
 */
using System;
using UnityEngine;

public class WheelRotator : MonoBehaviour
{
    public GameObject LeftWheel;
    public GameObject LeftWheelVisual;
    public GameObject RightWheel;
    public GameObject RightWheelVisual;

    public float WheelDistance;
    public float WheelRadius = 0.8f;

    [Range(-100.0f, 100.0f)]
    public float LeftWheelPW;

    [Range(-100.0f, 100.0f)]
    public float RightWheelPW;

    /// <summary>
    /// Output fields written by the calculations. OrbitDistance shifts the point only when the
    /// powers differ.
    /// </summary>
    public Vector3 OrbitPoint;
    public float OrbitDistance;
    public float AngularSpeed;
    public float LinearSpeed;

    // Start is called before the first frame update
    void Start()
    {
        // The orbit point is computed first because it refreshes the WheelDistance that
        // CalculateAngularSpeed divides by; Update keeps the same order.
        OrbitPoint = CalculateOrbitPoint();
        AngularSpeed = CalculateAngularSpeed();
    }

    // Gizmos
    private void OnDrawGizmosSelected()
    {
        WheelDistance = Vector3.Distance(LeftWheel.transform.position, RightWheel.transform.position);
        Gizmos.color = new Color(148, 0, 211);
        Gizmos.DrawSphere(LeftWheel.transform.position, 0.5f);
        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(RightWheel.transform.position, 0.5f);
        Gizmos.color = Color.white;
        Gizmos.DrawLine(LeftWheel.transform.position, RightWheel.transform.position);

        OrbitPoint = CalculateOrbitPoint();

        Gizmos.color = Color.red;
        Gizmos.DrawCube(OrbitPoint, 0.25f * Vector3.one);
        Gizmos.color = Color.green;
        Gizmos.DrawRay(transform.position, transform.right * -OrbitDistance);
        Gizmos.color = Color.blue;
        Gizmos.DrawRay(transform.position, transform.forward);
    }

    private void OnValidate()
    {
        OrbitPoint = CalculateOrbitPoint();
        AngularSpeed = CalculateAngularSpeed();
    }

    private Vector3 CalculateOrbitPoint()
    {
        WheelDistance = Vector3.Distance(LeftWheel.transform.position, RightWheel.transform.position);
        var orbitPoint = Vector3.Lerp(LeftWheel.transform.position, RightWheel.transform.position, 0.5f);
        OrbitDistance = ((WheelDistance / 2) * (RightWheelPW + LeftWheelPW) / (RightWheelPW - LeftWheelPW));

        if(LeftWheelPW != RightWheelPW)
        {
            // Example: powers 50 and 0 with wheels 2 apart give 1·50/−50 = −1, so the point moves
            // 1 unit along transform.right, onto the right wheel.
            orbitPoint -= transform.right * OrbitDistance;
        }

        return orbitPoint;
    }

    // Update is called once per frame
    void Update()
    {
        OrbitPoint = CalculateOrbitPoint();
        AngularSpeed = CalculateAngularSpeed();

        if (LeftWheelPW != RightWheelPW)
        {
            transform.RotateAround(OrbitPoint, transform.up, AngularSpeed * Time.deltaTime);
        }

        if(LeftWheelPW == RightWheelPW)
        {
            // Example: power 50 gives about 5.62 rad/s, which is about 53.6 rpm, and with radius
            // 0.8 about 4.49 units per second.
            LinearSpeed = CalculateSpeedFromRPM(CalculateRPMFromPW(LeftWheelPW, 0f, 1f), WheelRadius);
            transform.Translate(transform.forward * LinearSpeed * Time.deltaTime, Space.World);
        }

        // Copied after movement, so the visual wheels show this frame's pose.
        LeftWheelVisual.transform.position = LeftWheel.transform.position;
        RightWheelVisual.transform.position = RightWheel.transform.position;

        LeftWheelVisual.transform.rotation = LeftWheel.transform.rotation;
        RightWheelVisual.transform.rotation = RightWheel.transform.rotation;
    }

    /// <summary>
    /// rpm goes to rad/s, then to 28·(rad/s)/π divided by rpmMultiplier, rounded to a whole number;
    /// anything within rpmDeadZone gives 0. For example, 60 rpm gives 56, and negative rpm gives
    /// negative power.
    /// </summary>
    public static float CalculatePWFromRPM(float braverexRPM, float rpmDeadZone, float rpmMultiplier)
    {
        float mechanicalSpeedRad = (2 * Mathf.PI / 60) * braverexRPM;
        int output;

        if (braverexRPM == 0 || Math.Abs(braverexRPM) <= rpmDeadZone)
        {
            output = 0;
        }
        else if (mechanicalSpeedRad > 0)
        {
            output = Mathf.RoundToInt((28 * (mechanicalSpeedRad / Mathf.PI)) / rpmMultiplier);
        }
        else
        {
            output = Mathf.RoundToInt((28 * (mechanicalSpeedRad / Mathf.PI)) / rpmMultiplier);
        }

        return (float)output;
    }

    /// <summary>
    /// Powers within pwDeadZone give 0. Others are scaled by the fixed ratio and rpmMultiplier into
    /// rad/s, then converted to rpm with their sign kept.
    /// </summary>
    public static float CalculateRPMFromPW(float braverexPW, float pwDeadZone, float rpmMultiplier)
    {
        float p = 0;

        if (braverexPW == 0 || Math.Abs(braverexPW) <= pwDeadZone)
        {
            p = 0;
        }
        else if (braverexPW > 0)
        {
            p = braverexPW * (0.09f / 0.801f) * rpmMultiplier;
        }
        else
        {
            p = braverexPW * (0.09f / 0.801f) * rpmMultiplier;
        }

        var rpm = (60 / (2 * Mathf.PI)) * p;
        return rpm;
    }

    public static float CalculateSpeedFromRPM(float braverexRPM, float wheelRadius)
    {
        float rpmRadians = braverexRPM * 2.0f * Mathf.PI / 60.0f;
        float wheelSpeed = wheelRadius * rpmRadians;
        return wheelSpeed;
    }

    public float CalculateAngularSpeed()
    {
        var leftWheelRPM = CalculateRPMFromPW(LeftWheelPW, 0f, 1f);
        var rightWheelRPM = CalculateRPMFromPW(RightWheelPW, 0f, 1f);

        // Positive when the left power is larger. With powers 50 and 0, WheelDistance 2 and radius
        // 0.8, it works out to 6·0.8·53.65/2, about 128.8 degrees per second.
        float angularSpeedRadPerSec = (leftWheelRPM - rightWheelRPM) / WheelDistance;
        float angularSpeedRadPerSecTotal = 2.0f * Mathf.PI * WheelRadius * angularSpeedRadPerSec / 60.0f * 180.0f / Mathf.PI;

        return angularSpeedRadPerSecTotal;
    }
}
