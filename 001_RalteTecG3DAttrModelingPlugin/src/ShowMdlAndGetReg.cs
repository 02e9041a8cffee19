/*
 * Keeps two opposite corners picked in the 3D view and turns them into either a box drawn through
 * a volume model's view analysis object or a flat XY rectangle. SetVolumeMdl must be called before
 * ShowRectangle can draw anything. Both corners must also be set first, because ShowRectangle
 * reads them without a null check. Each ShowRectangle call first removes the box it drew before,
 * using the name that CreateSimpleRectangle returned, so this instance tracks at most one drawn
 * box.
 */
using System.Windows.Forms;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.UI.Controls;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.Geologic.Model;
using RalteTec.Scene3D;

namespace RalteTec.G3DAttrModeling.Plugin
{
    /// <summary>
    /// 显示体模型并取得操作间的所属区间
    /// </summary>
    public class ShowMdlAndGetReg
    {
        //选中平面的对角线起点
        private Dot3D m_StartDot3D = null;
        //选中平面的对角线终点
        private Dot3D m_EndDot3D = null;

        //指向体模型的指针
        private GeoVolumeMdl mdl = null;

        /// <summary>
        /// View analysis object of mdl, taken from it in SetVolumeMdl and null until then.
        /// </summary>
        GeoViewAnalysis GViewAna = null;

        //设置浏览的平面名字
        private string m_strRanName = "";
        public ShowMdlAndGetReg()
        {
        }

        /// <summary>
        /// 设置起始点
        /// </summary>
        /// <param name="dot"></param>
        public void SetCurrentStartDot3D(Dot3D dot)
        {
            // A null dot clears the corner. Otherwise the coordinates are copied into a Dot3D
            // owned by this object, so later changes to the caller's dot do not move the corner.
            if (dot == null)
            {
                m_StartDot3D = null;
                return;
            }
            if (m_StartDot3D == null)
            {
                m_StartDot3D = new Dot3D();
            }

            m_StartDot3D.X = dot.X;
            m_StartDot3D.Y = dot.Y;
            m_StartDot3D.Z = dot.Z;
        }

        /// <summary>
        /// 设置终止点
        /// </summary>
        /// <param name="dot"></param>
        public void SetCurrentEndDot3D(Dot3D dot)
        {
            if (dot == null)
            {
                m_EndDot3D = null;
                return;
            }
            if (m_EndDot3D == null)
            {
                m_EndDot3D = new Dot3D();
            }

            m_EndDot3D.X = dot.X;
            m_EndDot3D.Y = dot.Y;
            m_EndDot3D.Z = dot.Z;
        }

        /// <summary>
        /// 设置体模型
        /// </summary>
        /// <param name="mdl"></param>
        public void SetVolumeMdl(GeoVolumeMdl mdl)
        {
            this.mdl = mdl;
            // mdl must not be null here, since its view analysis is read at once.
            GViewAna = mdl.GetViewAnalysis();
        }

        /// <summary>
        /// 删除矩形
        /// </summary>
        public void DelRectangle()
        {
            // A name of one character or less counts as no box drawn, so nothing is deleted.
            // Resetting the name after deleting makes a second call do nothing.
            if (m_strRanName.Length > 1)
            {
                GViewAna.DelSimpleMdl(m_strRanName);
                m_strRanName = "";
            }
        }

        /// <summary>
        /// 显示矩形框
        /// </summary>
        public void ShowRectangle()
        {
            //清除之前的矩形框
            DelRectangle();
            GeoRangeInfo baseInfo;
            if (GViewAna == null) return;

            baseInfo = new GeoRangeInfo();//根据对角线构造矩形

            // Each axis is ordered so that Min <= Max, whichever corner was picked first. For
            // example, start (5, 2, 0) and end (1, 4, 3) give X 1..5, Y 2..4 and Z 0..3. Equal
            // values take the else branch and give a zero-width range.
            if (m_StartDot3D.X < m_EndDot3D.X)
            {
                baseInfo.MinX = m_StartDot3D.X;
                baseInfo.MaxX = m_EndDot3D.X;
            }
            else
            {
                baseInfo.MinX = m_EndDot3D.X;
                baseInfo.MaxX = m_StartDot3D.X;
            }
            if (m_StartDot3D.Y < m_EndDot3D.Y)
            {
                baseInfo.MinY = m_StartDot3D.Y;
                baseInfo.MaxY = m_EndDot3D.Y;
            }
            else
            {
                baseInfo.MinY = m_EndDot3D.Y;
                baseInfo.MaxY = m_StartDot3D.Y;
            }
            if (m_StartDot3D.Z < m_EndDot3D.Z)
            {
                baseInfo.MinZ = m_StartDot3D.Z;
                baseInfo.MaxZ = m_EndDot3D.Z;
            }
            else
            {
                baseInfo.MinZ = m_EndDot3D.Z;
                baseInfo.MaxZ = m_StartDot3D.Z;
            }

            // The returned name is kept so the next DelRectangle call can remove this box.
            m_strRanName = GViewAna.CreateSimpleRectangle(baseInfo);
        }

        /// <summary>
        /// 获取选取的矩形框
        /// </summary>
        /// <returns></returns>
        public Rect GetSelectedRect()
        {
            Rect rect = new Rect();
            // Only X and Y are used, ordered the same way as in ShowRectangle, and Z is dropped.
            // If either corner is unset, the result is null.
            if (m_StartDot3D != null && m_EndDot3D != null)
            {

                if (m_StartDot3D.X < m_EndDot3D.X)
                {
                    rect.XMin = m_StartDot3D.X;
                    rect.XMax = m_EndDot3D.X;
                }
                else
                {
                    rect.XMin = m_EndDot3D.X;
                    rect.XMax = m_StartDot3D.X;
                }
                if (m_StartDot3D.Y < m_EndDot3D.Y)
                {
                    rect.YMin = m_StartDot3D.Y;
                    rect.YMax = m_EndDot3D.Y;
                }
                else
                {
                    rect.YMin = m_EndDot3D.Y;
                    rect.YMax = m_StartDot3D.Y;
                }
            }
            else
            {
                rect = null;
            }

            return rect;
        }        
    }
}
