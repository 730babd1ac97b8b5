/*
 * Four corner points of a box, kept together as one value-type struct.
 */
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public struct RaycastOrigins
    {
        public Vector3 TopRight;
        public Vector3 TopLeft;   
        public Vector3 BottomRight;
        public Vector3 BottomLeft;
    }
}
