/*
 * Simulates a phone battery that drains in a straight line from 100 to 0 over a configured number
 * of minutes, for this session only. Startup must run first: it sets full charge and computes the
 * per-second drain rate from PlayerPrefs. Drain is tied to call count, not elapsed time, because
 * each GetBatteryLevel call removes exactly one fixed physics step's worth.
 * UpdateBatteryPercentage drains and then reports the rounded level, and ResetBatteryLevel
 * restores full charge and resets status reporting.
 */
using UnityEngine;
using Braverex.Manager;
using Braverex.Modules;

namespace Braverex.Modules
{
    public class BatteryModule : ABatteryModule
    {
        protected BraverexManager m;
        public GameObject Smartphone;

        private string _TAG = "UnityBattery";
        private int _statusPeriod = 3000;
        
        // Duration-based battery system — session-only
        /// <summary>Cycle duration in seconds (read from PlayerPrefs, fallback = 60 minutes).</summary>
        private int _maxBatteryDurationSeconds;
        /// <summary>Per-second discharge rate = 100 / _maxBatteryDurationSeconds.</summary>
        private float _dischargePerSecond;
            
        public override void Startup(BraverexManager manager)
        {
            m = manager;
            rcModule = (IRemoteControlModule)m.GetModuleInstance(typeof(IRemoteControlModule));
                
            // Initialize battery at full charge for this session
            CurrentBattery = 100f;
            
            // Duration-based: read configured duration, compute rate ONCE
            int durationMinutes = PlayerPrefs.GetInt("PhoneBatteryDurationMinutes", 60);
            // Zero or negative settings fall back to 60 minutes, which also keeps the division
            // below away from zero.
            if (durationMinutes <= 0) durationMinutes = 60;
            _maxBatteryDurationSeconds = durationMinutes * 60;
            // Example: 60 minutes gives 3600 s, so the rate is 100 / 3600, about 0.0278 percent
            // per second.
            _dischargePerSecond = 100f / _maxBatteryDurationSeconds;
        }
            
        public void UpdateBatteryPercentage()
        {
            // Apply drain then notify (drain is computed in GetBatteryLevel)
            CurrentBattery = GetBatteryLevel();
            // Listeners get a whole percent, so 42.6 is reported as 43.
            NotifyBattery(Mathf.RoundToInt(CurrentBattery));
        }
            
        public override string GetModuleInfo()
        {
            return "Battery Module";
        }

        public override string GetModuleVersion()
        {
            return "1.0.0";
        }

        public override void Shutdown()
        {
        }
        
        public override float GetBatteryLevel()
        {
            // Duration-based drain using the fixed physics step
            float drain = Time.fixedDeltaTime * _dischargePerSecond;
            // With a 0.02 s fixed step and 60 minutes, each call removes about 0.00056 percent.
            // Because every call drains, merely reading the level lowers it. Mathf.Max stops the
            // level at zero.
            CurrentBattery = Mathf.Max(0, CurrentBattery - drain);
            return CurrentBattery;
        }
        
        /// <summary>
        /// The value is stored unclamped, and later drain only stops it from going below zero.
        /// </summary>
        public void SetBatteryLevel(float value)
        {
            CurrentBattery = value;
        }
            
        public void ResetBatteryLevel()
        {
            SetBatteryLevel(100f);
            ResetStatusReporting();
        }


        public override void SetRefreshInterval(int millis)
        {
            _statusPeriod = millis;
        }
    }
}
