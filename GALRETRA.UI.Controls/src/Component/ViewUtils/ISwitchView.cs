using GALRETRA.UI.Controls.Models;
using System.Windows.Input;

namespace GALRETRA.UI.Controls.Component.ViewUtils
{
    /// <summary>
    /// The key argument for TryShow is nullable and defaults to null, so callers may omit it.
    /// </summary>
    public interface ISwitchView
    {
        /// <summary>
        /// 快捷键
        /// </summary>
        KeyModel KeyModel { get; set; }

        /// <summary>
        /// 视图名称
        /// </summary>
        string ViewName { get; }

        /// <summary>
        /// 尝试显示界面
        /// </summary>
        void TryShow(Key? key = null);

        /// <summary>
        /// 尝试关闭窗口
        /// </summary>
        void TryClose();
    }
}
