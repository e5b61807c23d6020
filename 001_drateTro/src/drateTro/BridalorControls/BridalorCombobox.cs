/*
 * Temporarily detaches the SelectedValue and SelectedItem bindings of a Telerik combo box while
 * its item list is reset, so a selection change caused by the reset is not written to the binding
 * sources. On a Reset, any installed bindings are saved in fields and cleared, and the base
 * handler runs. The bindings are then restored later on the dispatcher at DataBind priority. A
 * flag blocks a second reset from capturing bindings until the restore has run.
 */
using System.Windows;
using System.Collections.Specialized;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;

namespace drateTro.BridalorControls;

public class BridalorCombobox : RadComboBox
{
    /// <summary>
    /// Bindings saved at a reset and held until the deferred restore puts them back; both are null
    /// outside that window.
    /// </summary>
    private BindingBase _selectedValueBinding;
    private BindingBase _selectedItemBinding;
    /// <summary>
    /// True from the reset until the deferred restore runs. A second reset in between goes straight
    /// to the base handler, because capturing again would read the already-cleared properties and
    /// overwrite the saved bindings with null.
    /// </summary>
    private bool _isSuppressingBindings;

    static BridalorCombobox()
    {
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(BridalorCombobox),
            new FrameworkPropertyMetadata(typeof(BridalorCombobox)));
    }

    protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
    {
        // Only a full reset is intercepted; adds, removes and moves pass straight to the base
        // handler at the end.
        if (e.Action == NotifyCollectionChangedAction.Reset && !_isSuppressingBindings)
        {
            _selectedValueBinding = BindingOperations.GetBindingBase(this, SelectedValueProperty);
            _selectedItemBinding = BindingOperations.GetBindingBase(this, SelectedItemProperty);

            // Only do the deferred rebind when bindings were actually installed
            if (_selectedValueBinding != null || _selectedItemBinding != null)
            {
                _isSuppressingBindings = true;

                if (_selectedValueBinding != null)
                {
                    BindingOperations.ClearBinding(this, SelectedValueProperty);
                }

                if (_selectedItemBinding != null)
                {
                    BindingOperations.ClearBinding(this, SelectedItemProperty);
                }

                // Runs while the bindings are cleared, so any selection the base handler resets
                // stays local to the control.
                base.OnItemsChanged(e);

                // Queued rather than run inline, so the items finish updating before the bindings
                // are reattached and re-read their sources.
                Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    if (_selectedValueBinding != null)
                    {
                        BindingOperations.SetBinding(this, SelectedValueProperty, _selectedValueBinding);
                    }

                    if (_selectedItemBinding != null)
                    {
                        BindingOperations.SetBinding(this, SelectedItemProperty, _selectedItemBinding);
                    }

                    // Clears the saved state so the next reset captures fresh bindings.
                    _selectedValueBinding = null;
                    _selectedItemBinding = null;
                    _isSuppressingBindings = false;
                }), System.Windows.Threading.DispatcherPriority.DataBind);

                return;
            }
        }

        base.OnItemsChanged(e);
    }
}
