/*
 * Keeps one shared DataGridHeadersSaveProxy in a static property set by Init. It also defines an
 * empty proxy type and a Description attribute that carries an icon string.
 */
namespace GALRETRA.UI.CSS.Controls.DataGrid
{
    public class DataGridHeadersManager
    {
        public static DataGridHeadersSaveProxy DataGridHeadersSaveProxy { get; private set; }

        /// <summary>
        /// Each call replaces the earlier proxy. Until the first call, the property is null.
        /// </summary>
        public static void Init(DataGridHeadersSaveProxy dataGridHeadersSaveProxy)
        {
            DataGridHeadersSaveProxy = dataGridHeadersSaveProxy;
        }
    }

    public class DataGridHeadersSaveProxy
    {
    }

    public class SearchTypeAttribute : System.ComponentModel.DescriptionAttribute
    {
        public SearchTypeAttribute(string description, string icon) : base(description)
        {
            this.Icon = icon;
        }

        public string Icon { get; }
    }
}
