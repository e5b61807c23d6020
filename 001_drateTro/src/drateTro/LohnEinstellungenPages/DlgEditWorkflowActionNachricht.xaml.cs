/*
 * Edits one BindableBaseBezeichnung message in a dialog without touching the caller's object until
 * saving. The constructor copies the source into AktNachricht, which the form binds to through
 * DataContext. On load, the save and cancel buttons are looked up and wired. Saving copies the
 * edited values back into the source and closes the window; cancelling only closes it and discards
 * the copy.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using drateTro.GlobalPages;
using privoRo.Global;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgEditWorkflowActionNachricht : MyRadWindowBase
    {
        #region Properties

        public BindableBaseBezeichnung AktNachricht { get; set; }

        #endregion

        #region public

        public DlgEditWorkflowActionNachricht(BindableBaseBezeichnung sourceNachricht)
        {
            // Because the form works on a copy, cancelling or simply closing the window leaves the
            // caller's object unchanged.
            AktNachricht = new();
            AktNachricht.CopyFrom(sourceNachricht);
            _sourceNachricht = sourceNachricht;

            InitializeComponent();

            IsReadWrite = true;

            DataContext = this;

            Loaded += DlgEditWorkflowActionNachricht_Loaded;
        }

        #endregion

        #region private

        BindableBaseBezeichnung _sourceNachricht;
        Button _saveButton;
        Button _cancelButton;

        private void DlgEditWorkflowActionNachricht_Loaded(object sender, RoutedEventArgs e)
        {
            // The save button is found by searching the visual tree and the cancel button through
            // the control template; if either lookup returns null, that button gets no handler.
            this._saveButton = this.FindVisualChildByName<Button>(this, "SaveButton");
            _cancelButton = GetTemplateChild("CancelButton") as Button;

            if (_saveButton != null)
            {
                _saveButton.Click += new RoutedEventHandler(OnSpeichernClick);
            }

            if (_cancelButton != null)
            {
                _cancelButton.Click += new RoutedEventHandler(OnAbbrechenClick);
            }

            EdtBezeichnungDeutsch.Focus();
        }

        // Hilfsmethode zur Suche eines benannten Elements im visuellen Baum
        private T FindVisualChildByName<T>(DependencyObject parent, string name) where T : FrameworkElement
        {
            // Each child is checked before the search descends into it, so the first match in
            // depth-first order wins; null comes back when no element of type T carries the name.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T && (child as T).Name == name)
                {
                    return child as T;
                }

                var result = FindVisualChildByName<T>(child, name);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            _sourceNachricht.CopyFrom(AktNachricht);

            this.Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }



        #endregion
    }
}
