/*
 * Base class for the field controls. It provides change-notification helpers, a Model dependency
 * property that subclasses register with on Loaded, and a Feld dependency property. It also
 * exposes one lock flag through two inverse properties, IsLocked and IsReadWrite, which both read
 * and write the same field.
 */
using drateTro.Global;
using privoRo.Global;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.UserControls
{
    public class MyBridalorControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field shared by IsLocked and IsReadWrite.
        /// </summary>
        bool _isLocked;

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns false and raises nothing when object.Equals finds the values equal. Example:
        /// storage 3 and value 3 give false; value 4 stores it, raises the caller's name and
        /// returns true.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (object.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Like SetProperty, but after the caller's own name it also raises up to three extra names
        /// in order, skipping any that are null or whitespace.
        /// </summary>
        protected bool SetPropertyEx<T>(ref T storage, T value, string onPropertyChanged1 = null, string onPropertyChanged2 = null, string onPropertyChanged3 = null, [CallerMemberName] string propertyName = null)
        {
            if (object.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            if (!string.IsNullOrWhiteSpace(onPropertyChanged1))
            {
                OnPropertyChanged(onPropertyChanged1);
            }
            if (!string.IsNullOrWhiteSpace(onPropertyChanged2))
            {
                OnPropertyChanged(onPropertyChanged2);
            }
            if (!string.IsNullOrWhiteSpace(onPropertyChanged3))
            {
                OnPropertyChanged(onPropertyChanged3);
            }
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion INotifyPropertyChanged


        /// <summary>
        /// Default null, which is why subclasses call Register through a null-conditional.
        /// </summary>
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register(nameof(Model), typeof(ModelBridalorFelder), typeof(MyBridalorControl), new PropertyMetadata(null));
        public ModelBridalorFelder Model
        {
            get => (ModelBridalorFelder)GetValue(ModelProperty);
            set => SetValue(ModelProperty, value);
        }

        public bool IsLocked
        {
            get => _isLocked;
            // Raises IsLocked first, then IsReadWrite, since both change together.
            set => SetPropertyEx(ref _isLocked, value, nameof(IsReadWrite), null, null, nameof(IsLocked));
        }

        public bool IsReadWrite
        {
            get => !_isLocked;
            // Stores the inverse, so setting true unlocks the control.
            set => SetProperty(ref _isLocked, !value, nameof(IsReadWrite));
        }

        /// <summary>
        /// Diese Funktion liefert um Shortname für das lokal genommene Feld gewähltes Feld. Dieses Feld wird benutzt, um die spez. Werte für den lokalen Lohnbetrieb zu extrahieren
        /// </summary>
        public MyGlobalEnums.eFeldStammdaten Feld
        {
            get { return (MyGlobalEnums.eFeldStammdaten)GetValue(FeldProperty); }
            set { SetValue(FeldProperty, value); }
        }

        /// <summary>
        /// The registered name "Feld" must match the wrapper property for XAML bindings to resolve;
        /// it defaults to Unbekannt.
        /// </summary>
        public static readonly DependencyProperty FeldProperty =
            DependencyProperty.Register("Feld", typeof(MyGlobalEnums.eFeldStammdaten), typeof(MyBridalorControl),
            new PropertyMetadata(MyGlobalEnums.eFeldStammdaten.Unbekannt));

    }
}
