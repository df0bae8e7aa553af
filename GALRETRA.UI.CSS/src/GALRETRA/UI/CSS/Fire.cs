/*
 * Hosts a FireAdorner built for this control as its Content once loaded and forwards the IsFiring
 * property to it.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.CSS
{
    public class Fire : ContentControl
    {
        private readonly FireAdorner fireAdorner;

        public Fire()
        {
            fireAdorner = new FireAdorner(this);
            // Content is replaced on every Loaded, so content set before loading does not survive.
            Loaded += (sender, e) => { Content = fireAdorner; };
        }

        public bool IsFiring
        {
            get { return (bool) GetValue(IsFiringProperty); }
            set { SetValue(IsFiringProperty, value); }
        }

        public static readonly DependencyProperty IsFiringProperty =
            DependencyProperty.Register("IsFiring", typeof(bool), typeof(Fire),
                                        new PropertyMetadata(true, OnChanged));

        /// <summary>
        /// Runs only when IsFiring actually changes, so the default of true is never pushed to the
        /// adorner by this callback.
        /// </summary>
        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Fire) d).fireAdorner.IsFiring = (bool)e.NewValue;
        }
    }
}
