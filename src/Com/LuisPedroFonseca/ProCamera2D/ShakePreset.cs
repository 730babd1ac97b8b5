/*
 * Serializable value struct that bundles the named settings of one shake effect, so a preset can
 * be stored and edited as one unit.
 */
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    [System.Serializable]
    public struct ShakePreset
    {
        public string Name;
        public Vector3 Strength;
        public float Duration;
        public int Vibrato;
        public float Randomness;
        public float Smoothness;
        public float InitialAngle;
        public Vector3 Rotation;
        public bool IgnoreTimeScale;
    }
}
