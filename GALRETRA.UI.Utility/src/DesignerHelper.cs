using System.ComponentModel;
using System.Windows;

namespace System
{
    /// <summary>
    /// Tells whether the code runs inside a designer (Visual Studio, Blend) rather than the
    /// program.
    /// </summary>
    public static class DesignerHelper
    {
        private static bool? isInDesignMode;

        public static bool IsInDesignModeStatic
        {
            get
            {
                if (!isInDesignMode.HasValue)
                {
                    var property = DependencyPropertyDescriptor.FromProperty(DesignerProperties.IsInDesignModeProperty, typeof(FrameworkElement));
                    isInDesignMode = (bool)property.Metadata.DefaultValue;
                }
                return isInDesignMode.Value;
            }
        }
    }
}
