/*
 * Declares one hotkey on a field of HotKeySetting: its type, the setting it triggers, a display
 * name, the key both as a Windows Forms key and as a WPF key, and the modifiers. HotKeyManager
 * reads these attributes from HotKeySetting's public static fields and keeps only the setting,
 * WinKey and ModifierKeys. It doesn't use the name, type, WPF key or IsReadOnly.
 */
using System;
using WinKeys = System.Windows.Forms.Keys;
using WpfKeys = System.Windows.Input.Key;
using WpfModKeys = System.Windows.Input.ModifierKeys;

namespace GALRETRA.UI.Framework.HotKey
{
    /// <summary>
    /// 热键定义，标在 HotKeySetting 的成员上
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class HotKeyModelAttribute : Attribute
    {
        public HotKeyModelAttribute(HotKeyType hotKeyType, HotKeySetting hotKeySetting, string name, WinKeys winKey, WpfKeys wpfKey, WpfModKeys modifierKeys)
        {
            HotKeyType = hotKeyType;
            HotKeySetting = hotKeySetting;
            Name = name;
            WinKey = winKey;
            WpfKey = wpfKey;
            ModifierKeys = modifierKeys;
        }

        public HotKeyType HotKeyType { get; }
        public HotKeySetting HotKeySetting { get; }
        public string Name { get; }
        public WinKeys WinKey { get; }
        public WpfKeys WpfKey { get; }
        public WpfModKeys ModifierKeys { get; }

        /// <summary>
        /// A fixed binding the user may not change.
        /// </summary>
        public bool IsReadOnly { get; set; }
    }
}
