using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface ISizeDeltaChanger
    {
        // ISizeDeltaChanger's order in the camera
        int SDCOrder { get; set; }

        // Changes the camera delta size and returns it
        float AdjustSize(float deltaTime, float originalDelta);
    }
}
