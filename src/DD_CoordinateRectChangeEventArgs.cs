/*
 * Carries the new pixel rectangle of a chart's view when its coordinate area changes.
 */
using System;
using UnityEngine;

public class DD_CoordinateRectChangeEventArgs : EventArgs {
    public Rect viewRectInPixel;

    public DD_CoordinateRectChangeEventArgs(Rect newRect) {
        viewRectInPixel = newRect;
    }
}
