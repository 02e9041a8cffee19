using System;
using System.Collections.Generic;
using RalteTec.GeoObjects;
using RalteTec.GeoMineralMap.CommonFunction;

namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// 语句数据轨迹道（为地层/岩性/矿层等多条相似的基类）
    /// </summary>
    public abstract class TraceLayerBase : TraceBase
    {
        #region 虚方法
        /// <summary>
        /// 增加一个地层/岩性/矿层
        /// </summary>
        /// <param name="topDepth"></param>
        /// <param name="btmDepth"></param>
        /// <param name="objData"></param>
        /// <returns>返回地层的索引,－1表示失败</returns>
        public abstract int AddLayer(double topDepth, double btmDepth, object objData = null);


        public abstract bool SetLayerData(int idxLay, double? topDepth = null, double? btmDepth = null);
        public abstract bool GetLayerData(int idxLay, ref double topDepth, ref double btmDepth);
        public abstract bool SetLayerData(int idxLay, object objData);
        public abstract bool GetLayerData(int idxLay, ref object objData);

        /// <summary>
        /// 移动指定地层
        /// </summary>
        /// <param name="idxLay"></param>
        /// <param name="distance"></param>
        public abstract bool MoveLayer(int idxLay, double distance);

        /// <summary>
        /// 删除指定地层/岩性/矿层
        /// </summary>
        /// <param name="idxLay"></param>
        public abstract bool DeleteLayer(int idxLay);

        /// <summary>
        /// 拆分指定地层/岩性/矿层
        /// </summary>
        /// <param name="idxLay"></param>
        public abstract bool SplitLayer(int idxLay);

        /// <summary>
        /// 将指定层与前层合并
        /// </summary>
        /// <param name="idxLay"></param>
        public abstract bool MergePreLayer(int idxLay);

        /// <summary>
        /// 将指定层与后层合并
        /// </summary>
        /// <param name="idxLay"></param>
        public abstract bool MergeNextLayer(int idxLay);
        #endregion

        #region 构造函数
        protected TraceLayerBase()
        {
        }
        #endregion

        #region 需要在子类重写的方法
        /// <summary>
        /// 选取指定要素对象（非底层要素对象与批训读取时选择）
        /// </summary>
        /// <param name="idxLay"></param>
        public virtual void SelectLayer(int idxLay)
        {
        }

        /// <summary>
        /// 取消要素被选
        /// </summary>
        public virtual void CancelSelectLay()
        {
        }

        /// <summary>
        /// 删除选中的层
        /// </summary>
        /// <returns></returns>
        public virtual bool DeleteSelectLay()
        {
            // Returns false when nothing is selected. The base GetSelectLayIdx always returns -1,
            // so only an override lets this delete anything.
            int idxLay = GetSelectLayIdx();

            if (idxLay >= 0)
            {
                // The selection is cancelled before the layer is removed, so it never refers to an
                // index that has been deleted or shifted.
                CancelSelectLay();
                
                return DeleteLayer(idxLay);
            }

            return false;
        }

        /// <summary>
        /// 获取当前选中的层
        /// </summary>
        /// <returns></returns>
        public virtual int GetSelectLayIdx()
        {
            // -1 means no layer is selected.
            return -1;
        }

        /// <summary>
        /// 增加高亮层
        /// </summary>
        /// <param name="idxLay"></param>
        public virtual void AddHilightLayer(int idxLay)
        {
        }

        /// <summary>
        /// 高亮显示所有列
        /// </summary>
        /// <param name="disp"></param>
        public virtual void HilightLayers(GeoMap.Display disp)
        {
        }
        #endregion

        #region 需要在子类组织数据的方法
        /// <summary>
        /// 增加的高亮层
        /// </summary>
        List<Int32> hilightLayerIdx = new List<Int32>();
        #endregion

        #region 重写基类等需要子类激活响应函数访问的属性或方法
        /// <summary>
        /// The list is handed out by reference; derived classes add to it and clear it in place.
        /// </summary>
        internal List<Int32> HilightLayerIdx
        {
            get
            {
                return hilightLayerIdx;
            }
        }

        /// <summary>
        /// 取消道选中效果
        /// </summary>
        public override void CancelSelEffect()
        {
            // The base class clears the head's selection effect, then the layer selection is
            // cleared as well.
            base.CancelSelEffect();

            CancelSelectLay();
        }
        #endregion
    }
}
