/*
 * Floats a copy of a column header over the root during a drag. The constructor makes owner the
 * adorner's one visual child and finds the root's adorner layer. Attach adds the adorner to that
 * layer and Detatch removes it, with isAttached keeping either from acting twice. Setting
 * MousePosition to a new value asks the layer to update, which re-applies GetDesiredTransform and
 * so moves the copy. Measuring and arranging pass straight to owner.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// Shows a copy of the dragged column header in the root's adorner layer, placed at
    /// MousePosition.
    /// </summary>
    public class DataGridDragGroupAdorner : Adorner
    {
        private readonly AdornerLayer adornerLayer;
        private readonly ContentControl owner;
        private bool isAttached;
        private Point mousePosition;

        public DataGridDragGroupAdorner(UIElement root, ContentControl owner) : base(root)
        {
            this.owner = owner;
            // GetAdornerLayer gives null when no adorner layer lies above the root; every use of
            // it is null-conditional, so in that case the copy just never appears.
            adornerLayer = AdornerLayer.GetAdornerLayer(root);
            // The copy is not hit-testable, so it never takes the mouse from what lies under it.
            IsHitTestVisible = false;
            AddVisualChild(owner);
        }

        /// <summary>
        /// Top left corner of the copy, relative to the root.
        /// </summary>
        public Point MousePosition
        {
            get { return mousePosition; }
            set
            {
                if (mousePosition != value)
                {
                    mousePosition = value;
                    adornerLayer?.Update(AdornedElement);
                }
            }
        }

        protected override int VisualChildrenCount => 1;

        public void Attach()
        {
            if (!isAttached)
            {
                adornerLayer?.Add(this);
                isAttached = true;
            }
        }

        public void Detatch()
        {
            if (isAttached)
            {
                adornerLayer?.Remove(this);
                isAttached = false;
            }
        }

        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            var result = new GeneralTransformGroup();
            result.Children.Add(base.GetDesiredTransform(transform));
            result.Children.Add(new TranslateTransform(MousePosition.X, MousePosition.Y));
            return result;
        }

        protected override Visual GetVisualChild(int index)
        {
            return owner;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            owner.Measure(constraint);
            return owner.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            owner.Arrange(new Rect(finalSize));
            return finalSize;
        }
    }
}
