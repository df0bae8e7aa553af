/*
 * Defines the hot key actions as an enum in which most members carry a HotKeyModel attribute. Each
 * attribute gives the action's group, the member itself, a display text, a Windows Forms key, a
 * WPF key and WPF modifier flags, so one declaration describes the binding for both UI stacks.
 * Every member has an explicit integer value from -1 to 62, so the numbers stay fixed however the
 * regions are ordered; the trading region is split, with CancelAll at 43 placed between CtrlN0 and
 * F13. The Common and Trading bindings leave IsReadOnly unset, while every Function binding sets
 * it to true. None, F25 to F30 and CreditTradeRepayCash have no attribute, and HotKeyType supplies
 * the group names through Description attributes from System.ComponentModel.
 */
using System.ComponentModel;
using WinKeys = System.Windows.Forms.Keys;
using WpfKeys = System.Windows.Input.Key;
using WpfModKeys = System.Windows.Input.ModifierKeys;

namespace GALRETRA.UI.Framework.HotKey
{
    /// <summary>
    /// Any new member needs its own explicit number, because a member without one takes the
    /// previous value plus one. For example, a member inserted unnumbered after F24 would get 56
    /// and collide with F25. The next free value after CreditTradeRepayCash is 63.
    /// </summary>
    public enum HotKeySetting
    {
        /// <summary>
        /// None is -1 and carries no HotKeyModel, and Console holds 0. So default(HotKeySetting),
        /// and any unassigned field of this type, equals Console, not None.
        /// </summary>
        None = -1,

        #region  常用热键

        /// <summary>
        /// Each attribute names the key twice, once as System.Windows.Forms.Keys and once as
        /// System.Windows.Input.Key, because these are separate enums with different numeric values
        /// for the same key. Every entry here keeps the two naming the same physical key.
        /// </summary>
        [HotKeyModel(
            HotKeyType.Common,
            HotKeySetting.Console,
            "控制台",
            WinKeys.C,
            WpfKeys.C,
            WpfModKeys.Control | WpfModKeys.Alt)]
        Console = 0,

        [HotKeyModel(
            HotKeyType.Common,
            HotKeySetting.Log,
            "系统消息",
            WinKeys.I,
            WpfKeys.I,
            WpfModKeys.Control | WpfModKeys.Alt)]
        Log = 1,

        /// <summary>
        /// Alt | Control here and Control | Alt on Console give the same value, 3 (Alt 1 plus
        /// Control 2). ModifierKeys is a flags enum, and OR does not depend on order.
        /// </summary>
        [HotKeyModel(
            HotKeyType.Common,
            HotKeySetting.Lock,
            "锁屏",
            WinKeys.L,
            WpfKeys.L,
            WpfModKeys.Alt | WpfModKeys.Control)]
        Lock = 2,

        /// <summary>
        /// Logout and Search both bind Q and differ only by modifiers: Control+Alt here, plain
        /// Control on Search. Changing either modifier set can make the two bindings identical.
        /// </summary>
        [HotKeyModel(
            HotKeyType.Common,
            HotKeySetting.Logout,
            "注销",
            WinKeys.Q,
            WpfKeys.Q,
            WpfModKeys.Alt | WpfModKeys.Control)]
        Logout = 3,

        [HotKeyModel(
            HotKeyType.Common,
            HotKeySetting.MPassword,
            "修改密码",
            WinKeys.M,
            WpfKeys.M,
            WpfModKeys.Alt | WpfModKeys.Control)]
        MPassword = 4,

        /// <summary>
        /// Refrush binds F5 with Control, while the Function entry F5 binds the same key with no
        /// modifier. The Control flag alone separates the two.
        /// </summary>
        [HotKeyModel(
            HotKeyType.Common,
            HotKeySetting.Refrush,
            "刷新",
            WinKeys.F5,
            WpfKeys.F5,
            WpfModKeys.Control)]
        Refrush = 5,

        [HotKeyModel(
            HotKeyType.Common,
            HotKeySetting.UserConfig,
            "用户配置",
            WinKeys.U,
            WpfKeys.U,
            WpfModKeys.Alt | WpfModKeys.Control)]
        UserConfig = 6,

