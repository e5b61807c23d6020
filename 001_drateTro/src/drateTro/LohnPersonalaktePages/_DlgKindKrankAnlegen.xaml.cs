/*
 * Records an incapacity line for a child. It creates a new
 * DataFehlzeitenArbeitsunfaehigZeileClient and binds the dialog as DataContext. The passed
 * children appear in two lists: a combobox list headed by an empty entry, and a grid list holding
 * only children that have a name. Saving sets DialogResult to true. Cancel clears the line.
 */
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn.Fehlzeiten;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
{
    // ================================================================================================
    // ================================================================================================

    public partial class DlgKindKrankAnlegen : MyRadWindowBase
    {
        public DataFehlzeitenArbeitsunfaehigZeileClient AktArbeitsunfaehigkeit { get; set; }
        public RadObservableCollection<DataLohnMandantMitarbeiterStammKindKrank> Kinder { get; }
        public List<DataCombobox<DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile>> TableArtKindKrank { get; }
        public RadObservableCollection<DataLohnMandantMitarbeiterStammKindKrank> TableKinderCombobox { get; }
        public RadObservableCollection<DataLohnMandantMitarbeiterStammKindKrank> TableKinderGrid { get; }

        // ============================================================================================

        public DlgKindKrankAnlegen()
        {
            // The parameterless constructor only loads XAML and binds; AktArbeitsunfaehigkeit and
            // every table stay null.
            InitializeComponent();
            DataContext = this;
        }

        public DlgKindKrankAnlegen(RadObservableCollection<DataLohnMandantMitarbeiterStammKindKrank> kinder)
        {
            AktArbeitsunfaehigkeit = new DataFehlzeitenArbeitsunfaehigZeileClient();
            // Any property change on the line re-runs CheckButtons.
            AktArbeitsunfaehigkeit.PropertyChanged += Zeile_PropertyChanged;

            // A null argument becomes an empty collection, so the loops below run without a null
            // check.
            Kinder = kinder ?? new RadObservableCollection<DataLohnMandantMitarbeiterStammKindKrank>();

            // Takes the list of kinds from the static TableArtKindKrank of
            // DataFehlzeitenArbeitsunfaehigZeile.
            TableArtKindKrank = DataFehlzeitenArbeitsunfaehigZeile.TableArtKindKrank;

            TableKinderCombobox = new RadObservableCollection<DataLohnMandantMitarbeiterStammKindKrank>();
            // An empty entry comes first, ahead of the children. For example, three children give
            // four combobox entries.
            TableKinderCombobox.Add(new DataLohnMandantMitarbeiterStammKindKrank());
            foreach (DataLohnMandantMitarbeiterStammKindKrank kind in Kinder)
                TableKinderCombobox.Add(kind);

            // Keeps children that have a first or a last name. An entry with both names empty is
            // left out of the grid but is still in the combobox list.
            TableKinderGrid = new RadObservableCollection<DataLohnMandantMitarbeiterStammKindKrank>(Kinder.Where(k => !string.IsNullOrEmpty(k.Vorname) || !string.IsNullOrEmpty(k.Familienname)));

            InitializeComponent();

            this.SetIsShadow();
            DataContext = this;
            // Assigned after InitializeComponent, because GridKinder exists only once the XAML is
            // loaded.
            GridKinder.ItemsSource = TableKinderGrid;
        }

        // ============================================================================================

        private void Zeile_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            CheckButtons();
        }

        // ============================================================================================

        public override void CheckButtons()
        {
            // Adds nothing to the base check.
            base.CheckButtons();
        }

        // ============================================================================================

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel calls Clear on the line and keeps the same object, so AktArbeitsunfaehigkeit
            // is not null for the caller.
            AktArbeitsunfaehigkeit.Clear();
            Close();
        }

        // ============================================================================================

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;

            Close();
        }
    }
}
