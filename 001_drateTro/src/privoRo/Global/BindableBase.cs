/*
 * Gives view-model classes change notification. The setters store a new value and raise
 * PropertyChanged only when it differs from the old one, and they return whether it changed. The
 * Ex variants also raise events for extra, dependent property names after the property's own
 * event. The DateTime overloads also compare Kind, so a value that differs only in Kind still
 * counts as a change.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace privoRo.Global
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Works like the generic SetProperty, but it is picked for DateTime arguments because it
        /// is more specific.
        /// </summary>
        protected bool SetProperty(ref DateTime storage, DateTime value, [CallerMemberName] string propertyName = null)
        {
            // DateTime equality compares only ticks and ignores Kind. For example, the same ticks
            // marked Local and then Utc would be equal without this check, and no event would
            // fire.
            if (storage.Kind == value.Kind && Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Equals(object, object) treats two nulls as equal and boxes value types before
            // comparing. An unchanged value therefore raises nothing and returns false.
            if (Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// T is not used in the parameter list, so it cannot be inferred. A call without an
        /// explicit type argument binds to the generic overload below.
        /// </summary>
        protected bool SetPropertyEx<T>(ref DateTime storage, DateTime value, string onPropertyChanged1 = null, string onPropertyChanged2 = null, string onPropertyChanged3 = null, [CallerMemberName] string propertyName = null)
        {
            if (storage.Kind == value.Kind && Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            // Null, empty or whitespace names are skipped, so callers can leave unused slots at
            // their defaults.
            if (!string.IsNullOrWhiteSpace(onPropertyChanged1))
                OnPropertyChanged(onPropertyChanged1);
            if (!string.IsNullOrWhiteSpace(onPropertyChanged2))
                OnPropertyChanged(onPropertyChanged2);
            if (!string.IsNullOrWhiteSpace(onPropertyChanged3))
                OnPropertyChanged(onPropertyChanged3);

            return true;
        }

        protected bool SetPropertyEx<T>(ref T storage, T value, string onPropertyChanged1 = null, string onPropertyChanged2 = null, string onPropertyChanged3 = null, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            if (!string.IsNullOrWhiteSpace(onPropertyChanged1))
                OnPropertyChanged(onPropertyChanged1);
            if (!string.IsNullOrWhiteSpace(onPropertyChanged2))
                OnPropertyChanged(onPropertyChanged2);
            if (!string.IsNullOrWhiteSpace(onPropertyChanged3))
                OnPropertyChanged(onPropertyChanged3);

            return true;
        }

        /// <summary>
        /// As above with up to five extra names.
        /// </summary>
        protected bool SetPropertyEx<T>(ref T storage, T value, string onPropertyChanged1, string onPropertyChanged2, string onPropertyChanged3, string onPropertyChanged4, string onPropertyChanged5, [CallerMemberName] string propertyName = null)
        {
            // propertyName is passed on explicitly, so the event names the caller's property and
            // not this method. If the value is unchanged, names four and five are not raised
            // either.
            if (!SetPropertyEx(ref storage, value, onPropertyChanged1, onPropertyChanged2, onPropertyChanged3, propertyName))
            {
                return false;
            }

            if (!string.IsNullOrWhiteSpace(onPropertyChanged4))
                OnPropertyChanged(onPropertyChanged4);
            if (!string.IsNullOrWhiteSpace(onPropertyChanged5))
                OnPropertyChanged(onPropertyChanged5);

            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // If there are no subscribers, nothing happens. Handlers run synchronously on the
            // thread that set the property.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
