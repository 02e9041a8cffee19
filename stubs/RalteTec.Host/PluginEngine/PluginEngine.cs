// Stand-in of the host's plug-in engine (RalteTec.PluginEngine): the interfaces the parts implement
// and the application's state manager and plug-in container, which keep real state.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace RalteTec.PluginEngine
{
    public interface IPlugin { }

    public interface ICommand : IPlugin
    {
        Bitmap Bitmap { get; }
        string Caption { get; }
        string Category { get; }
        bool Checked { get; }
        bool Enabled { get; }
        string Message { get; }
        string Name { get; }
        string Tooltip { get; }
        void OnClick();
        void OnCreate(IApplication hook);
    }

    public interface IItem
    {
        string Key { get; set; }
        bool Group { get; set; }
        bool ShowLargeImage { get; set; }
    }

    public class Item : IItem
    {
        public string Key { get; set; }
        public bool Group { get; set; }
        public bool ShowLargeImage { get; set; }
    }

    public interface IBar : IPlugin
    {
        string AttachContentsViewKey { get; }
        string Caption { get; }
        IItem[] IItems { get; }
        string Name { get; }
    }

    public interface IToolBar : IBar { }
    public interface IMenuBar : IBar { }

    public class StateEventArgs : EventArgs
    {
        public Dictionary<object, object> _Dictionary = new Dictionary<object, object>();
    }

    public class ApplicationClosingEventArgs : EventArgs { }

    public delegate void StateChangedHandler(object sender, StateEventArgs e);
    public delegate void ApplicationLoadedHandler();
    public delegate void ApplicationClosingHandler(ApplicationClosingEventArgs args);

    public class StateManager
    {
        public event StateChangedHandler StateChangedEvent;

        /// <summary>Tells every subscriber that the host's state changed.</summary>
        public void OnStateChanged(object sender, StateEventArgs e)
        {
            StateChangedEvent?.Invoke(sender, e ?? new StateEventArgs());
        }
    }

    /// <summary>The loaded plug-ins by full type name, and their enabled and shown states.</summary>
    public class PluginContainer
    {
        public Dictionary<string, ICommand> Commands { get; } = new Dictionary<string, ICommand>();
        public IDictionary<string, IToolBar> ToolBars { get; } = new Dictionary<string, IToolBar>();
        public IDictionary<string, IMenuBar> MenuBars { get; } = new Dictionary<string, IMenuBar>();

        private readonly Dictionary<IPlugin, bool> enabled = new Dictionary<IPlugin, bool>();
        private readonly Dictionary<IPlugin, bool> visible = new Dictionary<IPlugin, bool>();

        /// <summary>Raised on each enable or show change, with the plug-in.</summary>
        public event Action<IPlugin> PluginStateChanged;

        public void PluginEnable(IPlugin plugin, bool enable)
        {
            if (plugin == null) return;
            enabled[plugin] = enable;
            HostApplication.Log("PluginEnable " + plugin.GetType().FullName + " " + enable);
            PluginStateChanged?.Invoke(plugin);
        }

        public void PluginVisible(IPlugin plugin, bool show)
        {
            if (plugin == null) return;
            visible[plugin] = show;
            HostApplication.Log("PluginVisible " + plugin.GetType().FullName + " " + show);
            PluginStateChanged?.Invoke(plugin);
        }

        /// <summary>Whether a plug-in is enabled: as PluginEnable last said, else as its own Enabled says.</summary>
        public bool IsEnabled(IPlugin plugin)
        {
            bool b;
            if (enabled.TryGetValue(plugin, out b)) return b;
            ICommand cmd = plugin as ICommand;
            return cmd == null || cmd.Enabled;
        }

        public bool IsVisible(IPlugin plugin)
        {
            bool b;
            return !visible.TryGetValue(plugin, out b) || b;
        }
    }

    public interface IApplication
    {
        StateManager StateManager { get; }
        PluginContainer PluginContainer { get; }
        event ApplicationLoadedHandler ApplicationLoadedEvent;
        event ApplicationClosingHandler ApplicationClosingEvent;
    }
}
