using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ThermviewPro.Controls
{
    /// <summary>
    /// A measurement area on the DesignerCanvas; its template in app.xaml lays a DragThumb over
    /// the content.
    /// </summary>
    public class DesignerItem : ContentControl
    {
        private bool isSelected;

        public DesignerItem()
        {
            IsSelected = false;
        }

        /// <summary>
        /// The outline follows Settings: Selected or Unselected color, Pen width wide.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                BorderBrush = (Brush)new BrushConverter().ConvertFromString(value ? Common.SelectColor : Common.UnSelColor);
                BorderThickness = new Thickness(Common.BrushWidth);
            }
        }

        /// <summary>
        /// A press selects the item; with Ctrl or Shift it is added to the selection or taken
        /// out. A press on an item already selected keeps the others, so they move together.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);
            DesignerCanvas designer = VisualTreeHelper.GetParent(this) as DesignerCanvas;
            if (designer == null)
                return;
            if ((Keyboard.Modifiers & (ModifierKeys.Shift | ModifierKeys.Control)) != ModifierKeys.None)
            {
                if (IsSelected)
                    designer.SelectionService.RemoveFromSelection(this);
                else
                    designer.SelectionService.AddToSelection(this);
            }
            else if (!IsSelected)
            {
                designer.SelectionService.SelectItem(this);
            }
        }
    }
}
