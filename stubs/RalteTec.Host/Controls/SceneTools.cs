// Stand-in of the host's scene tools (RalteTec.Scene3D.BasTool, PickTool and the pick results):
// a tool gets the scene view's mouse events; PickTool hit-tests the visible models from above.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.VolumeModel;

namespace RalteTec.Scene3D
{
    public class ToolEventArgs : EventArgs { }
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);

    public class BasTool : IDisposable
    {
        public event ToolEventHandler Unactive;
        public event ToolEventHandler Cancel;

        public bool Started { get; private set; }
        public virtual void Start() { Started = true; }
        public virtual void Stop() { Started = false; }
        public virtual int OnContextMenu(int X, int Y) { return 0; }
        public virtual int OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && Cancel != null) Cancel(this, new ToolEventArgs());
            return 0;
        }
        public virtual int OnMouseDown(object sender, MouseEventArgs e) { return 0; }
        public virtual int OnMouseMove(object sender, MouseEventArgs e) { return 0; }
        public virtual int OnMouseUp(object sender, MouseEventArgs e) { return 0; }

        /// <summary>Another tool replaced this one.</summary>
        internal void Deactivate() { if (Unactive != null) Unactive(this, new ToolEventArgs()); }

        public void Dispose() { }
    }

    public class ModelInfo
    {
        public int LayerIndex { get; set; }
        public long ModelID { get; set; }
        public int SddEntity { get; set; }
    }

    public class Result3D
    {
        public Dot3D LocalPos { get; set; }
        public ModelInfo Info { get; set; }
    }

    public class Result3DSet
    {
        private readonly List<Result3D> items = new List<Result3D>();
        internal void Add(Result3D r) { items.Add(r); }
        public int Num { get { return items.Count; } }
        public Result3D this[int i] { get { return items[i]; } }
    }

    public class Pick3DEventArgs : EventArgs
    {
        public bool IsSuccess { get; set; }
        public Result3DSet Sel3DSet { get; set; }
    }

    /// <summary>Picks the visible model under a left click.</summary>
    public class PickTool : BasTool
    {
        public delegate void PickHandler(object sender, Pick3DEventArgs e);
        public event PickHandler Picked;

        private readonly SceneControl control;

        public PickTool(SceneControl control) { this.control = control; }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!Started || e.Button != MouseButtons.Left || control == null) return 0;
            Dot3D pos;
            GeoVolumeMdl mdl = control.HitModel(e.X, e.Y, out pos);
            Result3DSet set = new Result3DSet();
            if (mdl != null)
                set.Add(new Result3D { LocalPos = pos, Info = new ModelInfo { LayerIndex = 0, ModelID = mdl.ModelID } });
            if (Picked != null) Picked(this, new Pick3DEventArgs { IsSuccess = set.Num > 0, Sel3DSet = set });
            return 1;
        }
    }
}
