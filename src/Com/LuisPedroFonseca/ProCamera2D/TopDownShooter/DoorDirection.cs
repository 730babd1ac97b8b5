/*
 * Four directions a door can face: left, right, up and down.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;
#pragma warning disable

namespace Com.LuisPedroFonseca.ProCamera2D.TopDownShooter
{
    public enum DoorDirection
    {
        Left,
        Right,
        Up,
        Down
    }
}
