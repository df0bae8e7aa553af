using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.Controls.Models.ExportModels
{
    /// <summary>
    /// Wraps one export type for selection in the export settings; selection changes are reported
    /// through a static event.
    /// </summary>
    public class ExportItem
    {
        private bool isSelected = false;

        /// <summary>
        /// The name is the Header of the type's ExportAttribute, or the type name without one.
        /// </summary>
        public ExportItem(Type type)
        {
            Type = type;
            Name = type.GetAttribute<ExportAttribute>()?.Header ?? type.Name;
        }

        /// <summary>
        /// 导出类型
        /// </summary>
        public Type Type
        {
            get;
        }

        /// <summary>
        /// 导出名称
        /// </summary>
        public string Name
        {
            get;
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                SelectedChanged?.Invoke(this, value);
            }
        }

        /// <summary>
        /// Static, so a single subscriber hears selection changes from every ExportItem instance.
        /// </summary>
        public static event Action<ExportItem, bool> SelectedChanged;
    }
}
