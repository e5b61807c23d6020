/*
 * Modal window for creating document templates, acting as its own binding source. It offers each
 * follow-up processing kind except AufgabeZurKenntnis, and exposes the chosen kind and a combo-box
 * selection. Choosing sets DialogResult to true and closes. Cancelling clears Auswahl and closes
 * without setting a result.
 */
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn.Dokumentvorlagen;
using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using static drateTro.GlobalPages.MyRadWindowBase;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteDokumentvorlagenErstellen.xaml
    /// </summary>
    public partial class PageLohnPersonalakteDokumentvorlagenErstellen : MyRadWindowBase
    {
        public PageLohnPersonalakteDokumentvorlagenErstellen()
        {
            InitializeComponent();
            WindowBaseShadowEx.SetIsShadow(this, true);
            // Ties the dialog to the application's main window as its owner.
            Owner = System.Windows.Application.Current.MainWindow;
            Auswahl = null;
            DataContext = this;
            // Builds the choice list from every value of the enum, keeping their declared order
            // and leaving out only AufgabeZurKenntnis.
            TableArtWeiterverarbeitung = new List<DataDokumentvorlageRequestBase.eWeiterverarbeiterung>((IEnumerable<DataDokumentvorlageRequestBase.eWeiterverarbeiterung>)Enum.GetValues(typeof(DataDokumentvorlageRequestBase.eWeiterverarbeiterung)).Cast<DataDokumentvorlageRequestBase.eWeiterverarbeiterung>().Where((DataDokumentvorlageRequestBase.eWeiterverarbeiterung x) => x != DataDokumentvorlageRequestBase.eWeiterverarbeiterung.AufgabeZurKenntnis));
        }
        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Clearing Auswahl lets the caller read null as cancelled, whatever was picked before.
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }


        public DataDokumentvorlageRequestBase.eWeiterverarbeiterung SelectedWeiterverarbeitung
        {
            get { return _selectedWeiterverarbeitung; }
            // SetProperty stores the value and raises change notification, so the bound selector
            // and any readers stay in step.
            set { SetProperty(ref _selectedWeiterverarbeitung, value); }
        }
        private DataDokumentvorlageRequestBase.eWeiterverarbeiterung _selectedWeiterverarbeitung;

        public DataComboboxAuswahl<int> Auswahl { get; set; }

        public List<DataDokumentvorlageRequestBase.eWeiterverarbeiterung> TableArtWeiterverarbeitung { get; }
    }
}
