/*
 * The robot's vision module, on the robot's root object. For now it only holds the phone's front
 * camera, whose render texture UIController shows as the robot's point of view; UIController
 * looks the camera up under "smartphone/smartphone_frontCam" when it is not set.
 */
using UnityEngine;

namespace Braverex.Modules
{
    public class VisionModule : MonoBehaviour
    {
        public Camera smartphoneCamera;
    }
}
