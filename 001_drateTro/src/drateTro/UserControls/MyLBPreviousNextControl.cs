/*
 * Shows the Beschriftung of the selected container in a read-only text box. Setting SelectedItem
 * either writes that label into Text or clears it. Setting ItemsSource moves a collection-changed
 * subscription from the old collection to the new one.
 */
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn.Monatsdaten;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    public class MyLBPreviousNextControl : TextBox
    {
        #region constructor

      
        /// <summary>
        /// The box is read-only, so Text changes only through SelectedItem.
        /// </summary>
        public MyLBPreviousNextControl()
        {
            IsReadOnly = true;
        }

        private static void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            MyLBPreviousNextControl lbControl = sender as MyLBPreviousNextControl;
            if (lbControl != null)
            {
                lbControl.OnItemsSourceChanged(e.OldValue as IEnumerable, e.NewValue as IEnumerable);
            }
        }

        /// <summary>
        /// Unsubscribing from the old collection before subscribing to the new one keeps a replaced
        /// collection from holding a reference to this control through its event.
        /// </summary>
        private void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            INotifyCollectionChanged oldValueINotifyCollectionChanged = oldValue as INotifyCollectionChanged;
            if (oldValueINotifyCollectionChanged != null)
            {
                oldValueINotifyCollectionChanged.CollectionChanged -= newValueINotifyCollectionChanged_CollectionChanged;
            }

            INotifyCollectionChanged newValueINotifyCollectionChanged = newValue as INotifyCollectionChanged;
            if (newValueINotifyCollectionChanged != null)
            {
                newValueINotifyCollectionChanged.CollectionChanged += newValueINotifyCollectionChanged_CollectionChanged;
            }
        }
        #endregion

        #region SelectedItemProperty

        /// <summary>
        /// SelectedItem starts as null, and each change goes through propchange to update Text.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(DataLohnMonatsdatenVorerfassungContainerClient), typeof(MyLBPreviousNextControl), new PropertyMetadata(null, new PropertyChangedCallback(propchange)));

        /// <summary>
        /// Registered without a default value, so ItemsSource starts as null and the first
        /// assignment passes null as the old value.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(MyLBPreviousNextControl), new PropertyMetadata( new PropertyChangedCallback(OnItemsSourcePropertyChanged)));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataLohnMonatsdatenVorerfassungContainerClient SelectedItem
        {
            get { return (DataLohnMonatsdatenVorerfassungContainerClient)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        /// <summary>
        /// A non-null container puts its Beschriftung into Text. Null, the only other value the
        /// property's type allows, clears Text and sets SelectedItem to null again; because the
        /// value is already null, that set does not trigger the callback again.
        /// </summary>
        private static void propchange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is MyLBPreviousNextControl))
                return;
            
            MyLBPreviousNextControl ac = (MyLBPreviousNextControl)d;

            DataLohnMonatsdatenVorerfassungContainerClient cont = e.NewValue as DataLohnMonatsdatenVorerfassungContainerClient;
            if (cont != null)
            {
                /* label text */
                ac.Text = cont.Beschriftung;
            }
            else
            {
                ac.Text = string.Empty;
                ac.SelectedItem = null;
            }
        }

        private void newValueINotifyCollectionChanged_CollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
        {
        }
        #endregion
    }
}
