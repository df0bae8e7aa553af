using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls.Component.ViewUtils
{
    /// <summary>
    /// 快捷切换打开的SwitchView窗口：按住Ctrl时各窗口显示Ctrl+数字，Ctrl+数字激活对应窗口，Ctrl+Tab激活下一个
    /// </summary>
    public static class Level2ViewsSwitcher
    {
        private static bool isShow;

        /// <summary>
        /// The keys handed out to the open views in window order; views beyond the list get none.
        /// </summary>
        public static List<Key> KeyList { get; } = new List<Key> { Key.D1, Key.D2, Key.D3, Key.D4, Key.D5, Key.D6, Key.D7, Key.D8, Key.D9 };

        private static List<SwitchView> Views => WindowsManager.Instance.WindowList.OfType<SwitchView>().ToList();

        public static void TryShow()
        {
            if (isShow)
            {
                return;
            }
            var views = Views;
            for (int i = 0; i < views.Count && i < KeyList.Count; i++)
            {
                views[i].TryShow(KeyList[i]);
            }
            isShow = true;
        }

        public static void TryClose()
        {
            foreach (var view in Views)
            {
                view.TryClose();
            }
            isShow = false;
        }

        /// <summary>
        /// While the keys are shown, activates the view whose key was pressed.
        /// </summary>
        public static void TryActive(KeyEventArgs e)
        {
            if (!isShow)
            {
                return;
            }
            var view = Views.FirstOrDefault(i => i.KeyModel != null && i.KeyModel.Is(e));
            if (view != null)
            {
                view.Activate();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Activates the view after the active one, from the last back to the first.
        /// </summary>
        public static void ActiveNext()
        {
            var views = Views;
            if (views.Count == 0)
            {
                return;
            }
            var index = views.FindIndex(i => i.IsActive);
            views[(index + 1) % views.Count].Activate();
        }
    }
}
