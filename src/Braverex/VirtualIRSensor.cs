/*
 * Models an infrared distance sensor as a 4 by 4 grid of rays fanned around the object's forward
 * axis, recomputed every physics step unless lockstep is paused. Hit distances feed an average
 * distance. A power-law term summed over every ray, with optional Gaussian noise, gives the
 * intensity reading.
 */
using System;
using Braverex.Simulator;
using UnityEngine;

namespace Braverex
{
    /// <summary>
    /// Order 50 runs this FixedUpdate after order-0 scripts such as the wheel controllers, so rays
    /// use the transform those scripts left in that step.
    /// </summary>
    [DefaultExecutionOrder(50)]
    [System.Serializable]
    public class VirtualIRSensor : MonoBehaviour
    {
        public float XAxisAngle = 30f;
        private int XAxisResolution = 4;

        public float YAxisAngle = 4f;
        private int YAxisResolution = 4;
        
        public bool SensorEnabled = true;
        public LayerMask IgnoredLayers;
        public float CurrentAvgDistance;
        public double CurrentIRIntensity;
        public bool AddNoise;
        public float GaussianNoise = 1f; // value in cm
        public bool DrawRays;

        /// <summary>
        /// Polar method: a point drawn inside the unit disc yields a standard normal sample. It is
        /// scaled so the half-width of the range equals three sigma, then clamped. For -1 and 1 the
        /// mean is 0 and sigma is 1/3.
        /// </summary>
        public static float RandomGaussian(float minValue = 0.0f, float maxValue = 1.0f)
        {
            float u, v, s;
            do
            {
                u = (UnityEngine.Random.value*2)-1.0f; //random in [-1,1]
                v = (UnityEngine.Random.value*2)-1.0f; //random in [-1,1]
                s = u*u + v*v;
            }
            while (s >= 1.0f);
            
            var stdDev = u * Mathf.Sqrt(-2.0f * Mathf.Log (s) / s);
            var mean = (minValue + maxValue) / 2.0f;
            var sigma = (maxValue - mean) / 3.0f;
            return Mathf.Clamp((stdDev * sigma) + mean, minValue, maxValue);
        }


        public bool SensorHit(out RaycastHit raycastHit, Vector3 castAngle)
        {
            return Physics.Raycast(this.transform.position, castAngle, out raycastHit, float.MaxValue,
                ~IgnoredLayers);
        }

        private void Start()
        {
            UpdateSensor();
        }

        private void FixedUpdate() {
            if (BraverexSimContext.LockstepMode && BraverexSimContext.LockstepPaused) return;
            UpdateSensor();
        }
        
        public void UpdateSensor()
        {
            float xInterval;
            float xStartAngle;
            float yInterval;
            float yStartAngle;
            
            // Calculate the intervals between angles based on resolution and total angle for each axis
            if (XAxisResolution > 1)
            {
                // The full fan width is the start and is halved at the cast. With angle 30 and
                // resolution 4 the interval is 10, giving yaw angles 15, 5, -5 and -15. The Y axis
                // with angle 4 gives pitch angles 2, 0.67, -0.67 and -2.
                xStartAngle = XAxisAngle;
                xInterval = XAxisAngle / (XAxisResolution - 1);
            }
            else
            {
                xStartAngle = 0;
                xInterval = 0;
            }

            if (YAxisResolution > 1)
            {
                yStartAngle = YAxisAngle;
                yInterval = YAxisAngle / (YAxisResolution - 1);
            }
            else
            {
                yStartAngle = 0;
                yInterval = 0;
            }

            RaycastHit raycastHit;
            Vector3 castAngle;


            int rayCount = 0;
            float totalDistance = 0;
            double totalDistanceD = 0;

            for (int i = 0; i < Math.Max(1, XAxisResolution); i++)
            {
                for (int j = 0; j < Math.Max(1, YAxisResolution); j++)
                {
                    // Pitch about the sensor's right is applied to forward first, then yaw about
                    // its up.
                    castAngle = (Quaternion.AngleAxis((xStartAngle / 2) - xInterval * i, transform.up) * Quaternion.AngleAxis((yStartAngle / 2) - yInterval * j, transform.right)) * transform.forward;
                    if (SensorHit(out raycastHit, castAngle))
                    {
                        // Scaled by ten before averaging; only rays that hit count toward the
                        // average.
                        totalDistance += raycastHit.distance * 10;
                        // Closer hits add a larger term, since the exponent is negative.
                        totalDistanceD += 0.1288 * Math.Pow((raycastHit.distance / 10.0), -1.7887);
                        rayCount++;

                        if (DrawRays)
                            Debug.DrawLine(transform.position, raycastHit.point, Color.green);
                    }
                    else
                    {
                        // A missed ray still adds the same term at a fixed huge distance, so it
                        // contributes next to nothing.
                        totalDistanceD += 0.1288 * Math.Pow(1.7976931348623158e+307, -1.7887);
                        if (DrawRays)
                            Debug.DrawRay(this.transform.position, 1000 * castAngle, Color.white);
                    }
                }
            }

            // With no hits the average reads 0.
            if (rayCount > 0)
                CurrentAvgDistance = (float) ((totalDistance) / rayCount);
            else
                CurrentAvgDistance = 0;
            
            // Noise is added once to the summed intensity, not per ray, and the global switch
            // overrides AddNoise.
            if (AddNoise && !BraverexSimContext.DisableSensorNoise)
                CurrentIRIntensity = totalDistanceD + RandomGaussian(-1f * GaussianNoise, GaussianNoise);
            else
                CurrentIRIntensity = totalDistanceD;
        }

        public void SetDrawRays(bool drawRays)
        {
            this.DrawRays = drawRays;
        }

        // Optional: Visualize the sensor in the editor
        public void OnDrawGizmos()
        {
            Gizmos.color = Color.green;

            // Set the Gizmos matrix to the transform's local to world matrix
            Gizmos.matrix = this.transform.localToWorldMatrix;

            // Draw the cube
            Gizmos.DrawCube(Vector3.zero, new Vector3(0.4f, 0.2f, 0.2f));
        }
    }
}
