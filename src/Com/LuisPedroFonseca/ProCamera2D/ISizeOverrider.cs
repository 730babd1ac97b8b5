using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface ISizeOverrider
    {
        // ISizeOverrider's order in the camera
        int SOOrder { get; set; }

        // Overrides the size of the camera
        float OverrideSize(float deltaTime, float originalSize);
    }
}
