using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ThermviewPro.Controls
{
    /// <summary>
    /// The canvas of measurement areas over the image.
    /// </summary>
    public class DesignerCanvas : Canvas
    {
        private readonly SelectionService selectionService = new SelectionService();

        public SelectionService SelectionService
        {
            get { return selectionService; }
        }

        /// <summary>
        /// A press on the empty area clears the selection.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Source == this)
            {
                SelectionService.ClearSelection();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Measures to the right and bottom edges of the farthest item, so that a ScrollViewer
        /// around the canvas reaches an item dragged past them.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            Size size = new Size();
            foreach (UIElement element in InternalChildren)
            {
                double left = GetLeft(element);
                double top = GetTop(element);
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                size.Width = Math.Max(size.Width, (double.IsNaN(left) ? 0 : left) + element.DesiredSize.Width);
                size.Height = Math.Max(size.Height, (double.IsNaN(top) ? 0 : top) + element.DesiredSize.Height);
            }
            return size;
        }
    }
}
