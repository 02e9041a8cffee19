/*
 * Holds a depth interval with its scale and Y extent. Equals compares only the depths and the
 * scale, ignoring startY and endY.
 */
using System;
namespace RalteTec.GeoMineralMap.Histgram
{
    
    public struct SubScale
    {
        public double startDepth;
        public double endDepth;
        public double scale;
        public double startY;
        public double endY;

        public bool Equals(SubScale subScale)
        {
            return startDepth.Equals(subScale.startDepth) &&
                endDepth.Equals(subScale.endDepth) &&
                scale.Equals(subScale.scale);
        }
    }
}
