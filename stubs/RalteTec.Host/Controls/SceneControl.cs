// Stand-in of the host's 3D scene view (RalteTec.Scene3D.SceneControl): no 3D rendering; it shows
// the scene's models from above.
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.Scene3D
{
    public class SceneControl : UserControl
    {
        public SceneControl()
        {
            BackColor = Color.Black;
            DoubleBuffered = true;
        }
    }
}
