/*
 * Enumerations for camera options: follow axes, easing curves, transition effect direction, side
 * and shader, rail trigger mode, trigger shape, update timing, movement plane and auto-scale
 * rounding. These are declared values only, with no logic, and each member's number follows its
 * declaration order from zero.
 */
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public enum FollowMode
    {
        BothAxis,
        HorizontalAxis,
        VerticalAxis
    }

    public enum EaseType
    {
        EaseInOut,
        EaseOut,
        EaseIn,
        Linear
    }

    public enum TransitionFXDirection
    {
        Horizontal,
        Vertical
    }

    public enum TransitionFXSide
    {
        Left,
        Right,
        Up,
        Down
    }

    public enum TransitionsFXShaders
    {
        Fade,
        Circle,
        Shutters,
        Wipe,
        Blinds,
        Texture
    }

    public enum TriggerRailsMode
    {
        Disable,
        Enable
    }

    public enum TriggerShape
    {
        CIRCLE,
        RECTANGLE
    }

    public enum UpdateType
    {
        LateUpdate,
        FixedUpdate,
        ManualUpdate
    }
    
    public enum MovementAxis
    {
        XY,
        XZ,
        YZ
    }
    
    public enum AutoScaleMode
    {
        None,
        Floor,
        Ceil,
        Round
    }

}
