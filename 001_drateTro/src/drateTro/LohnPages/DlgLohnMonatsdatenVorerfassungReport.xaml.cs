/*
 * Collects the options for the monthly data report. The caller's filter list fills the combo box,
 * and the chosen settlement type is written into AktEinstellungen.Abrechnungsart. Abbrechen sets
 * that field to Unbekannt, while Drucken sets it from the checked radio button. The
 * AktEinstellungen object is created in the constructor and filled further by these handlers.
 */
using drateTro.Session;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumenttyp;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPages
{
    public partial class DlgLohnMonatsdatenVorerfassungReport : GlobalPages.MyRadWindowBase
    {
        /// <summary>
        /// Der letzte Filter
        /// </summary>
        public DataBridalorStichwortFilter AktFilter { get; set; }

        /// <summary>
        /// Die letzten Einstellungen im Abrechnungsformular
        /// </summary>
        public DataLohnMonatsdatenVorerfassungReportRequest AktEinstellungen
        {
            get { return _aktEinstellungen; }
            set { SetProperty(ref _aktEinstellungen, value); }
        }
        public bool IsAlles
        {
            get { return _isAlles; }
            set { SetProperty(ref _isAlles, value); }
        }
        public bool IsAbschlag
        {
            get { return _isAbschlag; }
            set { SetProperty(ref _isAbschlag, value); }
        }
        public bool IsAbruf1
        {
            get { return _isAbruf1; }
            set { SetProperty(ref _isAbruf1, value); }
        }
        public bool IsAbruf2
        {
            get { return _isAbruf2; }
            set { SetProperty(ref _isAbruf2, value); }
        }
        public bool IsAbruf3
        {
            get { return _isAbruf3; }
            set { SetProperty(ref _isAbruf3, value); }
        }
        public MyGlobalEnums.eAbrechnungsart Auswahl
        {
            get { return _auswahl; }
            set { SetProperty(ref _auswahl, value); }
        }


        private DataLohnMonatsdatenVorerfassungReportRequest _aktEinstellungen;
        private bool _isAlles;
        private bool _isAbschlag;
        private bool _isAbruf1;
        private bool _isAbruf2;
        private bool _isAbruf3;
        private MyGlobalEnums.eAbrechnungsart _auswahl;


        public DlgLohnMonatsdatenVorerfassungReport(RadObservableCollection<DataBridalorStichwortFilter> tableFilter)
        {
            // Both objects are created before InitializeComponent and before DataContext is set,
            // so they are never null when the XAML bindings read them.
            AktFilter = new DataBridalorStichwortFilter();
            AktEinstellungen = new DataLohnMonatsdatenVorerfassungReportRequest();

            InitializeComponent();

            DataContext = this;

            // Vorbelegen
            this.IsAlles = true;
            this.IsAbschlag = false;
            this.IsAbruf1 = false;
            this.IsAbruf2 = false;
            this.IsAbruf3 = false;
            // The combo box is bound directly to the caller's collection instance.
            CbFilter.ItemsSource = tableFilter;

            // The option to output automatically taken-over values is fixed from the session flag
            // when the dialog is created.
            AktEinstellungen.IsAutomatischUebernommeneWerteAusgeben = MySession.IsUserMandantenkennung;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            AktEinstellungen.Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Unbekannt;

            Close();
        }

        /// <summary>
        /// The radio buttons are checked in the order Alles, Abruf3, Abruf2, Abruf1, Abschlag, and
        /// a later match overwrites an earlier one. If both RbAlles and RbAbschlag report checked,
        /// Abschlag is kept. If none is checked, Abrechnungsart keeps its previous value.
        /// </summary>
        private void OnDruckenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = MyGlobalEnums.eAbrechnungsart.Unbekannt;

            if (RbAlles.IsChecked ?? false)
            {
                AktEinstellungen.Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Alle;
            }
            if (RbAbruf3.IsChecked ?? false)
            {
                AktEinstellungen.Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Abruf3;
            }
            if (RbAbruf2.IsChecked ?? false)
            {
                AktEinstellungen.Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Abruf2;
            }
            if (RbAbruf1.IsChecked ?? false)
            {
                AktEinstellungen.Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Abruf1;
            }
            if (RbAbschlag.IsChecked ?? false)
            {
                AktEinstellungen.Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Abschlag;
            }

            Close();
        }
    }
}
