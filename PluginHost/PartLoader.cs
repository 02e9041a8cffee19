using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RalteTec.PluginEngine;

namespace PluginHost
{
    /// <summary>
    /// The host's part: loads the plug-in assemblies, creates their bars and commands, registers
    /// them in the plug-in container by full type name and calls OnCreate.
    /// </summary>
    public static class PartLoader
    {
        /// <summary>The parts the start loads.</summary>
        public static readonly string[] Parts = { "RalteTec.GeoMineralMap", "RalteTec.G3DAttrModeling.Plugin", "RalteTec" };

        /// <summary>Makes the application, loads every part and opens the GDBs under the root.</summary>
        public static HostApplication Start(string gdbRoot)
        {
            HostApplication app = new HostApplication();
            foreach (string part in Parts)
                Load(app, Assembly.Load(part));
            if (gdbRoot != null) app.OpenGdbRoot(gdbRoot);
            return app;
        }

        public static void Load(HostApplication app, Assembly asm)
        {
            PluginContainer pc = app.PluginContainer;
            foreach (Type t in asm.GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
            {
                if (typeof(IToolBar).IsAssignableFrom(t)) pc.ToolBars[t.FullName] = (IToolBar)Activator.CreateInstance(t);
                else if (typeof(IMenuBar).IsAssignableFrom(t)) pc.MenuBars[t.FullName] = (IMenuBar)Activator.CreateInstance(t);
                else if (typeof(ICommand).IsAssignableFrom(t)) pc.Commands[t.FullName] = (ICommand)Activator.CreateInstance(t);
            }
            foreach (ICommand cmd in pc.Commands.Values.Where(c => c.GetType().Assembly == asm).ToList())
                cmd.OnCreate(app);
        }

        /// <summary>The commands a bar lists, in its order (empty slots and unknown keys left out).</summary>
        public static List<ICommand> CommandsOf(PluginContainer pc, IBar bar)
        {
            List<ICommand> cmds = new List<ICommand>();
            foreach (IItem item in bar.IItems ?? new IItem[0])
            {
                ICommand cmd;
                if (item != null && item.Key != null && pc.Commands.TryGetValue(item.Key, out cmd)) cmds.Add(cmd);
            }
            return cmds;
        }
    }
}
