/*
 * Drives the robot's LEDs. LEDController treats every Renderer under its GameObject as one
 * VirtualLED keyed by that object's name. Each VirtualLED switches its renderer on and off and
 * tints it through a MaterialPropertyBlock. All LEDs are hidden and white once Start has run;
 * before that the dictionary is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Braverex 
{    
    /// <summary>
    /// A virtual representation of an RGB LED light.
    /// It directly provides logic for enabling/disabling the LED and changing its color.
    /// </summary>
    [Serializable]
    public class VirtualLED
    {
        private Renderer ledRenderer;
        public Color ledColor;
        public bool isEnabled;

        private MaterialPropertyBlock _propBlock;

        public VirtualLED(Renderer rend)
        {
            ledRenderer = rend;
            _propBlock = new MaterialPropertyBlock();
        }
        
        public void SetEnabled(bool enabled)
        {
            // With no renderer, both setters do nothing and leave isEnabled and ledColor
            // unchanged.
            if (ledRenderer != null)
            {
                ledRenderer.enabled = enabled;
                isEnabled = ledRenderer.enabled;
            }
        }

        public void SetColor(Color color)
        {
            if (ledRenderer != null)
            {
                // The block is null when the object was not built through the constructor, so it
                // is created on first use.
                if (_propBlock == null)
                {
                    _propBlock = new MaterialPropertyBlock();
                }
                
                // Reading the existing block first keeps any other per-renderer overrides. Writing
                // both color names through a property block tints either shader type without
                // creating material copies.
                ledRenderer.GetPropertyBlock(_propBlock);
                _propBlock.SetColor("_BaseColor", color); // URP
                _propBlock.SetColor("_Color", color); // Built-in
                ledRenderer.SetPropertyBlock(_propBlock);
                
                ledColor = color;
            }
        }
    }
}

namespace Braverex
{
    public class LEDController : MonoBehaviour
    {
        public Dictionary<string, VirtualLED> leds = new Dictionary<string, VirtualLED>();

        // Start is called before the first frame update
        void Start()
        {
            foreach (var renderer in gameObject.GetComponentsInChildren<Renderer>())
            {
                var vLed = new VirtualLED(renderer);
                vLed.SetEnabled(false);
                vLed.SetColor(Color.white);
                // Dictionary.Add throws if two renderers share a GameObject name, and a renderer
                // on the controller's own GameObject is included too.
                leds.Add(renderer.gameObject.name, vLed);
            }
        }

        public void SetLedStatus(string ledName, bool enabled)
        {
            // An unknown name throws KeyNotFoundException.
            leds[ledName].SetEnabled(enabled);
        }

        public void SetLedColor(string ledName, Color color)
        {
            leds[ledName].SetColor(color);
        }
        
        public void SetAllLedStatus(bool enabled)
        {
            foreach (VirtualLED led in leds.Values)
            {
                led.SetEnabled(enabled);
            }
        }
        
        public void SetAllLedColors(Color color)
        {
            foreach (VirtualLED led in leds.Values)
            {
                led.SetColor(color);
            }
        }
    }
}
