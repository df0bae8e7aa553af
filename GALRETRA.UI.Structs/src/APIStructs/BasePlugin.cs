/*
 * Discovers every concrete UserControl type in the assembly that declares T, registers each under
 * its simple type name, and lets callers fetch one lazily created, cached instance per name
 * through the string indexer. Start must run before the indexer can find anything, because Start
 * is what fills UserControlMap. A second call to Start throws on the names already added. Stop
 * forwards Stop only to instances already created through the indexer that implement
 * IPluginLifeCycle. Enumerating the plugin yields the registered name and type pairs.
 */
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Structs.APIStructs
{
    /// <summary>
    /// 插件顶级类，所有插件均继承此类
    /// </summary>
    public abstract class BasePlugin<T> : IPlugin, IEnumerable<KeyValuePair<string, Type>>
    {
        /// <summary>
        /// Keyed by Type.Name without the namespace, so two UserControls with the same name in
        /// different namespaces make Dictionary.Add in Start throw.
        /// </summary>
        public Dictionary<string, Type> UserControlMap { get; set; } = new Dictionary<string, Type>();

        private readonly Dictionary<string, FrameworkElement> frameworkElementMap = new Dictionary<string, FrameworkElement>();

        public FrameworkElement this[string controlName]
        {
            get
            {
                try
                {
                    if (frameworkElementMap.TryGetValue(controlName, out FrameworkElement frameworkElement))
                    {
                        return frameworkElement;
                    }
                    else if (UserControlMap.TryGetValue(controlName, out Type type))
                    {
                        // CreateInstance needs a public parameterless constructor. If it or the
                        // constructor throws, nothing is cached, the catch shows the message and
                        // returns null, and the next lookup tries again.
                        frameworkElementMap[controlName] = Activator.CreateInstance(type).As<FrameworkElement>();
                    }
                    else
                    {
                        return null;
                    }

                    return frameworkElementMap[controlName];
                }
                catch (Exception e)
                {
                    CSS.Toast.Show(e.Message);
                    return null;
                }
            }
        }

        public virtual void Start()
        {
            var types = Assembly.GetAssembly(typeof(T)).GetTypes();
            foreach (Type item in types)
            {
                if (item.IsInterface)
                    continue;
                if (item.IsAbstract)
                    continue;
                if (typeof(UserControl).IsAssignableFrom(item))
                {
                    UserControlMap.Add(item.Name, item);
                }
            }
        }

        public void Stop()
        {
            if (UserControlMap.IsEmpty())
            {
                return;
            }
            foreach (FrameworkElement element in frameworkElementMap.Values)
            {
                // Tests each created instance.
                if (element is IPluginLifeCycle plugin)
                {
                    plugin.Stop();
                }
            }
        }

        public IEnumerator<KeyValuePair<string, Type>> GetEnumerator()
        {
            return UserControlMap?.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
