/*
 * Shows the current robot's light-sensor camera image in this object's RawImage and writes the
 * latest raw and scaled brightness into a child TextMeshPro label. The robot is taken lazily from
 * the UIController once one exists, and the texture is bound only at that moment.
 */
using Braverex.Modules;
using Braverex.Simulator.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class LightSensorPreview: MonoBehaviour
{
    private RenderTexture LightCamTexture;
    private GameObject CurrentRobot;
    public UIController RobotInterface;
    private TextMeshProUGUI brightVal;

    void Start()
    {
        brightVal = this.GetComponentInChildren<TextMeshProUGUI>();
    }
    void Update()
    {
        // Keeps polling until a robot is found; after that CurrentRobot stays set and the texture
        // is never assigned again.
        if (CurrentRobot == null && RobotInterface != null)
        {
            CurrentRobot = RobotInterface.currentBraverex;
            
            if (CurrentRobot != null)
            {
                var brightnessModule = CurrentRobot.GetComponentInChildren<BrightnessModule>();
                if (brightnessModule != null)
                {
                    LightCamTexture = brightnessModule.LightSensorTexture;
                    
                    RawImage img = gameObject.GetComponent<RawImage>();
                    if(img!=null)
                    {
                        img.texture = LightCamTexture;
                    }
                }
            }
        }

        if (CurrentRobot != null)
        {
            var brightnessModule = CurrentRobot.GetComponentInChildren<BrightnessModule>();
            if (brightnessModule != null)
            {

                if (brightVal != null)
                {
                    // Both readings are rounded to whole numbers, e.g. raw 37.6 and scaled 12.4
                    // show as "R:38 / V:12".
                    brightVal.text = string.Format("R:{0} / V:{1}", (Mathf.RoundToInt(brightnessModule.LastBrightnessRawValue)), (Mathf.RoundToInt(brightnessModule.LastBrightnessValue)));
                }
            }
        }
    }
}
