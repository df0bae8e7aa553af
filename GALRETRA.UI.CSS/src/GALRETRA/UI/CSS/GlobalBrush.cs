/*
 * Holds one shared set of five frozen solid-colour brushes, created on the first read of Default
 * and returned on every later read. The private constructor and private setters make CreateDefault
 * the only place they are assigned.
 */
using System.Windows.Media;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// 全局颜色
    /// </summary>
    public class GlobalBrush
    {
        /// <summary>
        /// 标准颜色
        /// </summary>
        public Brush BrushStandard { get; private set; }
        /// <summary>
        /// 涨颜色
        /// </summary>
        public Brush BrushRise { get; private set; }
        /// <summary>
        /// 跌颜色
        /// </summary>
        public Brush BrushDrop { get; private set; }
        /// <summary>
        /// 次涨颜色
        /// </summary>
        public Brush BrushSubRise { get; private set; }
        /// <summary>
        /// 次跌颜色
        /// </summary>
        public Brush BrushSubDrop { get; private set; }

        /// <summary>
        /// Null until Default is first read, then set once by CreateDefault.
        /// </summary>
        private static GlobalBrush _default;

        private GlobalBrush()
        {
        }

        /// <summary>
        /// 全局颜色
        /// </summary>
        public static GlobalBrush Default
        {
            get
            {
                if (_default == null)
                    CreateDefault();

                return _default;
            }
        }

        /// <summary>
        /// Fills every brush before Default returns the instance, so no caller sees a null brush.
        /// </summary>
        private static void CreateDefault()
        {
            _default = new GlobalBrush();

            _default.BrushRise = new SolidColorBrush(Color.FromRgb(252, 39, 33));
            // Freezing makes each brush immutable, so WPF can share it across elements and threads
            // without change tracking.
            _default.BrushRise.Freeze();

            _default.BrushStandard = new SolidColorBrush(Color.FromRgb(201, 208, 215));
            _default.BrushStandard.Freeze();

            _default.BrushDrop = new SolidColorBrush(Color.FromRgb(11, 200, 70));
            _default.BrushDrop.Freeze();

            _default.BrushSubRise = new SolidColorBrush(Color.FromRgb(202, 73, 65));
            _default.BrushSubRise.Freeze();

            _default.BrushSubDrop = new SolidColorBrush(Color.FromRgb(86, 168, 112));
            _default.BrushSubDrop.Freeze();
        }
    }
}
