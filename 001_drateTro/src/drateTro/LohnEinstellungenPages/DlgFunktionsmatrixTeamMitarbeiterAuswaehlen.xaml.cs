/*
 * Offers the employees from the given list who are not yet members of the given team and returns
 * the chosen one in Auswahl. The constructor collects the team members' employee numbers and keeps
 * only employees whose number is not among them. Auswahl stays null unless a row is activated or
 * the select button is pressed with a marked row.
 */
using drateTro.GlobalPages;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgFunktionsmatrixTeamMitarbeiterAuswaehlen.xaml
    /// </summary>
    public partial class DlgFunktionsmatrixTeamMitarbeiterAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// Result the caller reads after ShowDialog; null means nothing was chosen.
        /// </summary>
        public DataLohnMitarbeiterlisteEnterprise Auswahl { get; set; }
        /// <summary>
        /// The row marked by the selection, copied to Auswahl only by the select button.
        /// </summary>
        private DataLohnMitarbeiterlisteEnterprise _markierteAuswahl;
        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }
        public DlgFunktionsmatrixTeamMitarbeiterAuswaehlen(RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> tableMitarbeiter, DataLohnBridalorFunktionsmatrixTeamClient aktTeam)
        {
            //Es werden die Mitarbeiter gefiltert, die schon im Team enthalten sind
            List<int> lohnLfdNrList = new List<int>();

            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
            foreach (DataLohnBridalorFunktionsmatrixTeamMitarbeiter lohnBridalorFunktionsmatrixTeamMitarbeiter in aktTeam.TableMitarbeiter)
            {
                // Each number is recorded once, even if a member appears repeatedly.
                if (!lohnLfdNrList.Contains(lohnBridalorFunktionsmatrixTeamMitarbeiter.FkInternetMandantMitarbeiterLfdNr))
                    lohnLfdNrList.Add(lohnBridalorFunktionsmatrixTeamMitarbeiter.FkInternetMandantMitarbeiterLfdNr);
            }

            foreach (DataLohnMitarbeiterlisteEnterprise aktMitarbeiter in tableMitarbeiter)
            {
                // Team members are matched by FkInternetMandantMitarbeiterLfdNr and list entries
                // by InternetMandantLohnMitarbeiterLfdNr; for example, a team with members 4 and 8
                // removes the employees numbered 4 and 8 from the offer.
                if (!lohnLfdNrList.Contains(aktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr))
                    TableMitarbeiter.Add(aktMitarbeiter);
            }

            Auswahl = null;
            InitializeComponent();
            GridAuswahl.ItemsSource = TableMitarbeiter;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Activating a row chooses it directly, bypassing the marked selection.
            this.Auswahl = e.Row?.Item as DataLohnMitarbeiterlisteEnterprise;
            this.Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The marked row follows the last added row; deselecting does not clear it or disable
            // the button.
            foreach (DataLohnMitarbeiterlisteEnterprise aktAdded in e.AddedItems)
            {
                _markierteAuswahl = aktAdded;
                BtnAuswaehlen.IsEnabled = true;
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // The caller receives null even if a row was marked before cancelling.
            Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // Closes with the row last marked by the selection.
            this.Auswahl = _markierteAuswahl;
            this.Close();
        }
    }
}
