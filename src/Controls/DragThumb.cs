/*
 * Moves every selected DesignerItem on its parent DesignerCanvas together when the thumb inside
 * one of them is dragged. The drag change is first clamped so that no selected item is pushed past
 * the canvas's left or top edge. The same clamped change is then added to each item's Canvas.Left
 * and Canvas.Top.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace ThermviewPro.Controls
{
    /// <summary>
    /// Will update the position of an item when the Thumb is dragged
    /// </summary>
    public class DragThumb : Thumb
    {
        public DragThumb()
        {
            DragDelta += DragThumb_DragDelta;
        }

        private void DragThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            var designerItem = DataContext as DesignerItem;
            var designerCanvas = VisualTreeHelper.GetParent(designerItem) as DesignerCanvas;

            // Only a selected item drags the group. Dragging an unselected one, or a thumb whose
            // DataContext is not a DesignerItem sitting directly on a DesignerCanvas, does nothing
            // and leaves the event unhandled.
            if (designerItem != null && designerCanvas != null && designerItem.IsSelected)
            {
                double minLeft = double.MaxValue;
                double minTop = double.MaxValue;

                var selectedItems = designerCanvas.SelectionService.CurrentSelection.OfType<DesignerItem>();

                foreach (var item in selectedItems)
                {
                    double left = Canvas.GetLeft(item);
                    double top = Canvas.GetTop(item);

                    // A NaN position sets the minimum to 0, the same 0 the second loop uses when
                    // moving that item.
                    minLeft = double.IsNaN(left) ? 0 : Math.Min(left, minLeft);
                    minTop = double.IsNaN(top) ? 0 : Math.Min(top, minTop);
                }

                // Clamping against the smallest offset keeps the group's shape. With items at left
                // 10 and 30 and a change of -25, minLeft is 10 and the delta becomes -10, so the
                // items land at 0 and 20.
                double deltaHorizontal = Math.Max(-minLeft, e.HorizontalChange);
                double deltaVertical = Math.Max(-minTop, e.VerticalChange);

                foreach (var item in selectedItems)
                {
                    double left = Canvas.GetLeft(item);
                    double top = Canvas.GetTop(item);
                    if (double.IsNaN(left)) left = 0;
                    if (double.IsNaN(top)) top = 0;
                    Canvas.SetLeft(item, left + deltaHorizontal);
                    Canvas.SetTop(item, top + deltaVertical);
                }

                // Asks the canvas for a new layout pass now that the positions have changed.
                // Setting Handled stops the drag from reaching other handlers.
                designerCanvas.InvalidateMeasure();
                e.Handled = true;
            }
        }
    }
}
