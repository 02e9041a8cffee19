// Stand-in of the section/column chart library SectChrtFunDeposit, not the library itself: written
// from its callers in 002 (MakeZk3DMode, SectPropertyForm, DTTranslator).
using RalteTec.GeoObjects.Geometry;

namespace SectChrtFunDeposit
{
    /// <summary>
    /// One borehole as the selection functions of SectChartFunAPI return it: its code, depth (metres),
    /// collar (X, Y, Z), type and remark, copied from the borehole point class.
    /// </summary>
    public class BHoleInfo
    {
        public string strHoleCode;
        public double dDepth;
        public Dot3D d3dBBHCoord = new Dot3D();
        public short sHoleType;
        public string strRemark;
    }
}
