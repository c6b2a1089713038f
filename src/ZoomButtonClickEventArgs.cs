/*
 * Empty event-argument type carried by zoom button click events.
 */
using System;

public class ZoomButtonClickEventArgs : EventArgs
{
}
