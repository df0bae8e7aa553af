/*
 * Discovers plugin assemblies in the application base directory and exposes their controls as menu
 * entries that open in separate windows. The PluginManager constructor loads every file matching
 * "*.Plugin.*.dll", instantiates the first type in each that implements IPlugin, and stores it
 * under the file name. Start starts each plugin and then builds one PluginModel for every control
 * name the plugin enumerates. A PluginModel's command asks the manager's indexer for the control,
 * wraps it in a window and tracks whether that window is open, so a repeated command activates it
 * instead of opening another. Stop stops the plugins and drops both collections.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls.ConUtils
{
    /// <summary>
    /// 插件实例
    /// </summary>
    public class PluginModel
    {
        /// <summary>
        /// The command is built here so every model carries its own open/close state for one plugin
        /// control.
        /// </summary>
        public PluginModel(PluginType pluginType, PluginControlType pluginControlType)
        {
            this.PluginType = pluginType;
            this.PluginControlType = pluginControlType;
            this.PluginCommand = new RelayCommand(DoPluginCommand);
        }

        /// <summary>
        /// 插件操作命令
        /// </summary>
        public RelayCommand PluginCommand { get; private set; }

        /// <summary>
        /// 插件控制器类型
        /// </summary>
        public PluginControlType PluginControlType { get; private set; }

        /// <summary>
        /// 插件类型
        /// </summary>
        public PluginType PluginType { get; private set; }

        /// <summary>
        /// 是否已显示窗口
        /// </summary>
        private bool hasShow = false;

        /// <summary>
        /// 插件容器
        /// </summary>
        private Window window = null;

        /// <summary>
        /// 插件操作
        /// </summary>
        private void DoPluginCommand()
        {
            // While the window is open the command only brings it to the front; otherwise a fresh
            // window is built around the control.
            if (!this.hasShow)
            {
                // Returns null when no plugin is stored under this type's description, in which
                // case nothing opens.
                FrameworkElement control = PluginManager.Instance[this.PluginType, this.PluginControlType];
                if (control != null)
                {
                    IPluginLifeCycle pluginLifeCycle = control as IPluginLifeCycle;
                    // Run is called before the window is shown; Pause is called from the Closed
                    // handler, so the plugin's lifecycle follows the window.
                    if (pluginLifeCycle != null) // 如需生命周期控制，则执行该操作
                        pluginLifeCycle.Run();
                    this.window = new WindowBase()
                    {
                        Content = control,
                        Title = PluginControlType.GetDescription(),
                        WindowStyle = WindowStyle.SingleBorderWindow,
                        Width = 1024,
                        Height = 768,
                        MinWidth = 500,
                        MinHeight = 300,
                        Padding = new System.Windows.Thickness(5)
                    };
                    this.hasShow = true; // 已显示打开插件窗口,并将状态进行更新
                    window.Closed += (sender, e) =>
                    {
                        // Detaching the control from the closed window lets it be placed in a new
                        // window later, because a WPF element can have only one logical parent.
                        window.Content = null;
                        // Resetting the flag makes the next command build a new window, since a
                        // closed WPF window cannot be shown again.
                        this.hasShow = false; // 窗口被关闭，并将状态进行更新
                        IPluginLifeCycle closedPluginLifeCycle = control as IPluginLifeCycle;
                        if (closedPluginLifeCycle != null) // 如需生命周期控制，则执行该操作
                            closedPluginLifeCycle.Pause();
                    };
                    window.Show();
                }
            }
            else
            {
                window.Activate();
            }

        }
    }

    /// <summary>
    /// 插件管理器
    /// </summary>
    public class PluginManager
    {
        static PluginManager instance;
        /// <summary>
        /// Keyed by the plugin assembly's file name, e.g. "A.Plugin.B.dll"; the indexer and Start
        /// both treat that key as the PluginType's description or name.
        /// </summary>
        Dictionary<string, IPlugin> plugins = new Dictionary<string, IPlugin>();
        /// <summary>
        /// 插件实例列表
        /// </summary>
        public DispatcherObservableCollection<PluginModel> PluginModelList { get; set; } = new DispatcherObservableCollection<PluginModel>();
        private PluginManager()
        {
            // 1. 以*.Plugin.*.dll形式进行加载程序集
            string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.Plugin.*.dll");
            // 2. 检测是否包含更加合适操作集
            if (!files.IsEmpty())
            {
                Type pluginType = typeof(IPlugin);
                foreach (string file in files)
                {
                    // Only the first type assignable to IPlugin in each assembly is used; an
                    // assembly without one is skipped.
                    Type type = Assembly.LoadFrom(file)
                        .GetTypes().FirstOrDefault(i => pluginType.IsAssignableFrom(i));
                    if (type != null)
                    {
                        plugins.Add(new FileInfo(file).Name, Activator.CreateInstance(type).As<IPlugin>());
                    }
                }
            }
        }

        /// <summary>
        /// 获取插件单例
        /// </summary>
        public static PluginManager Instance
        {
            get
            {
                // The first access performs the directory scan and assembly loading; later
                // accesses reuse the same instance.
                if (instance == null)
                    instance = new PluginManager();
                return instance;
            }
        }

        /// <summary>
        /// 获取工具箱可视状态
        /// </summary>
        public Visibility ToolBoxVisibility
        {
            get
            {
                // The toolbox is hidden when no plugin assembly provided an IPlugin type.
                if (!this.plugins.IsEmpty())
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 根据插件模块、插件控制器获取相应的控件
        /// </summary>
        /// <param name="pluginType">插件类型</param>
        /// <param name="pluginControlType">插件控制器类型</param>
        /// <returns></returns>
        public FrameworkElement this[PluginType pluginType, PluginControlType pluginControlType]
        {
            get
            {
                string description = pluginType.GetDescription();
                // The lookup succeeds only when the PluginType's description equals the file name
                // the plugin was stored under; the control itself is found by the control type's
                // enum name.
                if (plugins.ContainsKey(description))
                    return plugins[description][pluginControlType.ToString()];
                else
                    return null;
            }
        }

        /// <summary>
        /// 启动
        /// </summary>
        public void Start()
        {
            if (!plugins.IsEmpty())
            {
                foreach (var item in plugins)
                {
                    // All plugins are started before any model is built, so the menu list appears
                    // only after every Start call returns.
                    item.Value.Start();
                }
            }
            // 启动完毕开始生成插件列表
            foreach (KeyValuePair<string, IPlugin> plugin in plugins)
            {
                foreach (KeyValuePair<string, Type> control in plugin.Value)
                {
                    // Keys that do not parse as the enums fall back to their default values
                    // through GetValueOrDefault.
                    PluginModelList.Add(new PluginModel(plugin.Key.ToEnum<PluginType>()
                        .GetValueOrDefault(), control.Key.ToEnum<PluginControlType>().GetValueOrDefault()));
                }
            }
        }

        /// <summary>
        /// 销毁
        /// </summary>
        public void Stop()
        {
            try
            {
                // With no plugins loaded nothing is stopped or cleared and the model list stays as
                // it is.
                if (!plugins.IsEmpty())
                {
                    foreach (IPlugin item in plugins.Values)
                    {
                        item.Stop();
                    }
                    plugins.Clear();
                    // After this the indexer, Start and ToolBoxVisibility can no longer use the
                    // dictionary, so Stop ends the manager's working life.
                    plugins = null;
                    PluginModelList.Clear();
                    PluginModelList = null;
                }
            }
            catch (Exception ex)
            {
                // A failure in any plugin's Stop skips the remaining plugins and the clearing, and
                // is only logged.
                AppLog.ShellLogger.Error(ex);
            }
        }
    }
}
