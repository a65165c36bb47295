/*
 * Keeps the list of selected items in step with each item's IsSelected flag. Every change sets the
 * flag, which redraws that item's outline, and then updates the list; DesignerCanvas and
 * DesignerItem drive it from mouse presses.
 */
using System.Collections.Generic;

namespace ThermviewPro.Controls
{
    /// <summary>
    /// The selected items of one DesignerCanvas, kept in step with each item's IsSelected.
    /// </summary>
    public class SelectionService
    {
        private readonly List<DesignerItem> currentSelection = new List<DesignerItem>();

        public List<DesignerItem> CurrentSelection
        {
            get { return currentSelection; }
        }

        public void SelectItem(DesignerItem item)
        {
            ClearSelection();
            AddToSelection(item);
        }

        public void AddToSelection(DesignerItem item)
        {
            item.IsSelected = true;
            currentSelection.Add(item);
        }

        public void RemoveFromSelection(DesignerItem item)
        {
            item.IsSelected = false;
            currentSelection.Remove(item);
        }

        public void ClearSelection()
        {
            // The flags are reset while the list still names the items, since clearing it first
            // would leave their outlines in the selected color.
            currentSelection.ForEach(item => item.IsSelected = false);
            currentSelection.Clear();
        }
    }
}
