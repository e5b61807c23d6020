/*
 * A bindable description of one control command: the routed command plus flags for showing, hiding
 * and checking it.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace zendedor.Controls.PdfControl
{
    public class PdfControlCommandDescriptor : PdfModel.Core.BaseNotifyPropertyChanged
    {
        public RoutedUICommand Command
        {
            get => _command;
            set => SetField(ref _command, value);
        }

        /// <summary>
        /// A command is visible only when the public Show switch is true and the internal Hide
        /// switch is false.
        /// </summary>
        public bool IsVisible => this.Show && !Hide;
        private bool _show = true;

        public bool Show
        {
            get => _show;
            set => SetField(ref _show, value);
        }

        private bool _hide;

        internal bool Hide
        {
            get => _hide;
            set => SetField(ref _hide, value);
        }

        private bool _isChecked;
        private RoutedUICommand _command;

        public bool IsChecked
        {
            get => _isChecked;
            set => SetField(ref _isChecked, value);
        }


        /// <summary>
        /// IsVisible has no field of its own, so its change notification is raised here whenever
        /// Show or Hide is reported as changed. Listeners that watch IsVisible rely on this.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "Show" ||
                propertyName == "Hide")
            {
                OnPropertyChanged("IsVisible");
            }
        }
    }
}
