/*
 * Delegate carrying a ThemeKind; Dark, its only member, has a Theme attribute with a label, key
 * and image resource path.
 */
namespace GALRETRA.UI.CSS.Utilitys
{
    public delegate void ThemeChangedHandler(object sender, ThemeKind e);

    public enum ThemeKind
    {
        /// <summary>
        /// 绅士黑
        /// </summary>
        [Theme("绅士黑", "darkColor", @"/GALRETRA.UI.CSS;component/Themes/Images/ThemeDark.jpg")]
        Dark
    }
}
