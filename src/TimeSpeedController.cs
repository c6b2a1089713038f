/*
 * Writes TimeSpeed (1 to 10) to the global Time.timeScale every frame, which overrides any other
 * writer. The write is skipped while a simulator mode that runs its own loop is active.
 */
using UnityEngine;
using Braverex.Simulator;

public class TimeSpeedController : MonoBehaviour
{
    [Range(1f, 10f)]
    public float TimeSpeed = 1f;

    void Update()
    {
        // Skip in builds that lock Time.timeScale — they have their own
        // loop drivers (cycle task in LOCKSTEP, ProcessOnce in HEADLESS,
        // fixed-step driver in DETERMINISTIC) and assume timeScale == 1.0.
        if (BraverexSimContext.LockstepMode || BraverexSimContext.IsHeadless || BraverexSimContext.DeterministicMode)
            return;
        Time.timeScale = TimeSpeed;
    }
}
