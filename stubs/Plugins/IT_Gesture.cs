// Replacement for the touch-gesture plugin (IT_Gesture): the five events and delegates OrbitCam
// subscribes to, the info fields it reads, and one method per event that raises it. The player's
// touch commands stand in for the touchscreen and call those methods.
using UnityEngine;

public class DragInfo
{
    public Vector2 pos;
    public Vector2 delta;
    public DragInfo(Vector2 pos, Vector2 delta) { this.pos = pos; this.delta = delta; }
}

public class PinchInfo
{
    public float magnitude;
    public PinchInfo(float magnitude) { this.magnitude = magnitude; }
}

public class Tap
{
    public Vector2 pos;
    public int count;
    public Tap(Vector2 pos, int count) { this.pos = pos; this.count = count; }
}

public static class IT_Gesture
{
    public delegate void DraggingHandler(DragInfo dragInfo);
    public delegate void PinchHandler(PinchInfo pinfo);
    public delegate void MFDraggingHandler(DragInfo dragInfo);
    public delegate void MultiTapHandler(Tap tap);
    public delegate void LongTapHandler(Tap tap);

    public static event DraggingHandler onDraggingE;
    public static event PinchHandler onPinchE;
    public static event MFDraggingHandler onMFDraggingE;
    public static event MultiTapHandler onMultiTapE;
    public static event LongTapHandler onLongTapE;

    public static void Dragging(DragInfo dragInfo) => onDraggingE?.Invoke(dragInfo);
    public static void Pinch(PinchInfo pinfo) => onPinchE?.Invoke(pinfo);
    public static void MFDragging(DragInfo dragInfo) => onMFDraggingE?.Invoke(dragInfo);
    public static void MultiTap(Tap tap) => onMultiTapE?.Invoke(tap);
    public static void LongTap(Tap tap) => onLongTapE?.Invoke(tap);
}
