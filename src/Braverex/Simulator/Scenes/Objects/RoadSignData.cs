/*
 * A road sign of a custom world. Its plate is one of Signs, shown on PlateRenderer, and the plate
 * carries the sign's code either as a QR code, whose text is the plate's name (as the road
 * worlds read it, e.g. "STOP"), or as an ArUco tag, whose id is the plate's place in Signs. The
 * world file keeps both as "<plate>_<plate type>", e.g. "STOP_QR".
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Braverex.Simulator.Scenes.Objects
{
    public class RoadSignData : MonoBehaviour
    {
        public enum SignPlateType
        {
            QR,
            TAG
        }

        /// <summary>
        /// The plates, by the names the road code reads from a sign's QR code.
        /// </summary>
        public enum SignType
        {
            STOP,
            PEATON
        }

        [Serializable]
        public class SignInfo
        {
            public SignType Type;
            public Texture SignTexture;
        }

        public List<SignInfo> Signs = new List<SignInfo>();

        public SignType Plate;
        public SignPlateType PlateType;

        public Renderer PlateRenderer;
        public QRInfo QRCode;
        public Tag TagCode;

        /// <summary>
        /// Shows the plate and writes its code on both carriers; a type that is not among Signs
        /// is an error in the log and leaves the sign as it was.
        /// </summary>
        public void SetPlate(SignType type)
        {
            int index = Signs.FindIndex(s => s.Type == type);
            if (index < 0)
            {
                Debug.LogError("RoadSignData: the sign has no plate " + type);
                return;
            }

            Plate = type;
            if (PlateRenderer != null)
            {
                PlateRenderer.material.mainTexture = Signs[index].SignTexture;
            }
            QRCode.IdString = type.ToString();
            TagCode.SetId(index);
        }

        /// <summary>
        /// The plate carries its code as a QR code; the tag is hidden.
        /// </summary>
        public void ToggleQR()
        {
            PlateType = SignPlateType.QR;
            QRCode.gameObject.SetActive(true);
            TagCode.gameObject.SetActive(false);
        }

        /// <summary>
        /// The plate carries its code as an ArUco tag; the QR code is hidden.
        /// </summary>
        public void ToggleTag()
        {
            PlateType = SignPlateType.TAG;
            QRCode.gameObject.SetActive(false);
            TagCode.gameObject.SetActive(true);
        }
    }
}
