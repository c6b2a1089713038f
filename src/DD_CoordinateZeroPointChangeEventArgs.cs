/*
 * Carries the new zero point when a chart's coordinate origin moves.
 */
using System;
using UnityEngine;

public class DD_CoordinateZeroPointChangeEventArgs : EventArgs {
    public Vector2 zeroPoint;

    public DD_CoordinateZeroPointChangeEventArgs(Vector2 zeroPoint) {
        this.zeroPoint = zeroPoint;
    }
}
