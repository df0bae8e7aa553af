/*
 * Attached properties that remember a lock flag for bound input controls across views and,
 * optionally, across runs. Each control gets a key built from its DataContext type name and
 * binding path. IsLocked changes write that key into the shared LockedMap; LockerVisibility
 * becoming Visible pushes a stored flag back into IsLocked, and becoming Hidden or Collapsed
 * forgets it. With auto save on, Initialize loads the map from a JSON file beside the executable,
 * and each map change flips DelaySave, whose callback rewrites the file. Initialize sets
 * IsAutoSave and creates DelaySave; until it runs nothing is persisted.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using GALRETRA.UI.Utility;

using Newtonsoft.Json;

namespace GALRETRA.UI.CSS
{
    public class LockerManager
    {
        private const string SaveFile = "LockerManager.lock";

        /// <summary>
        /// Binds two-way by default, so when a stored flag is pushed in through SetIsLocked a bound
        /// source property is updated too.
        /// </summary>
        public static readonly DependencyProperty IsLockedProperty = DependencyProperty.RegisterAttached("IsLocked", typeof (bool), typeof (LockerManager), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsLockedPropertyChanged));
        public static readonly DependencyProperty LockerVisibilityProperty = DependencyProperty.RegisterAttached("LockerVisibility", typeof (Visibility), typeof (LockerManager), new PropertyMetadata(Visibility.Collapsed, OnLockerVisibilityPropertyChanged));
        public static bool IsAutoSave { get; private set; }
        /// <summary>
        /// A control's key is computed once and kept while the control lives; later DataContext or
        /// binding changes do not change it. The table holds the controls weakly, so closed views
        /// are still collected.
        /// </summary>
        private static readonly ConditionalWeakTable<DependencyObject, string> ControlKeyMap = new ConditionalWeakTable<DependencyObject, string>();
        private static readonly object syncObject = new object();
        private static DelayNotification<bool> DelaySave;

        /// <summary>
        /// key:DataContext类型名.propertyName
        /// </summary>
        private static ConcurrentDictionary<string, bool> LockedMap = new ConcurrentDictionary<string, bool>();

        private static string path;

        private static string saveText;

        public static bool GetIsLocked(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsLockedProperty);
        }

        public static Visibility GetLockerVisibility(DependencyObject obj)
        {
            return (Visibility)obj.GetValue(LockerVisibilityProperty);
        }

        public static void Initialize(bool isAutoSave)
        {
            try
            {
                IsAutoSave = isAutoSave;
                if (isAutoSave)
                {
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SaveFile);
                    // A missing file is created empty and nothing is loaded; an existing file's
                    // text is kept in saveText, which the save callback also uses to skip
                    // unchanged writes.
                    if (!File.Exists(path))
                    {
                        File.Create(path).Dispose();
                    }
                    else
                    {
                        saveText = File.ReadAllText(path);
                    }
                    if (!saveText.IsEmpty())
                    {
                        try
                        {
                            // Unreadable JSON is ignored and the map keeps its previous contents,
                            // which are empty on first use.
                            LockedMap = new ConcurrentDictionary<string, bool>(JsonHelper.ToObject<Dictionary<string, bool>>(saveText));
                        }
                        catch
                        {
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
            // Created whether or not auto save is on and even after a failure above; the callback
            // itself checks IsAutoSave and ignores the bool it is given. It serializes the whole
            // map under syncObject and writes only when the JSON differs from the last text read
            // or written.
            DelaySave = new DelayNotification<bool>(value =>
                                                    {
                                                        if (IsAutoSave)
                                                        {
                                                            lock (syncObject)
                                                            {
                                                                var json = JsonHelper.ToJson(LockedMap, Formatting.Indented);
                                                                if (json == saveText)
                                                                {
                                                                    return;
                                                                }
                                                                saveText = json;
                                                                File.WriteAllText(path, json);
                                                            }
                                                        }
                                                    }, false, 600, false)
            {
                IsForceRefrush = false
            };
        }

        public static void SetIsLocked(DependencyObject obj, bool value)
        {
            obj.SetValue(IsLockedProperty, value);
        }

        public static void SetLockerVisibility(DependencyObject obj, Visibility value)
        {
            obj.SetValue(LockerVisibilityProperty, value);
        }

        /// <summary>
        /// Builds the key from the DataContext type name, a dot and the binding path of the
        /// control's main value property: a TextBox whose Text binds to Name under a
        /// CustomerViewModel gets "CustomerViewModel.Name". Types are tested in this order and the
        /// first match decides the property. A control without that binding returns null and is not
        /// cached, so a later call tries again; a null DataContext gives ".Name", and an unmatched
        /// control type gives ".".
        /// </summary>
        private static string GetKey(DependencyObject d)
        {
            string result;
            if (!ControlKeyMap.TryGetValue(d, out result))
            {
                string path = null;
                string typeName = null;
                var box = d as NumBox;
                if (box != null)
                {
                    var bindingExpression = box.GetBindingExpression(NumBox.ValueProperty);
                    if (bindingExpression == null)
                        return null;
                    path = bindingExpression.ParentBinding.Path.Path;
                    typeName = box.DataContext?.GetType().Name;
                }
                else
                {
                    var textBox = d as TextBox;
                    if (textBox != null)
                    {
                        var bindingExpression = textBox.GetBindingExpression(TextBox.TextProperty);
                        if (bindingExpression == null)
                            return null;
                        path = bindingExpression.ParentBinding.Path.Path;
                        typeName = textBox.DataContext?.GetType().Name;
                    }
                    else
                    {
                        var searchBox = d as SearchBox;
                        if (searchBox != null)
                        {
                            var bindingExpression = searchBox.GetBindingExpression(SearchBox.SelectedItemProperty);
                            if (bindingExpression == null)
                                return null;
                            path = bindingExpression.ParentBinding.Path.Path;
                            typeName = searchBox.DataContext?.GetType().Name;
                        }
                        else
                        {
                            var selec = d as Selector;
                            if (selec != null)
                            {
                                var bindingExpression = selec.GetBindingExpression(Selector.SelectedItemProperty);
                                if (bindingExpression == null)
                                    return null;
                                path = bindingExpression.ParentBinding.Path.Path;
                                typeName = selec.DataContext?.GetType().Name;
                            }
                        }
                    }
                }

                result = typeName + "." + path;
                // GetValue stores the key only if none is stored yet; reading it back through
                // TryGetValue returns whichever key was stored first if another thread got there
                // earlier.
                ControlKeyMap.GetValue(d, key => result);
            }
            ControlKeyMap.TryGetValue(d, out result);
            return result;
        }

        /// <summary>
        /// Keeps LockedMap in step with the control's flag. A known key whose value already matches
        /// does nothing; unlocking a known key removes it rather than storing false; a key not yet
        /// in the map is stored with the new value as it is.
        /// </summary>
        private static void OnIsLockedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool newV = (bool)e.NewValue;
            string key = GetKey(d);
            if (key == null)
                return;
            bool v;
            if (LockedMap.TryGetValue(key, out v))
            {
                if (newV == v)
                    return;
                if (!newV)
                {
                    LockedMap.TryRemove(key, out v);
                }
                else
                {
                    LockedMap[key] = true;
                }
                SaveLockedStatue();
                return;
            }
            LockedMap.TryAdd(key, newV);
            SaveLockedStatue();
        }

        private static void OnLockerVisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var fele = d as FrameworkElement;
            if (fele == null)
                return;
            // The key is cached for the control's lifetime on first use, so building it waits for
            // Loaded, when the DataContext and bindings are normally in place.
            if( fele.IsLoaded )
            {
                SetValue();
            }
            else
            {
                // The handler detaches itself so it runs once; it is declared before being
                // assigned so the lambda can refer to it.
                RoutedEventHandler onLoaded = null;
                onLoaded = (sender, e1) =>
                           {
                               fele.Loaded -= onLoaded;
                               SetValue();
                           };
                fele.Loaded += onLoaded;
            }
            
            void SetValue()
            {
                string key = GetKey(d);
                if (key == null)
                    return;
                if ((Visibility)e.NewValue == Visibility.Visible)
                {
                    // Visible restores a stored flag into IsLocked; the resulting IsLocked
                    // callback finds the same value in the map and returns without saving. With no
                    // stored entry nothing changes.
                    if (LockedMap.TryGetValue(key, out var v))
                    {
                        SetIsLocked(d, v);
                        return;
                    }
                }
                else if ((Visibility)e.NewValue == Visibility.Hidden || (Visibility)e.NewValue == Visibility.Collapsed)
                {
                    LockedMap.TryRemove(key, out _);
                    SaveLockedStatue();
                }
            }
        }

        /// <summary>
        /// 延时更新保存状态，避免过几频繁写文件
        /// </summary>
        private static void SaveLockedStatue()
        {
            // Without auto save the map lives only in memory. Flipping the bool only signals a
            // change to DelaySave; its value carries no meaning.
            if (!IsAutoSave)
                return;
            DelaySave.Value = !DelaySave.Value;
        }
    }
}
