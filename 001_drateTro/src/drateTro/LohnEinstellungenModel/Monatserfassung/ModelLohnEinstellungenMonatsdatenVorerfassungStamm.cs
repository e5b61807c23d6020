/*
 * Backs the edit dialog for a pre-entry master record. It builds the cost-centre list from the
 * client data, reorders the record's value and calculation-rule lists, lets the user pick a wage
 * type for the selected calculation row, and saves by insert or update. Parent, LohnMandant,
 * TableLohnarten and AktStammdaten are set from outside. Init reads LohnMandant, SortCollections
 * and Speichern need AktStammdaten, and OnLohnLohnartClick needs Parent and its grid.
 */
using drateTro.Global;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Monatserfassung;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatserfassung;
using ReactiveUI;
using System.Linq;
using System.Net.Http;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Monatserfassung
{

    public class ModelLohnEinstellungenMonatsdatenVorerfassungStamm : BindableBase
    {

        public ModelLohnEinstellungenMonatsdatenVorerfassungStamm()
        {
            TableLohnarten = new RadObservableCollection<DataLohnLuGLohnart>();
            TableKostenstellen = new RadObservableCollection<DataCombobox<string>>();
        }

        public void Init()
        {
            // Starts with an empty entry so that "no cost centre" stays selectable, even when
            // LohnMandant or its cost centres are null.
            TableKostenstellen.Clear();
            TableKostenstellen.Add(new DataCombobox<string>());
            if (LohnMandant != null && LohnMandant.Kostenstellen != null)
            {
                foreach (var kst in LohnMandant.Kostenstellen.Values.OrderBy(k => k.Nummer))
                {
                    // Label and value are built from the same number; for example, a description
                    // "Verwaltung " with number "100" becomes "Verwaltung (100)" with value "100".
                    var data = new DataCombobox<string>() { BezeichnungDeutsch = $"{kst.BezeichnungDeutsch.Trim()} ({kst.Nummer})", Wert = kst.Nummer };
                    TableKostenstellen.Add(data);
                }
            }
        }
        public void SortCollections()
        {
            // The sorted list is materialised before Clear; a lazy query over the cleared
            // collection would yield nothing. Clear followed by Add keeps the bound instance.
            var ausgabe = this.AktStammdaten.WerteStamm.OrderBy(item => item.Reihenfolge).ToList();
            this.AktStammdaten.WerteStamm.Clear();
            foreach (var itm in ausgabe)
            {
                this.AktStammdaten.WerteStamm.Add(itm);
            }

            // Ordered by line number, with the description breaking ties between rows on the same
            // line.
            var ausgabe2 = this.AktStammdaten.Berechnungsvorschriften.OrderBy(item => item.Zeilennummer).ThenBy(item => item.Bezeichnung).ToList();
            this.AktStammdaten.Berechnungsvorschriften.Clear();
            foreach (var itm in ausgabe2)
            {
                this.AktStammdaten.Berechnungsvorschriften.Add(itm);
            }
        }
        public void Speichern()
        {
            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungStamm = AktStammdaten;
            // An LfdNr of 0 marks an unsaved record, which is inserted under the session's current
            // client; any other value is updated. The server result is not inspected.
            if (AktStammdaten.LohnMonatsdatenVorerfassungStammLfdNr == 0)
            {
                AktStammdaten.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMonatsdatenVorerfassungStamm, request);
            }
            else
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungStamm, request);
            }
        }
        public void CheckValues()
        {

        }


        public void OnMonatswertMitarbeiterDetailsClick(DataLohnMonatsdatenVorerfassungStamm.DataWertStamm zeile)
        {
            if (zeile == null)
                return;

            DlgLohnMonatsdatenVorerfassungFeldDetails dlg = new DlgLohnMonatsdatenVorerfassungFeldDetails(zeile);
            dlg.ShowDialog();
        }
        public void OnLohnLohnartClick()
        {
            var item = Parent.GridBerechnungsvorschriften.SelectedItem as DataLohnMonatsdatenVorerfassungStamm.DataBerechnungsvorschrift;
            if (item == null)
                return;

            // Falls back to an empty wage type when nothing matches; if several entries share the
            // number, the last one wins.
            DataLohnLuGLohnart auswahl = new DataLohnLuGLohnart();
            foreach (var maske in TableLohnarten)
            {
                if (maske.Nummer == item.Lohnart)
                {
                    auswahl = maske;
                }
            }
            var Auswahl = new DlgLohnartAuswaehlenNeu(TableLohnarten, auswahl.Nummer);
            Auswahl.ShowDialog();
            if (Auswahl.Auswahl != null)
            {
                // The number is padded to four digits, so wage type 42 named "Gehalt" shows as
                // "0042 Gehalt". The row is only changed when the dialog returns a selection.
                AktLohnartText = Auswahl.Auswahl.Nummer.ToString("0000") + " " + Auswahl.Auswahl.BezeichnungGlobal;
                item.Lohnart = Auswahl.Auswahl.Nummer;
            }
        }

        public DlgLohnMonatsdatenVorerfassungStamm Parent { get; set; }
        public DataLohnLuGMandant LohnMandant { get; set; }
        public RadObservableCollection<DataLohnLuGLohnart> TableLohnarten { get; set; }
        public RadObservableCollection<DataCombobox<string>> TableKostenstellen { get; set; }
        public DataLohnMonatsdatenVorerfassungStamm AktStammdaten { get; set; }

        string _aktLohnartText;
        public string AktLohnartText { get => _aktLohnartText; set => SetProperty(ref _aktLohnartText, value); }
    }
}
