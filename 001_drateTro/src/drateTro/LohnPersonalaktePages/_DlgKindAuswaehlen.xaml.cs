/*
 * Lets the user pick one child from the passed list. The list is wrapped in a
 * ModelPersonalakteKindAuswaehlen, which serves as DataContext, and its TableKinder fills
 * GridAuswahl. The dialog ends through row activation, Return, the select button or cancel.
 * Callers read Auswahl after closing, where null means no child was chosen. While the user types
 * in the filter box, the arrow keys move the grid's current item.
 */
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;


namespace drateTro.LohnPersonalaktePages
{
    // ================================================================================================
    // ================================================================================================

    /// <summary>
    /// Interaktionslogik für DlgKindAuswaehlen.xaml
    /// </summary>
    public partial class DlgKindAuswaehlen : MyRadWindowBase
    {
        // ============================================================================================

        public DataLohnMandantMitarbeiterStammKind? Auswahl { get; set; }

        public RadObservableCollection<DataLohnMandantMitarbeiterStammKind> OriginalSource { get; }

        // ============================================================================================

        public DlgKindAuswaehlen(RadObservableCollection<DataLohnMandantMitarbeiterStammKind> kinder)
        {
            // Starts as null, so closing without a choice reports no child.
            Auswahl = null;

            Owner = (ContentControl)Application.Current.MainWindow;

            InitializeComponent();

            this.SetIsShadow();

            // Sizes the dialog to 60 percent relative to the main window.
            this.MyResizeToPercent(Application.Current.MainWindow, 60);

            // The same model object is kept in _backgroundModel, bound as DataContext and, through
            // TableKinder, used as the grid's rows.
            var viewTable = new ModelPersonalakteKindAuswaehlen(kinder, false);
            _backgroundModel = viewTable;

            DataContext = viewTable;

            GridAuswahl.ItemsSource = viewTable.TableKinder;

            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            PreviewKeyDown += DlgKindAuswaehlen_PreviewKeyDown;
            // Preview events tunnel from the window down to the element, so for a key pressed in
            // TbFilter the window-level handler runs before TbFilter_PreviewKeyDown.
            TbFilter.PreviewKeyDown += TbFilter_PreviewKeyDown;


            if (kinder == null)
                Loaded += DlgKindAuswaehlen_Loaded;
        }

        // ============================================================================================
        // ============================================================================================

        private void DlgKindAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
        }

        // ============================================================================================

        private void TbFilter_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marking these keys handled keeps the textbox from processing them, so arrow keys
            // browse the grid instead of moving the caret.
            switch (e.Key)
            {
                case Key.Up:
                    GridAuswahl.Items.MoveCurrentToPrevious();
                    e.Handled = true; break;
                case Key.Down:
                    GridAuswahl.Items.MoveCurrentToNext();
                    e.Handled = true; break;
                case Key.Return:
                    GridAuswahl.Items.MoveCurrentToPrevious();
                    e.Handled = true; break;
            }
        }

        // ============================================================================================

        private void DlgKindAuswaehlen_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // If the grid holds exactly one item, Return takes it even when no row is
                // selected.
                if (GridAuswahl.Items.Count == 1)
                {
                    Auswahl = GridAuswahl.Items[0] as DataLohnMandantMitarbeiterStammKind;
                    Close();
                    return;
                }

                // Otherwise the selected row is used; with no selection Auswahl stays null and the
                // dialog remains open.
                Auswahl = GridAuswahl.SelectedItem as DataLohnMandantMitarbeiterStammKind;

                if (Auswahl == null)
                    return;

                Close();
            }
        }

        // ============================================================================================

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A row that is not a RadRowItem, or holds another type, yields null, yet the dialog
            // still closes.
            Auswahl = (e.Row as RadRowItem)?.Item as DataLohnMandantMitarbeiterStammKind;
            Close();
        }

        // ============================================================================================

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Each added item overwrites Auswahl, so the last one wins. A pure deselection adds
            // nothing and leaves both Auswahl and the button unchanged.
            foreach (DataLohnMandantMitarbeiterStammKind kind in e.AddedItems)
            {
                Auswahl = kind;
                BtnAuswaehlen.IsEnabled = true;
            }
        }

        // ============================================================================================

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        // ============================================================================================

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // Auswahl already holds the child last stored by GridAuswahl_SelectionChanged. Only
            // this path sets DialogResult.
            DialogResult = true;

            Close();
        }
    }
}
