/*
 * Captures a new hire for the monthly payroll pre-entry. On load it asks the web API for the
 * current client's employee list, puts it into the employee number combo box and selects the first
 * entry. The dialog is its own DataContext, so number, family name, first name and entry date are
 * bound directly to its properties. Save copies these four values into a data object and sends it
 * together with the pre-entry number of the period selected in the parent model. A duplicate
 * employee number shows an alert and keeps the dialog open, and any other result sets IsSpeichern
 * and closes it.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPages
{
    /// <summary>
    /// Lohn Vorerfassungsmaske für Eingabe Modul Neueinstellung
    /// </summary>
    public partial class DlgLohnMitarbeiterStammdatenNeueinstellung : MyRadWindowBase
    {
        public bool IsSpeichern;
        /// <summary>
        /// Parent pre-entry model, read only for its current period when saving.
        /// </summary>
        readonly ModelLohnMonatsdatenVorerfassungMain _modelMain;

        private RadObservableCollection<DataLohnMitarbeiterliste> _tableMitarbeiter;
        private int _mitarbeiternummer;
        private string _familienname;
        private string _vorname;
        private DateTime _eintritt;

        public DlgLohnMitarbeiterStammdatenNeueinstellung(ModelLohnMonatsdatenVorerfassungMain modelMain)
        {
            InitializeComponent();
            IsSpeichern = false;
            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterliste>();
            _modelMain = modelMain; 

            // The entry date starts from today's date passed through BeginOfMonth.
            Eintritt = DateTime.Now.Date.BeginOfMonth();
            // Using the window as DataContext makes the bindings target the properties declared at
            // the end of this class.
            DataContext = this;
            // The combo box is bound in code to the same collection that OnLoaded fills, so
            // entries appear as they are added.
            CbMitarbeiternummer.ItemsSource = TableMitarbeiter;
            Loaded += OnLoaded;
        }
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest();
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            var result = WebApiLohn.Execute(LohnRequest.eCommand.MonatsdatenSelectMitarbeiterstammdatenNeueinstellung, request);
            // If the result or its list is null, the collection stays empty and no entry gets
            // selected.
            if (result?.LohnMitarbeiterliste != null)
            {
                TableMitarbeiter.AddRange(result.LohnMitarbeiterliste);
            }

            if (TableMitarbeiter.Count > 0)
            {
                // Only selects when at least one entry exists, because index 0 is invalid for an
                // empty list.
                CbMitarbeiternummer.SelectedIndex = 0;
            }
        }
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten liste = new DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten();
            liste.Mitarbeiternummer= Mitarbeiternummer;
            liste.Familienname = Familienname;
            liste.Vorname = Vorname;
            liste.Eintritt = Eintritt;

            LohnRequest request = new LohnRequest();
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.LohnMonatsdatenVorerfassungMitarbeiterStammdaten = liste;
            // Ties the new hire to the pre-entry run of the period that is currently active in the
            // parent model.
            request.LohnMonatsdatenVorerfassungMainLfdNr = _modelMain.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
            var result = WebApiLohn.Execute(LohnRequest.eCommand.MonatsdatenUpdateMitarbeiterstammdatenNeueinstellung, request);
            // Only a duplicate employee number stops the save, and every other result is handled
            // as success.
            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.DoppelteMitarbeiternummer)
            {
                MyRadWindow.Alert("GlobalHeader-DoppelteMitarbeiternummer");
                // Returning without closing lets the user change the number and save again.
                return;
            }
            IsSpeichern = true;
            Close();
        }
        /// <summary>
        /// The properties below store their values through SetProperty from the base class, so the
        /// bound controls track each change.
        /// </summary>
        public RadObservableCollection<DataLohnMitarbeiterliste> TableMitarbeiter
        {
            get { return _tableMitarbeiter; }
            set { SetProperty(ref _tableMitarbeiter, value); }
        }
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value); }
        }
        public string Familienname
        {
            get { return _familienname; }
            set { SetProperty(ref _familienname, value); }
        }
        public string Vorname
        {
            get { return _vorname; }
            set { SetProperty(ref _vorname, value); }
        }
        public DateTime Eintritt
        {
            get { return _eintritt; }
            set { SetProperty(ref _eintritt, value); }
        }
    }
}
