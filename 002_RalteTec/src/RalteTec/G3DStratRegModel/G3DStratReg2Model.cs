/*
 * Comparers for sorting borehole layers by top depth, from largest to smallest, and for sorting
 * layer attributes by level code.
 */
using System;
using System.Collections.Generic;
using RalteTec.Geologic.Model.ArealModel;

namespace RalteTec.G3DStratRegModel
{
    public class LayerComparer : IComparer<GeoBoreHoleLayer>
    {
        public int Compare(GeoBoreHoleLayer x, GeoBoreHoleLayer y)
        {
            double dCha = x.dTopDepth - y.dTopDepth;
            // Depths within 0.00001 of each other count as equal, so values that differ only by
            // rounding compare as 0.
            if (Math.Abs(dCha) < 0.00001)
                return 0;

            // A larger top depth returns -1, so it sorts first. For example, 12.5 comes before
            // 3.0.
            if (dCha > 0.00001)
                return -1;

            return 1;
        }
    } 

    public class LayAttComparer : IComparer<GeoCBaseLayAttStru>
    {
        public int Compare(GeoCBaseLayAttStru x, GeoCBaseLayAttStru y)
        {
            return x.szLevelCode.CompareTo(y.szLevelCode);
        }
    } 
}
