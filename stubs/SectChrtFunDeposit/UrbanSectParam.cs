// Stand-in of the section/column chart library SectChrtFunDeposit, not the library itself: written
// from its callers in 002 (SectPropertyForm, MakeZkSectMode).
namespace SectChrtFunDeposit
{
    /// <summary>
    /// The parameters of a section chart, as SectPropertyForm fills and reads them. NewSectChart uses
    /// the name, GDB, scales, label sizes, column width and m_bDrawHist; the others are only kept
    /// (ReadSectXml / WriteSectXml).
    /// </summary>
    public class UrbanSectParam
    {
        /// <summary>The section's title and the name of the data set it is written to.</summary>
        public string m_szSectName;
        public string m_strUnitName;
        public string m_strPersonName;
        /// <summary>Boundary line URL for extrapolation (null or empty: automatic).</summary>
        public string m_strUrlESRLin;
        /// <summary>The name of the GDB the section is written to (GDBP://MapGisLocal/&lt;name&gt;).</summary>
        public string m_gdbName;
        public string m_strUser;
        public string m_strPswd;
        public string m_svcName;

        /// <summary>Horizontal scale denominator (1:n; paper millimetres = ground metres * 1000 / n).</summary>
        public double m_dScaleX;
        /// <summary>Vertical scale denominator.</summary>
        public double m_dScaleY;
        /// <summary>Title text height (paper millimetres).</summary>
        public double m_dTitleLabel;
        /// <summary>Hole code text height (paper millimetres).</summary>
        public double m_dHoleLabel;
        /// <summary>Width of a hole column (paper millimetres).</summary>
        public double m_dHistWidth;
        public double m_dSmoothValue;
        /// <summary>Buffer radius of the hole search around the section line (ground units).</summary>
        public double m_dBufR;

        public int m_lHoleLvl;
        /// <summary>Depth ruler place, 1-based (1 left, 2 right, 3 both).</summary>
        public int m_nDepthRuleType;
        public int m_lSectLvl;
        public short m_lGeoDraw;

        /// <summary>Whether the layers of each column are drawn as filled regions.</summary>
        public bool m_bDrawHist;
        public bool m_bDistanceRule;
        public bool m_bDepthRule;
        public bool m_bAutoLink;
        public bool m_bSmooth;
    }
}
