/*
 * Lets the user pick one DATEV posting list from a grid in a modal window and hands the pick back
 * through Auswahl together with DialogResult. Activating a row or pressing Auswaehlen sets
 * DialogResult to true and stores the row, while Abbrechen sets it to false and clears Auswahl.
 * The window is its own DataContext, so the XAML binds to DialogTitle.
 */
using privoRo.Lohn.Auswertungen.Einstellungen;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.UserControls
{
    public partial class DlgDatevBuchungslisteAuswaehlen: GlobalPages.MyRadWindowBase
    {
        private string _dialogTitle;
        public string DialogTitle
        {
            get
            {
                return _dialogTitle;
            }
            set
            {
                SetProperty(ref _dialogTitle, value);
            }
        }

        public DataDatevBuchungsliste Auswahl { get; set; }

        public DlgDatevBuchungslisteAuswaehlen(List<DataDatevBuchungsliste> list)
        {
            InitializeComponent();

            Owner = Application.Current.MainWindow;
            Auswahl = null;

            TelerikExtensions.WindowBaseShadowEx.SetIsShadow(this, true);

            GridAuswahl.ItemsSource = list;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            this.DataContext = this;

            DialogTitle = Global.MyGlobal.GetTranslation("GlobalHeader-BuchungslisteAuswaehlen");
            Loaded += DlgGenericAuswahlInt_Loaded;
        }

        private void DlgGenericAuswahlInt_Loaded(object sender, RoutedEventArgs e)
        {
            // Auswahl is null after construction, so the grid starts with no selection unless the
            // caller assigns Auswahl before the window loads.
            GridAuswahl.SelectedItem = Auswahl;
            TbFilter.Focus();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            Auswahl = (e.Row as RadRowItem)?.Item as DataDatevBuchungsliste;
            DialogResult = true;
            Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Only added items count, so a change that merely removes the selection has zero added
            // items and disables Auswaehlen while nothing is selected.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Auswahl = GridAuswahl.SelectedItem as DataDatevBuchungsliste;
            Close();
        }
    }
}