        [HotKeyModel(
            HotKeyType.Common,
            HotKeySetting.SysConfig,
            "系统配置",
            WinKeys.S,
            WpfKeys.S,
            WpfModKeys.Alt | WpfModKeys.Control)]
        SysConfig = 7,

        [HotKeyModel(
            HotKeyType.Common,
            HotKeySetting.Contact,
            "联系方式",
            WinKeys.P,
            WpfKeys.P,
            WpfModKeys.Alt | WpfModKeys.Control)]
        Contact = 8,

        /// <summary>
        /// About is the only Common entry that uses Shift; Alt | Shift gives the modifier value 5.
        /// </summary>
        [HotKeyModel(
            HotKeyType.Common,
            HotKeySetting.About,
            "关于我们",
            WinKeys.A,
            WpfKeys.A,
            WpfModKeys.Alt | WpfModKeys.Shift)]
        About = 9,

        /// <summary>
        /// Control | None is just Control, value 2, because ModifierKeys.None is 0 and adds no bit.
        /// </summary>
        [HotKeyModel(
            HotKeyType.Common,
            HotKeySetting.Search,
            "搜索",
            WinKeys.Q,
            WpfKeys.Q,
            WpfModKeys.Control | WpfModKeys.None)]
        Search = 10,


        #endregion

        #region 功能热键

        /// <summary>
        /// Function entries are fixed bindings marked IsReadOnly = true. Their display text is the
        /// key label itself rather than an action name.
        /// </summary>
        [HotKeyModel(
            HotKeyType.Function,
            HotKeySetting.F1,
            "F1",
            WinKeys.F1,
            WpfKeys.F1,
            WpfModKeys.None,
            IsReadOnly = true)]
        F1 = 11,

        [HotKeyModel(
            HotKeyType.Function,
            HotKeySetting.F2,
            "F2",
            WinKeys.F2,
            WpfKeys.F2,
            WpfModKeys.None,
            IsReadOnly = true)]
        F2 = 12,

        [HotKeyModel(
            HotKeyType.Function,
            HotKeySetting.F3,
            "F3",
            WinKeys.F3,
            WpfKeys.F3,
            WpfModKeys.None,
            IsReadOnly = true)]
        F3 = 13,

        [HotKeyModel(
            HotKeyType.Function,
            HotKeySetting.F4,
            "F4",
            WinKeys.F4,
            WpfKeys.F4,
            WpfModKeys.None,
            IsReadOnly = true)]
        F4 = 14,

        [HotKeyModel(
            HotKeyType.Function,
            HotKeySetting.F5,
            "F5",
            WinKeys.F5,
            WpfKeys.F5,
            WpfModKeys.None,
            IsReadOnly = true)]
        F5 = 15,

        [HotKeyModel(
            HotKeyType.Function,
            HotKeySetting.F6,
            "F6",
            WinKeys.F6,
            WpfKeys.F6,
            WpfModKeys.None,
            IsReadOnly = true)]
        F6 = 16,

        [HotKeyModel(
            HotKeyType.Function,
            HotKeySetting.F7,
            "F7",
            WinKeys.F7,
            WpfKeys.F7,
            WpfModKeys.None,
            IsReadOnly = true)]
        F7 = 17,

