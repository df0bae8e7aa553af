/*
 * Declares the attached HasFoucsing flag for TextBox, default false; GetHasFoucsing reads it back
 * as a bool.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// TextBox 扩展属性
    /// </summary>
    public static class TextBoxExtend
    {
        /// <summary>
        /// 是否已获得焦点；true 时获得焦点不全选
        /// </summary>
        public static readonly DependencyProperty HasFoucsingProperty =
            DependencyProperty.RegisterAttached("HasFoucsing", typeof(bool), typeof(TextBoxExtend), new PropertyMetadata(false));

        /// <summary>
        /// The getter takes a TextBox, so only text boxes can be read.
        /// </summary>
        public static bool GetHasFoucsing(TextBox obj)
        {
            return (bool)obj.GetValue(HasFoucsingProperty);
        }
    }
}
