using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface IPositionDeltaChanger
    {
        // IPositionDeltaChanger's order in the camera
        int PDCOrder { get; set; }

        // Changes the camera delta position and returns it
        Vector3 AdjustDelta(float deltaTime, Vector3 originalDelta);
    }
}
