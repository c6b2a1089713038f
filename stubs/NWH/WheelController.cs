// Stand-in for the NWH wheel controller package: a wheel whose motor and brake torque drive its rpm and whose grip on the ground pushes its body.
using System;
using UnityEngine;

namespace NWH.WheelController3D
{
    /// <summary>
    /// A wheel on the ground or in the air. Each fixed step the motor torque spins it up; on the
    /// ground, friction at the contact point pushes the Rigidbody above it against both slips and
    /// turns the wheel back by the opposite torque, so a driven wheel moves its body and a free
    /// wheel rolls along. Then the brake torque and, on the ground, the rolling resistance slow it
    /// down; they stop the wheel but never turn it backwards.
    /// </summary>
    public class WheelController : MonoBehaviour
    {
        /// <summary>Share of the wheel's load that resists its rolling, as torque = coefficient * load * radius.</summary>
        private const float RollingResistance = 0.015f;

        /// <summary>The ground counts as touched this far beyond the radius, as a share of the radius.</summary>
        private const float ContactTolerance = 0.05f;

        /// <summary>Friction coefficient: the contact force is at most this share of the load.</summary>
        private const float Grip = 1f;

        private const float RadPerSecToRpm = 60f / (2f * Mathf.PI);

        /// <summary>In metres.</summary>
        public float radius = 0.05f;

        /// <summary>The wheel's mass in kilograms; with the radius it gives its inertia, 0.5 * mass * radius^2.</summary>
        private const float Mass = 0.5f;

        /// <summary>In rad/s.</summary>
        private float _angularVelocity;

        /// <summary>In N·m; positive turns the wheel forwards.</summary>
        public float motorTorque { get; set; }

        /// <summary>In N·m; slows the wheel towards standstill in either direction.</summary>
        public float brakeTorque { get; set; }

        /// <summary>Revolutions per minute, positive forwards.</summary>
        public float rpm => _angularVelocity * RadPerSecToRpm;

        /// <summary>
        /// True when the ground lies under the wheel within its radius. The hit gives forwardSlip
        /// (the wheel's surface speed minus the ground speed of the body along the wheel's forward,
        /// m/s), sidewaysSlip (the body's speed along the wheel's right, m/s) and force (the load
        /// on the wheel: its share of the body's weight plus its own, N) and point (the contact).
        /// </summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            return GetGroundHit(GetComponentInParent<Rigidbody>(), out hit);
        }

        private bool GetGroundHit(Rigidbody body, out WheelHit hit)
        {
            hit = default;
            if (!FindGround(body, out RaycastHit ground))
            {
                return false;
            }
            Vector3 bodyVelocity = Vector3.zero;
            if (body != null)
            {
                bodyVelocity = body.linearVelocity + Vector3.Cross(body.angularVelocity, ground.point - body.transform.position);
            }
            hit.forwardSlip = _angularVelocity * radius - Vector3.Dot(bodyVelocity, transform.forward);
            hit.sidewaysSlip = Vector3.Dot(bodyVelocity, transform.right);
            hit.force = Load(body);
            hit.point = ground.point;
            return true;
        }

        private void FixedUpdate()
        {
            float dt = Time.fixedDeltaTime;
            float r = Math.Max(Math.Abs(radius), 1e-4f);
            float inertia = 0.5f * Mass * r * r;

            float resisting = Math.Max(brakeTorque, 0f);
            _angularVelocity += motorTorque / inertia * dt;
            Rigidbody body = GetComponentInParent<Rigidbody>();
            if (GetGroundHit(body, out WheelHit hit))
            {
                resisting += RollingResistance * hit.force * r;
                // The friction that would end both slips in this step, the body's share being its
                // mass over its wheels, within the grip that the load gives.
                float bodyShare = body != null ? Wheels(body) / body.mass : 0f;
                float forward = hit.forwardSlip / dt / (r * r / inertia + bodyShare);
                float sideways = bodyShare > 0f ? -hit.sidewaysSlip / dt / bodyShare : 0f;
                float scale = Math.Min(1f, Grip * hit.force / Math.Max((float)Math.Sqrt(forward * forward + sideways * sideways), 1e-9f));
                forward *= scale;
                sideways *= scale;
                if (body != null)
                {
                    body.AddForceAtPosition(transform.forward * forward + transform.right * sideways, hit.point);
                }
                _angularVelocity -= forward * r / inertia * dt;
            }

            float slowing = resisting / inertia * dt;
            _angularVelocity = Math.Abs(_angularVelocity) <= slowing ? 0f : _angularVelocity - Math.Sign(_angularVelocity) * slowing;
        }

        /// <summary>
        /// The nearest solid collider straight below the wheel's centre (along its down axis) that
        /// is not part of the wheel's own body.
        /// </summary>
        private bool FindGround(Rigidbody ownBody, out RaycastHit ground)
        {
            ground = default;
            float reach = Math.Abs(radius) * (1f + ContactTolerance) + 1e-3f;
            foreach (RaycastHit candidate in Physics.RaycastAll(transform.position, -transform.up, reach,
                         Physics.DefaultRaycastLayers, QueryTriggerInteraction.Ignore))
            {
                if (ownBody != null && ReferenceEquals(candidate.collider.attachedRigidbody, ownBody))
                {
                    continue;
                }
                ground = candidate;
                return true;
            }
            return false;
        }

        /// <summary>Weight on this wheel: the body's weight shared among its enabled wheels, plus the wheel's own.</summary>
        private float Load(Rigidbody body)
        {
            float g = Physics.gravity.magnitude;
            return Mass * g + (body != null ? body.mass * g / Wheels(body) : 0f);
        }

        /// <summary>The body's enabled wheels, at least one.</summary>
        private static int Wheels(Rigidbody body)
        {
            int wheels = 0;
            foreach (WheelController wheel in body.GetComponentsInChildren<WheelController>())
            {
                if (wheel.enabled)
                {
                    wheels++;
                }
            }
            return Math.Max(wheels, 1);
        }
    }

    /// <summary>The wheel's contact with the ground, from WheelController.GetGroundHit.</summary>
    public struct WheelHit
    {
        public float forwardSlip;
        public float sidewaysSlip;
        public float force;
        public Vector3 point;
    }

    /// <summary>A switch that the scripts turn on and off with the physics mode; it holds no settings.</summary>
    public class CenterOfMass : MonoBehaviour
    {
    }
}
