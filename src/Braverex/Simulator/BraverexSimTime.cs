/*
 * Provides one simulated clock. When any deterministic, lockstep, headless or batch flag is on,
 * time is the tick counter multiplied by the fixed step; otherwise it follows Unity's fixed time
 * or the wall clock.
 */
using UnityEngine;
using System;

namespace Braverex.Simulator
{
    /// <summary>
    /// Unified clock providing time and timestamps in both real-time and deterministic modes.
    /// </summary>
    public static class BraverexSimTime
    {
        /// <summary>
        /// Fixed anchor for Now in deterministic runs, so repeated runs produce identical
        /// timestamps.
        /// </summary>
        private static readonly DateTime _baseDateTime = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Static flag mirroring deterministic mode.
        /// </summary>
        public static bool DeterministicMode = false;

        /// <summary>
        /// Checks if deterministic mode is active.
        /// </summary>
        public static bool IsDeterministic
        {
            // Setting false clears only the two deterministic flags. The getter stays true while
            // lockstep, headless or batch mode is on.
            get => DeterministicMode || BraverexSimContext.DeterministicMode || BraverexSimContext.LockstepMode || BraverexSimContext.IsHeadless || Application.isBatchMode;
            set
            {
                DeterministicMode = value;
                BraverexSimContext.DeterministicMode = value;
            }
        }

        /// <summary>
        /// Current simulation time in seconds since startup.
        /// </summary>
        public static float CurrentTimeSeconds
        {
            get
            {
                if (IsDeterministic)
                {
                    // A step of 0.0001 s or less falls back to Unity's fixed step. For tick 150 at
                    // 0.02 s the result is 3.0 s, computed in double before the cast.
                    float dt = BraverexSimContext.FixedDeltaTime > 0.0001f ? BraverexSimContext.FixedDeltaTime : Time.fixedDeltaTime;
                    return (float)((double)BraverexSimContext.LockstepCurrentTick * dt);
                }
                return Time.fixedTime;
            }
        }

        /// <summary>
        /// Current simulation time in milliseconds.
        /// </summary>
        public static long CurrentTimeMillis
        {
            get
            {
                if (IsDeterministic)
                {
                    double dt = BraverexSimContext.FixedDeltaTime > 0.0001f ? BraverexSimContext.FixedDeltaTime : Time.fixedDeltaTime;
                    // Same product in milliseconds, rounded: tick 150 at 0.02 s gives 3000.
                    return (long)System.Math.Round(BraverexSimContext.LockstepCurrentTick * dt * 1000.0);
                }
                // DateTime ticks are 100 ns, so dividing by 10000 gives wall-clock milliseconds,
                // not milliseconds since startup.
                return System.DateTime.Now.Ticks / 10000;
            }
        }

        /// <summary>
        /// Current simulation time or deterministic equivalent of DateTime.Now.
        /// </summary>
        public static System.DateTime Now
        {
            get
            {
                if (IsDeterministic)
                {
                    return _baseDateTime.AddMilliseconds(CurrentTimeMillis);
                }
                return System.DateTime.Now;
            }
        }

        /// <summary>
        /// Current deterministic logical tick index.
        /// </summary>
        public static ulong CurrentTick
        {
            get
            {
                if (IsDeterministic)
                {
                    // A negative tick count is clamped to 0 before the unsigned cast.
                    return (ulong)System.Math.Max(0L, BraverexSimContext.LockstepCurrentTick);
                }
                float dt = Time.fixedDeltaTime > 0.0001f ? Time.fixedDeltaTime : 0.02f;
                // Derives the tick from fixed time: 3.0 s at 0.02 s gives 150.
                return (ulong)System.Math.Round(Time.fixedTime / dt);
            }
        }
    }
}
