using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface IPreMover
    {
        // IPreMover's order in the camera
        int PrMOrder { get; set; }

        // Moves the camera before
        void PreMove(float deltaTime);
    }
}
