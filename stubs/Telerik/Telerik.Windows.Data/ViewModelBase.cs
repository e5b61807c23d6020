// Stand-in for Telerik UI for WPF: base of view models raising PropertyChanged.
using System.ComponentModel;

namespace Telerik.Windows.Controls
{
    public abstract partial class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
