using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface IPositionOverrider
    {
        // IPositionOverrider's order in the camera
        int POOrder { get; set; }

        // Overrides the position of the camera
        Vector3 OverridePosition(float deltaTime, Vector3 originalPosition);
    }
}
