using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoMineralMap.Properties;
namespace RalteTec.GeoMineralMap.Histgram
{
    //模型层工厂模板
    internal class TraceMdlLayFac : TraceFacTemplate<TraceMdlLayer, THWithScale>
    {
        /// <summary>
        /// 创建一个模型层工厂对象
        /// </summary>
        public TraceMdlLayFac() : base(MapCommonAPI.GetGuidByGuidAttr(typeof(TraceMdlLayer)),
                                                Resources.ClassName_TraceMdlLayer, 25)
        {
        }
    }
}