        [HotKeyModel(
            HotKeyType.Function,
            HotKeySetting.F8,
            "F8",
            WinKeys.F8,
            WpfKeys.F8,
            WpfModKeys.None,
            IsReadOnly = true)]
        F8 = 18,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F9,
             "F9",
             WinKeys.F9,
             WpfKeys.F9,
             WpfModKeys.None,
             IsReadOnly = true)]
        F9 = 19,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F10,
             "F10",
             WinKeys.F10,
             WpfKeys.F10,
             WpfModKeys.None,
             IsReadOnly = true)]
        F10 = 20,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F11,
             "F11",
             WinKeys.F11,
             WpfKeys.F11,
             WpfModKeys.None,
             IsReadOnly = true)]
        F11 = 21,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F12,
             "F12",
             WinKeys.F12,
             WpfKeys.F12,
             WpfModKeys.None,
             IsReadOnly = true)]
        F12 = 22,

        /// <summary>
        /// Ctrl1 to Ctrl0 bind the main-row digit keys D1 to D9 and then D0, taking values 23 to
        /// 32, so Ctrl0 comes after Ctrl9. CtrlN1 to CtrlN0 below bind the numeric keypad keys.
        /// </summary>
        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.Ctrl1,
             "Ctrl+1",
             WinKeys.D1,
             WpfKeys.D1,
             WpfModKeys.Control,
             IsReadOnly = true)]
        Ctrl1 = 23,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.Ctrl2,
             "Ctrl+2",
             WinKeys.D2,
             WpfKeys.D2,
             WpfModKeys.Control,
             IsReadOnly = true)]
        Ctrl2 = 24,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.Ctrl3,
             "Ctrl+3",
             WinKeys.D3,
             WpfKeys.D3,
             WpfModKeys.Control,
             IsReadOnly = true)]
        Ctrl3 = 25,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.Ctrl4,
             "Ctrl+4",
             WinKeys.D4,
             WpfKeys.D4,
             WpfModKeys.Control,
             IsReadOnly = true)]
        Ctrl4 = 26,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.Ctrl5,
             "Ctrl+5",
             WinKeys.D5,
             WpfKeys.D5,
             WpfModKeys.Control,
             IsReadOnly = true)]
        Ctrl5 = 27,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.Ctrl6,
             "Ctrl+6",
             WinKeys.D6,
             WpfKeys.D6,
             WpfModKeys.Control,
             IsReadOnly = true)]
        Ctrl6 = 28,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.Ctrl7,
             "Ctrl+7",
             WinKeys.D7,
             WpfKeys.D7,
             WpfModKeys.Control,
             IsReadOnly = true)]
        Ctrl7 = 29,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.Ctrl8,
             "Ctrl+8",
             WinKeys.D8,
             WpfKeys.D8,
             WpfModKeys.Control,
             IsReadOnly = true)]
        Ctrl8 = 30,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.Ctrl9,
             "Ctrl+9",
             WinKeys.D9,
             WpfKeys.D9,
             WpfModKeys.Control,
             IsReadOnly = true)]
        Ctrl9 = 31,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.Ctrl0,
             "Ctrl+0",
             WinKeys.D0,
             WpfKeys.D0,
             WpfModKeys.Control,
             IsReadOnly = true)]
        Ctrl0 = 32,

        /// <summary>
        /// CtrlN1 shows the same text, Ctrl+1, as Ctrl1; only the key, NumPad1 versus D1, tells
        /// them apart. The display text therefore cannot identify an entry on its own.
        /// </summary>
        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.CtrlN1,
             "Ctrl+1",
             WinKeys.NumPad1,
             WpfKeys.NumPad1,
             WpfModKeys.Control,
             IsReadOnly = true)]
        CtrlN1 = 33,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.CtrlN2,
             "Ctrl+2",
             WinKeys.NumPad2,
             WpfKeys.NumPad2,
             WpfModKeys.Control,
             IsReadOnly = true)]
        CtrlN2 = 34,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.CtrlN3,
             "Ctrl+3",
             WinKeys.NumPad3,
             WpfKeys.NumPad3,
             WpfModKeys.Control,
             IsReadOnly = true)]
        CtrlN3 = 35,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.CtrlN4,
             "Ctrl+4",
             WinKeys.NumPad4,
             WpfKeys.NumPad4,
             WpfModKeys.Control,
             IsReadOnly = true)]
        CtrlN4 = 36,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.CtrlN5,
             "Ctrl+5",
             WinKeys.NumPad5,
             WpfKeys.NumPad5,
             WpfModKeys.Control,
             IsReadOnly = true)]
        CtrlN5 = 37,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.CtrlN6,
             "Ctrl+6",
             WinKeys.NumPad6,
             WpfKeys.NumPad6,
             WpfModKeys.Control,
             IsReadOnly = true)]
        CtrlN6 = 38,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.CtrlN7,
             "Ctrl+7",
             WinKeys.NumPad7,
             WpfKeys.NumPad7,
             WpfModKeys.Control,
             IsReadOnly = true)]
        CtrlN7 = 39,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.CtrlN8,
             "Ctrl+8",
             WinKeys.NumPad8,
             WpfKeys.NumPad8,
             WpfModKeys.Control,
             IsReadOnly = true)]
        CtrlN8 = 40,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.CtrlN9,
             "Ctrl+9",
             WinKeys.NumPad9,
             WpfKeys.NumPad9,
             WpfModKeys.Control,
             IsReadOnly = true)]
        CtrlN9 = 41,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.CtrlN0,
             "Ctrl+0",
             WinKeys.NumPad0,
             WpfKeys.NumPad0,
             WpfModKeys.Control,
             IsReadOnly = true)]
        CtrlN0 = 42,

        #endregion

        #region 交易快捷键

        /// <summary>
        /// CancelAll is the only member whose HotKeyModel has type Trading, bound to Control+E. Its
        /// value 43 sits between CtrlN0 and F13 because values are assigned explicitly, not by
        /// declaration order.
        /// </summary>
        [HotKeyModel(
          HotKeyType.Trading,
          HotKeySetting.CancelAll,
          "全部撤单",
          WinKeys.E,
          WpfKeys.E,
          WpfModKeys.Control)]
        CancelAll = 43,

        #endregion

        #region 功能热键

        /// <summary>
        /// F13 to F24 resume the Function group at 44 and use keys that both Keys and Key define.
        /// </summary>
        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F13,
             "F13",
             WinKeys.F13,
             WpfKeys.F13,
             WpfModKeys.None,
             IsReadOnly = true)]
        F13 = 44,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F14,
             "F14",
             WinKeys.F14,
             WpfKeys.F14,
             WpfModKeys.None,
             IsReadOnly = true)]
        F14 = 45,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F15,
             "F15",
             WinKeys.F15,
             WpfKeys.F15,
             WpfModKeys.None,
             IsReadOnly = true)]
        F15 = 46,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F16,
             "F16",
             WinKeys.F16,
             WpfKeys.F16,
             WpfModKeys.None,
             IsReadOnly = true)]
        F16 = 47,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F17,
             "F17",
             WinKeys.F17,
             WpfKeys.F17,
             WpfModKeys.None,
             IsReadOnly = true)]
        F17 = 48,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F18,
             "F18",
             WinKeys.F18,
             WpfKeys.F18,
             WpfModKeys.None,
             IsReadOnly = true)]
        F18 = 49,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F19,
             "F19",
             WinKeys.F19,
             WpfKeys.F19,
             WpfModKeys.None,
             IsReadOnly = true)]
        F19 = 50,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F20,
             "F20",
             WinKeys.F20,
             WpfKeys.F20,
             WpfModKeys.None,
             IsReadOnly = true)]
        F20 = 51,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F21,
             "F21",
             WinKeys.F21,
             WpfKeys.F21,
             WpfModKeys.None,
             IsReadOnly = true)]
        F21 = 52,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F22,
             "F22",
             WinKeys.F22,
             WpfKeys.F22,
             WpfModKeys.None,
             IsReadOnly = true)]
        F22 = 53,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F23,
             "F23",
             WinKeys.F23,
             WpfKeys.F23,
             WpfModKeys.None,
             IsReadOnly = true)]
        F23 = 54,

        [HotKeyModel(
             HotKeyType.Function,
             HotKeySetting.F24,
             "F24",
             WinKeys.F24,
             WpfKeys.F24,
             WpfModKeys.None,
             IsReadOnly = true)]
        F24 = 55,

        /// <summary>
        /// Keys and Key end at F24, so F25 to F30 carry no binding.
        /// </summary>
        F25 = 56,

        F26 = 57,

        F27 = 58,

        F28 = 59,

        F29 = 60,

        F30 = 61,

        #endregion

        #region 交易快捷键

        /// <summary>
        /// Repays the credit debt with cash (ucmargintrade). No key is bound to it.
        /// </summary>
        CreditTradeRepayCash = 62,

        #endregion
    }

    /// <summary>
    /// HotKeyType values are implicit, so Trading is 0, Common 1 and Function 2. Reordering the
    /// members changes these numbers, and inserting one shifts every value after it.
    /// </summary>
    public enum HotKeyType
    {
        /// <summary>
        /// The Description text is separate from the member name, so renaming a member leaves its
        /// display name unchanged, and vice versa.
        /// </summary>
        [Description("交易")]
        Trading,
        [Description("公共")]
        Common,
        [Description("功能")]
        Function
    }
}
