/*
 * Captures a new hire for the current client taken from the session. On load it fetches an
 * employee list from WebApiLohn into the combo box and preselects the first entry. On save it
 * sends number, surname, first name and entry date as one record. The caller reads IsSpeichern
 * after the window closes to learn whether the save went through; cancel leaves it false.
 */
namespace drateTro.LohnMonatserfassungMobilePages
{
	using drateTro.GlobalPages;
	using drateTro.Session;
    using drateTro.TelerikExtensions;
	using drateTro.WebApi;
	using privoRo.Global;
	using privoRo.Lohn;
	using privoRo.Session;
	using System;
	using System.Collections.Generic;
	using System.Windows.Interop;
	using Telerik.Windows.Data;
	using System.Windows;
	using System.Windows.Controls;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.GridView;
	using Telerik.Windows.Controls.Diagrams;
	using Telerik.Documents.Common.Model;
	using drateTro.Global;

	/// <summary>
	/// Interaction logic for DlgLohnMitarbeiterStammdatenMobileNeueinstellung.xaml
	/// </summary>
	public partial class DlgLohnMitarbeiterStammdatenMobileNeueinstellung : MyRadWindowBase
	{
        #region variables

        /// <summary>
        /// The caller reads this after Close; only OnSpeichernClick sets it to true.
        /// </summary>
        public bool IsSpeichern;
        private RadObservableCollection<DataLohnMitarbeiterliste> _tableMitarbeiter;
        private int _mitarbeiternummer;
        private string _familienname;
        private string _vorname;
        private DateTime _eintritt;
        #endregion variables

        #region Constructor
        public DlgLohnMitarbeiterStammdatenMobileNeueinstellung()
		{
			InitializeComponent();
            IsSpeichern = false;
            this.TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterliste>();
            // The default entry date is derived from today's date, without time of day, through
            // BeginOfMonth.
            this.Eintritt = System.DateTime.Now.Date.BeginOfMonth();

			DataContext = this;
            CbMitarbeiternummer.ItemsSource = this.TableMitarbeiter;
            this.Loaded += DlgLohnMitarbeiterStammdatenMobileNeueinstellung_Loaded;
        }
        #endregion Constructor

        #region Event Routines
        private void DlgLohnMitarbeiterStammdatenMobileNeueinstellung_Loaded(object sender, RoutedEventArgs e)
        {
            LohnRequest request = new LohnRequest();
            // Employees are requested for the client held in the session.
            request.MandantLfdNr = drateTro.Session.MySession.AktMandant.MandantLfdNr;
            privoRo.Lohn.LohnResult result = drateTro.WebApi.WebApiLohn.Execute<LohnResult>(LohnRequestXamarin.eCommand.MonatsdatenSelectMitarbeiterstammdatenMobileNeueinstellung, request);
            if (result?.LohnMitarbeiterliste != null)
            {
                this.TableMitarbeiter.AddRange(result.LohnMitarbeiterliste);
            }
            // With an empty result no entry is preselected.
            if (this.TableMitarbeiter.Count > 0)
            {
                this.CbMitarbeiternummer.SelectedIndex = 0;
            }
        }
        
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // The record is built from the window's properties as they stand at the moment of the
            // click.
            DataLohnMandantMitarbeiterDatevStamm mitarbeiterDatev = new DataLohnMandantMitarbeiterDatevStamm();
            mitarbeiterDatev.Mitarbeiternummer = this.Mitarbeiternummer;
            mitarbeiterDatev.Familienname = this.Familienname;
            mitarbeiterDatev.Vorname = this.Vorname;
            mitarbeiterDatev.Eintritt = this.Eintritt;
            LohnRequest request = new LohnRequest();
            request.MandantLfdNr = drateTro.Session.MySession.AktMandant.MandantLfdNr;
            request.MandantMitarbeiterStammDatev = mitarbeiterDatev;
            LohnResult result = WebApiLohn.Execute<LohnResult>(LohnRequestXamarin.eCommand.MonatsdatenUpdateMitarbeiterstammdatenMobileNeueinstellung, request);
            // A duplicate employee number shows an alert and keeps the dialog open, so the number
            // can be changed. Any other Fehlermeldung value is treated as saved, and the window
            // closes.
            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.DoppelteMitarbeiternummer)
            {
                MyRadWindow.AlertAsync("GlobalHeader-DoppelteMitarbeiternummer");
                return;
            }
            this.IsSpeichern = true;
            this.Close();

        }
        #endregion Event Routines

        #region properties
        /// <summary>
        /// Item source of the combo box; it is filled once on load.
        /// </summary>
        public RadObservableCollection<DataLohnMitarbeiterliste> TableMitarbeiter
        {
            get => this._tableMitarbeiter;
            set => this.SetProperty(ref this._tableMitarbeiter, value);
        }

        public int Mitarbeiternummer
        {
            get => this._mitarbeiternummer;
            set => this.SetProperty(ref this._mitarbeiternummer, value);
        }

        public string Familienname
        {
            get => this._familienname;
            set => this.SetProperty(ref this._familienname, value);
        }

        public string Vorname
        {
            get => this._vorname;
            set => this.SetProperty(ref this._vorname, value);
        }

        public DateTime Eintritt
        {
            get => this._eintritt;
            set => this.SetProperty(ref this._eintritt, value);
        }
        #endregion properties
    }
}
