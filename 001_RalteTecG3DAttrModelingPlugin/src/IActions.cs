/*
 * Declares the delegate signatures for mouse, point-pick, dynamic-cut and model-info callbacks;
 * CmdDynamicCut.DynamicAnalyze_MouseMove matches DynamicCutEventHandler.
 */
using RalteTec.GeoObjects.Geometry;
using RalteTec.Scene3D;
using System.Windows.Forms;
using RalteTec.UI.Controls;
namespace RalteTec.G3DAttrModeling.Plugin
{
    public delegate void GetXYEventHandler(int x, int y);
    public delegate int DynamicCutEventHandler(int mousedown, int x, int y);
    public delegate bool MouseMoveEventHandler(int x, int y);
    public delegate void MouseDownEventHandler(MouseButtons MBtn, int x, int y);
    public delegate void Dot3DEventHandler(Dot3D dot3D);
    public delegate void ModelInfoEventHandler(ModelInfo info);

  
}
