using System.Linq;
using System.Windows.Forms;
using PluginHost;
using RalteTec.PluginEngine;
using Xunit;

namespace RalteTec.Tests
{
    /// <summary>The start: the parts load, every class of the GDBs opens as a layer, the tree chooses the active layer.</summary>
    public class HostTests
    {
        [Fact]
        public void StartOpensEveryClassAndTheTreeChoosesTheActiveLayer()
        {
            string root = TestKit.NewRoot();
            string pnt = TestKit.WriteClass("g1/sfcls/holes", "Pnt\t2052", "code", "1 1\t\tZK1");
            TestKit.WriteClass("g1/ds/d1/sfcls/lines", "Lin\t0", "", "0 0,1 1\t");
            TestKit.WriteClass("g2/acls/texts", "Ann\t0", "Text", "0 0\t\tA");
            TestKit.OnUi(() =>
            {
                HostApplication app = PartLoader.Start(root);
                using (MainWindow win = new MainWindow(app))
                {
                    win.Show();
                    Application.DoEvents();
                    Assert.Equal(3, app.Map.LayerCount);
                    Assert.Equal(3, app.LayerTree.Nodes.Count);
                    int changes = 0;
                    app.StateManager.StateChangedEvent += (s, e) => changes++;
                    Assert.True(app.LayerTree.ChooseLayer(pnt));
                    Assert.Equal(pnt, app.ActiveLayer.URL);
                    Assert.Equal(2052, app.ActiveLayer.LayerType);
                    Assert.Equal(1, changes);
                    Assert.Contains(win.Controls.OfType<SplitContainer>().First().Panel1.Controls.Cast<Control>(), c => c == app.LayerTree);
                }
            });
        }
    }
}
