/*
 * Describes a keyboard shortcut as a key plus modifier keys. It can parse the shortcut from text
 * such as "Control+S", match it against WPF key events and turn it back into text. Parse and
 * ToString use the same "Modifiers+Key" form, except that the Next key is written as "PageDown".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.Models
{
    [ContentProperty("Key")]
    public class KeyModel
    {
        public KeyModel()
        {
        }
        public KeyModel(Key key, ModifierKeys modifierKeys= ModifierKeys.None)
        {
            Key = key;
            ModifierKeys = modifierKeys;
        }

        public Key Key { get; set; }
        /// <summary>
        /// 组合密键
        /// </summary>
        public ModifierKeys ModifierKeys { get; set; }

        /// <summary>
        /// Empty input gives a model with Key and ModifierKeys left at None. When the text contains
        /// a plus sign, the part before the first '+' is read as the modifiers and the part after
        /// it as the key; any further parts are ignored. A part that does not convert becomes the
        /// enum default. Example: "Control+S" gives ModifierKeys.Control and Key.S.
        /// </summary>
        public static KeyModel Parse(string value)
        {
            var result = new KeyModel();
            if (value.IsEmpty()) return result;

            if (value.Contains("+"))
            {
                var keyAry = value.Split('+');
                result.ModifierKeys = keyAry[0].ToEnum<ModifierKeys>().GetValueOrDefault();
                result.Key = keyAry[1].ToEnum<Key>().GetValueOrDefault();
            }
            else
                result.Key = value.ToEnum<Key>().GetValueOrDefault();
            return result;
        }

        /// <summary>
        /// Any exception from Parse is logged and reported as false with a null result; the toast
        /// appears only while running in the designer.
        /// </summary>
        public static bool TryParse(string s, out KeyModel result)
        {
            try
            {
                result = Parse(s);
                return true;
            }
            catch (Exception e)
            {
                if (DesignerHelper.IsInDesignModeStatic)
                {
                    Toast.Show(e.Message);
                }
                AppLog.ShellLogger.Error(e);
                result = null;
                return false;
            }
        }

        /// <summary>
        /// 按键是否一致
        /// </summary>
        /// <param name="keyEventArgs"></param>
        /// <returns></returns>
        public bool Is(KeyEventArgs keyEventArgs)
        {
            // The pressed key counts whether it arrives as Key or as SystemKey, which is where WPF
            // puts it when Alt is held. A shortcut whose Key is None never matches. The modifiers
            // must be equal exactly, so Control+S does not match a Ctrl+Shift+S press.
            return (
                (Key == keyEventArgs.Key || Key == keyEventArgs.SystemKey)
                &&
                (Key != Key.None && ModifierKeys == keyEventArgs.KeyboardDevice.Modifiers)
                );
        }

        public override string ToString()
        {
            // Key.Next is written as "PageDown". With neither modifiers nor a key, the result is
            // null rather than an empty string.
            string key = Key == Key.Next ? "PageDown" : Key.ToString();
            if (ModifierKeys != ModifierKeys.None)
                return $"{ModifierKeys}+{key}";

            if (Key != Key.None)
                return key;
            return null;
        }


    }
}
