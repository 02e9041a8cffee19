using System;
using System.Windows.Forms;
using RalteTec.PluginEngine;

namespace PluginHost
{
    /// <summary>
    /// The start: PluginHost &lt;gdb root&gt; loads the parts, opens every class of the GDBs under the
    /// root as a layer and shows the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: PluginHost <gdb root>");
                return 2;
            }
            Application.EnableVisualStyles();
            HostApplication app = PartLoader.Start(args[0]);
            Application.Run(new MainWindow(app));
            return 0;
        }
    }
}
