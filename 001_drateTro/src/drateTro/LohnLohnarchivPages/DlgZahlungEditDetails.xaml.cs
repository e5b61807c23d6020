/*
 * Edits a payment file's execution date on a separate modify object, filled from the passed
 * record's number, initiating party and requested date; the dialog writes only to this copy. The
 * window binds to itself, so the XAML works on AktZahlung.
 */
using System;
using System.Windows;
using drateTro.GlobalPages;
using privoRo.Lohn;
using privoRo.Lohn.Zahlungen;

namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgZahlungEditDetails : MyRadWindowBase
    {
        #region public properties

        public DataMandantLohnZahlungsdateiModify AktZahlung { get; set; }

        #endregion

        #region public functions

        public DlgZahlungEditDetails(DataLohnZahlungsdatei aktZahlung)
        {
            AktZahlung = new DataMandantLohnZahlungsdateiModify();

            AktZahlung.InternetMandantLohnZahlungsdateiLfdNr = aktZahlung.InternetMandantLohnZahlungsdateiLfdNr;
            AktZahlung.InitiatingParty = aktZahlung.InitiatingParty;
            AktZahlung.RequestedExecutionDate = aktZahlung.RequestedExecutionDate;
            
            InitializeComponent();
            this.DataContext = this;
        }

        #endregion

        #region private functions

        private void OnRemoveAusfuehrungsdatumClick(object sender, RoutedEventArgs e)
        {
            AktZahlung.RequestedExecutionDate = new DateTime(1999, 1, 1);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel clears the copy. Neither button sets DialogResult, so the caller reads the
            // outcome from AktZahlung.
            AktZahlung.Clear();
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion
    }
}
