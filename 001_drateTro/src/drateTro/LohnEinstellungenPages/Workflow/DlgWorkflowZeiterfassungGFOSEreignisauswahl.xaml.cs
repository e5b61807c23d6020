/*
 * Modal picker that lists workflow event types and returns the chosen one through SelectedItem.
 * The constructor copies the passed entries into TableEreignisse, binds the list to them and wires
 * selection changes to UpdateUI, which enables the select button only while something is selected.
 * A double-click on a row or the select button sets SelectedItem and closes with DialogResult
 * true. Cancel closes with false and leaves SelectedItem null.
 */
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Workflow
{
    /// <summary>
    /// Interaction logic for DlgWorkflowZeiterfassungGFOSEreignisauswahl.xaml
    /// </summary>
    public partial class DlgWorkflowZeiterfassungGFOSEreignisauswahl : MyRadWindowBase
    {
        #region Constructor
        public DlgWorkflowZeiterfassungGFOSEreignisauswahl(List<DataCombobox<MyGlobalEnums.eZeiterfassungWorkflow>> enums)
        {
            InitializeComponent();
            this.SetIsShadow(true);
            this.DataContext = this;
            // A new list is built from enums, so later changes to the caller's list do not alter
            // the shown rows; the entries themselves are shared.
            TableEreignisse = new List<DataCombobox<MyGlobalEnums.eZeiterfassungWorkflow>>(enums);

            listView.ItemsSource = TableEreignisse;
            listView.SelectionChanged += ListStammAuswahl_SelectionChanged;
        }


        #endregion

        #region Methods
        private void ListStammAuswahl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateUI();
        }

        private void listView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var dependencyObject = e.OriginalSource as DependencyObject;
            // Walks up from the clicked element to its containing ListViewItem; a double-click on
            // empty space or outside a row yields null and is ignored, keeping the dialog open.
            var listViewItem = ItemsControl.ContainerFromElement(listView, dependencyObject) as ListViewItem;
            if (listViewItem != null)
            {
                SelectedItem = listViewItem.DataContext as DataCombobox<MyGlobalEnums.eZeiterfassungWorkflow>;
                this.DialogResult = true;
                this.Close();
            }
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void BtnAuswaehlen_Click(object sender, RoutedEventArgs e)
        {
            // Relies on UpdateUI having enabled the button only while there is a selection; with
            // none the cast gives null.
            SelectedItem = listView.SelectedItem as DataCombobox<MyGlobalEnums.eZeiterfassungWorkflow>;
            this.DialogResult = true;
            this.Close();
        }


        private void UpdateUI()
        {
            // If SelectedItems is null the lifted comparison is false, so the button is disabled.
            BtnAuswaehlen.IsEnabled = (listView.SelectedItems?.Count > 0);
        }
        #endregion

        #region Properties      
        public List<DataCombobox<MyGlobalEnums.eZeiterfassungWorkflow>> TableEreignisse { get; set; }

        private bool _isAuswahlEnabled;
        public bool IsAuswahlEnabled
        {
            get { return _isAuswahlEnabled; }
            set { SetProperty(ref _isAuswahlEnabled, value); }
        }

        public DataCombobox<MyGlobalEnums.eZeiterfassungWorkflow> SelectedItem
        {
            get;
            private set;
        }
        #endregion
    }
}
