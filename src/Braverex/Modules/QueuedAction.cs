/*
 * Serializable description of one queued robot action, with type defaulting to MOVE and wheel to
 * both. The NonSerialized fields hold progress for an action being run. Serializers skip them, so
 * a deserialized instance starts with all of them at default values.
 */
using System;
using UnityEngine;
using Braverex.Utils;

namespace Braverex.Modules
{
  [Serializable]
  public class QueuedAction
  {
      public string id = "";
      public string type = "MOVE";
      public string wheel = "both";
      public int lspeed;
      public int rspeed;
      public int ticks;
      public float time;
      public int targetTicks;
      public int elapsedTicks;
      public int degrees;
      public int speed;
      public int pos;

      // Non-serialized runtime state
      [NonSerialized] public bool initialized;
      [NonSerialized] public float startWheelR;
      [NonSerialized] public float startWheelL;
      [NonSerialized] public float acumR;
      [NonSerialized] public float acumL;
      [NonSerialized] public float lastWheelR;
      [NonSerialized] public float lastWheelL;
      [NonSerialized] public bool rightStop;
      [NonSerialized] public bool leftStop;
      [NonSerialized] public int blockCount;
  }
}
