/*
 * Lets the user pick one role from the shared model's TableRollen; after ShowDialog the caller
 * reads AktRolle, where null means nothing was chosen. Selecting a row stores it and enables the
 * select button, activating a row stores it and closes at once, and cancel resets AktRolle to null
 * before closing.
 */
using drateTro.ExtrasModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Extras;
using System.Windows;
using System.Windows.Markup;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.ExtrasPages
{
    public partial class DlgExtrasGruppeAuswaehlen : MyRadWindowBase
    {
        // Globale Variablen //////////////////////////////
        private readonly ModelExtrasGruppenBearbeiten
                                                        _model;
        private DataExtrasRolleVerwalten                _aktRolle;

        // Konstruktor ////////////////////////////////////
        public DlgExtrasGruppeAuswaehlen(ModelExtrasGruppenBearbeiten model)
        {
            _model    = model;
            InitializeComponent();
            // Starts as null so closing the window without a choice reports no role.
            AktRolle             = null;
            GridRollen.ItemsSource= _model.TableRollen;
            BtnAuswaehlen.IsEnabled = false;
            GridRollen.RowActivated += GridRollen_RowActivated;
        }
        private void GridRollen_RowActivated(object sender, RowEventArgs e)
        {
            // The cast chain gives null for rows that are not a RadRowItem or that carry another
            // item type; such activations are ignored.
            DataExtrasRolleVerwalten rolle = (e.Row as RadRowItem)?.Item as DataExtrasRolleVerwalten;
            if (rolle == null) { return; }
            AktRolle = rolle;
            this.Close();
        }

        // Ereignisbehandlungsroutinen //////////////////////////////
        private void GridRollen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (DataExtrasRolleVerwalten rolle in e.AddedItems)
            {
                AktRolle = rolle;
                BtnAuswaehlen.IsEnabled  = true;
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            AktRolle = null;
            this.Close();
        }

        /// <summary>
        /// Only closes; AktRolle was already set by the selection handler, and the button stays
        /// disabled until a row has been selected.
        /// </summary>
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        // Getter und Setter //////////////////////////////
        public DataExtrasRolleVerwalten AktRolle
        {
            get { return _aktRolle; }
            set { this.SetProperty(ref _aktRolle, value); }
        }
    }
}
