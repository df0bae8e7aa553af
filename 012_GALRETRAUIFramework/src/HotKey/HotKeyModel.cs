using WinKeys = System.Windows.Forms.Keys;
using WpfKeys = System.Windows.Input.Key;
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
            HotKeyType = attribute.HotKeyType;
            HotKeySetting = attribute.HotKeySetting;
            Name = attribute.Name;
            WinKey = attribute.WinKey;
            WpfKey = attribute.WpfKey;
            ModifierKeys = attribute.ModifierKeys;
            IsReadOnly = attribute.IsReadOnly;
        }

        public HotKeyType HotKeyType { get; set; }
        public HotKeySetting HotKeySetting { get; set; }
        public string Name { get; set; }
        public WinKeys WinKey { get; set; }
        public WpfKeys WpfKey { get; set; }
        public WpfModKeys ModifierKeys { get; set; }
        public bool IsReadOnly { get; set; }
    }
}
