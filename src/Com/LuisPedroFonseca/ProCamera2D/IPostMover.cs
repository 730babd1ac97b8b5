using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface IPostMover
    {
        // IPostMover's order in the camera
        int PMOrder { get; set; }

        // Moves the camera after
        void PostMove(float deltaTime);
    }
}
