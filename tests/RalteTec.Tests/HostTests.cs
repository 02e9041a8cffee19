using System.Linq;
using System.Windows.Forms;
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
            TestKit.OnUi(() =>
            {
                HostApplication app = TestKit.App;
                string[] urls = app.Map.Layers.Select(l => l.URL).ToArray();
                Assert.Contains(TestKit.Url("t/ras/grade"), urls);
                Assert.Contains(TestKit.Url("t/ds/d1/sfcls/lines"), urls);
                Assert.Equal(app.Map.LayerCount, app.LayerTree.Nodes.Count);
                int changes = 0;
                StateChangedHandler count = (s, e) => changes++;
                app.StateManager.StateChangedEvent += count;
                TestKit.Choose(TestKit.Url("t/sfcls/samples"));
                app.StateManager.StateChangedEvent -= count;
                Assert.Equal(TestKit.Url("t/sfcls/samples"), app.ActiveLayer.URL);
                Assert.Equal(1, changes);
                Assert.Contains(TestKit.Window.Controls.OfType<SplitContainer>().First().Panel1.Controls.Cast<Control>(), c => c == app.LayerTree);
            });
        }
    }
}
