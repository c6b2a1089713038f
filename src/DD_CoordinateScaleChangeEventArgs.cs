/*
 * Carries the new horizontal and vertical scale factors when a chart's coordinate scale changes.
 */
using System;
using UnityEngine;

public class DD_CoordinateScaleChangeEventArgs : EventArgs {
    public float scaleX;
    public float scaleY;

    public DD_CoordinateScaleChangeEventArgs(float scaleX, float scaleY) {
        this.scaleX = scaleX;
        this.scaleY = scaleY;
    }
}
