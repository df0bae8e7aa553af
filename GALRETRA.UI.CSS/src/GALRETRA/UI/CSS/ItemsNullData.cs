/*
 * Declares an attached boolean HasNullDataIcon, defaulting to true, which any DependencyObject can
 * carry, with the static Get and Set pair XAML uses to read and write it; the code here stores the
 * value and does not act on it.
 */
using System.Windows;
using System.Windows.Media.Effects;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// 无数据提示
    /// </summary>
    public class ItemsNullData
    {
        /// <summary>
        /// 有无显示无数据提示
        /// </summary>
        public static readonly DependencyProperty HasNullDataIconProperty =
            DependencyProperty.RegisterAttached("HasNullDataIcon",
                                         typeof(bool),
                                         typeof(ItemsNullData),
                                         new PropertyMetadata(true));

        /// <summary>
        /// 有无显示无数据提示
        /// </summary>
        /// <param name="obj">设置的目标物件</param>
        public static bool GetHasNullDataIcon(DependencyObject obj)
        {
            // Returns true on an object where the value was never set.
            return (bool)obj.GetValue(HasNullDataIconProperty);
        }

        /// <summary>
        /// 有无显示无数据提示
        /// </summary>
        /// <param name="obj">设置的目标物件</param>
        /// <param name="value">是否显示无数据提示</param>
        public static void SetHasNullDataIcon(DependencyObject obj, bool value)
        {
            obj.SetValue(HasNullDataIconProperty, value);
        }
    }
}
