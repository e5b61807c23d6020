/*
 * Holds the state of a drag-and-drop operation for binding: the dragged item, the item under the
 * pointer, the drop position and an index. Three of the setters raise PropertyChanged, and only
 * when the value actually changes.
 */
using Telerik.Windows.Controls;

namespace drateTro.TelerikExtensions
{
    public class DropIndicationDetails : ViewModelBase
    {
        /// <summary>
        /// This field backs CurrentDraggedItem, which is declared further down.
        /// </summary>
        private object currentDraggedItem;
        public object CurrentDraggedOverItem 
        {
            get => this.currentDraggedOverItem;
            set
            {
                // For object values, != compares references, so a distinct but equal item still
                // raises a notification.
                if (this.currentDraggedOverItem != value)
                {
                    this.currentDraggedOverItem = value;
                    this.OnPropertyChanged(nameof(this.CurrentDraggedOverItem));
                }
            }
        }

        /// <summary>
        /// This property raises no change notification, so bindings to it do not refresh when it is
        /// set.
        /// </summary>
        public int DropIndex { get; set; }

        private DropPosition currentDropPosition;
        public DropPosition CurrentDropPosition
        {
            get  => this.currentDropPosition;
            set
            {
                if (this.currentDropPosition != value)
                {
                    this.currentDropPosition = value;
                    this.OnPropertyChanged(nameof(this.CurrentDropPosition));
                }
            }
        }

        private object currentDraggedOverItem;


        public object CurrentDraggedItem
        {
            get => this.currentDraggedItem;
            set
            {
                if (this.currentDraggedItem != value)
                {
                    this.currentDraggedItem = value;
                    this.OnPropertyChanged(nameof(this.CurrentDraggedItem));
                }
            }
        }
    }
}
