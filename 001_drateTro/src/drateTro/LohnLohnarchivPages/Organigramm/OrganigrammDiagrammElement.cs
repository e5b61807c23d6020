/*
 * Base for diagram view models built on Telerik's HierarchicalNodeViewModel. It adds setters that
 * store a value and raise change notifications only when the value actually changes.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;

namespace drateTro.LohnLohnarchivPages.Organigramm
{
    /// <summary>
    /// Basisklasse für alle im Telerik-Diagramm dargestellten Organigrammelemente.
    /// Stellt Hilfsmethoden zum Setzen von Eigenschaften mit Änderungsbenachrichtigung bereit.
    /// </summary>
    public abstract class OrganigrammDiagrammElement : HierarchicalNodeViewModel
    {
        /// <summary>
        /// Returns false and raises nothing when the new value equals the stored one under the
        /// default equality comparer. The property name comes from the caller's member name.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);

            return true;
        }

        /// <summary>
        /// Works like SetProperty, then also notifies up to three dependent property names,
        /// skipping null or whitespace ones. For example, setting Name with onPropertyChanged1
        /// "Anzeige" raises Name, then Anzeige.
        /// </summary>
        protected bool SetPropertyEx<T>(ref T storage, T value,
            string onPropertyChanged1 = null, string onPropertyChanged2 = null, string onPropertyChanged3 = null,
            [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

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
    }
}
