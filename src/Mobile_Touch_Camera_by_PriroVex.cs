using UnityEngine;

public enum ConstraintAxis {
X,
Y,
Z
}

/// <summary>
/// Two-finger gestures pass through WaitingForMovement before zooming or rotating.
/// </summary>
public enum ControlState {
WaitingForFirstTouch,
WaitingForSecondTouch,
MovingCharacter,
WaitingForMovement, // both fingers are touching, but haven't moved far enough for a gesture
ZoomingCamera,
RotatingCamera,
WaitingForNoFingers // Intermittent state until both fingers have been lifted
}
