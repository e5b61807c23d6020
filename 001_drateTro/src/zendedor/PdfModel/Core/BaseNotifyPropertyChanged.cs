/*
 * Base for observable model objects: setters go through SetField, which compares the old and new
 * values, blocks writes once the object is frozen, and raises PropertyChanged only when a value
 * actually changed. Freeze is one-way, and ThrowOnFrozen decides whether a blocked write throws or
 * is ignored.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace zendedor.PdfModel.Core
{
    /// <summary>
    /// Implementierung von INotifyPropertyChanged
    /// </summary>
    public class BaseNotifyPropertyChanged : INotifyPropertyChanged
    {
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private bool _isFrozen;
        public bool IsFrozen {
            get { return _isFrozen; }
            // This setter goes through SetField, and IsFrozen is still false at that moment, so
            // the value is stored and listeners see IsFrozen change.
            private set { SetField(ref _isFrozen, value); }
        }
        public bool ThrowOnFrozen { get; protected set; }


        public void Freeze(bool? throwOnFrozen = null)
        {
            if (IsFrozen)
            {
                return;
            }
            if (throwOnFrozen.HasValue)
            {
                ThrowOnFrozen = throwOnFrozen.Value;
            }
            IsFrozen = true;
        }
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName=null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            
            // Equality is checked before the frozen state, so writing the same value to a frozen
            // object returns false without throwing.
            if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value)) return false;
            if (IsFrozen)
            {
                if (ThrowOnFrozen)
                {
                    throw new System.InvalidOperationException("Object is frozen");
                }
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

    }
}
