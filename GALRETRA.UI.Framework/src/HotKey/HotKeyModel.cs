/*
 * Copies the setting, the Windows Forms key and the WPF modifier keys out of a
 * HotKeyModelAttribute into settable properties. HotKeyManager compares each pressed key and the
 * current modifiers with WinKey and ModifierKeys.
 */
using WinKeys = System.Windows.Forms.Keys;
using WpfModKeys = System.Windows.Input.ModifierKeys;

namespace GALRETRA.UI.Framework.HotKey
{
    /// <summary>
    /// 一个热键，取自 HotKeySetting 成员上的 HotKeyModel 标记
    /// </summary>
    public class HotKeyModel
    {
        public HotKeyModel(HotKeyModelAttribute attribute)
        {
            HotKeySetting = attribute.HotKeySetting;
            WinKey = attribute.WinKey;
            ModifierKeys = attribute.ModifierKeys;
        }

        public HotKeySetting HotKeySetting { get; set; }
        public WinKeys WinKey { get; set; }
        public WpfModKeys ModifierKeys { get; set; }
    }
}
