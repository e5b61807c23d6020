/*
 * Fills the drop-down lists of a personnel-record page from the employee master lookup data
 * carried by a LohnResult. Refresh gives every combo box a new RadObservableCollection built from
 * the matching lookup list, or from an empty list when the result or that list is null. The boxes
 * are then emptied rather than left holding earlier entries. Some boxes also get a blank entry
 * with value 0 at index 0. Refresh replaces every ItemsSource on each call, so it can run again
 * whenever a new result arrives.
 */
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für UxPersonalaktePersoenlicheDaten.xaml
    /// </summary>
    public partial class UxPersonalaktePersoenlicheDaten : UserControl
    {
        public UxPersonalaktePersoenlicheDaten()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Works only on ItemsSource and returns nothing. Combo boxes whose list is missing from
        /// the lookup data end up empty.
        /// </summary>
        public void Refresh(LohnResult result)
        {
            // Null when result is null. Every later access goes through ?. so a null result
            // empties the lookup-based boxes instead of throwing.
            var lookupData = result?.MandantMitarbeiterStammClient;
            // The target-typed new() creates an empty list of the lookup list's type. Each box
            // gets its own collection instance, so the blank entry later inserted into the first
            // Konfession box does not also appear in the second.
            CbKonfession1.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeReligion ?? new());
            CbKonfession2.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeReligion ?? new());
            // All three Krankenkasse boxes use the same source list, unlike the Konfession boxes,
            // and get no blank entry.
            CbKrankenkasse1.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeKrankenkasse ?? new());
            CbKrankenkasse2.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeKrankenkasse ?? new());
            CbKrankenkasse3.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeKrankenkasse ?? new());

            ((System.Collections.ObjectModel.Collection<privoRo.Global.DataComboboxAuswahl<int>>)CbKonfession1.ItemsSource)?.Insert(0, new privoRo.Global.DataComboboxAuswahl<int>() { Wert = 0, Bezeichnung = "" });
            ((System.Collections.ObjectModel.Collection<privoRo.Global.DataComboboxAuswahl<int>>)CbKonfession2.ItemsSource)?.Insert(0, new privoRo.Global.DataComboboxAuswahl<int>() { Wert = 0, Bezeichnung = "" });

            // From here on, each lookup-based box follows the same pattern as above: its own
            // collection, or an empty one when the list is missing.
            CbAusgeubteTaetigkeit.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeBeruf ?? new());
            CbArbeitnehmertyp.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeArbeitnehmertyp ?? new());
            CbStandardentlohnung.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeStandardentlohnung ?? new());
            CbArbeitgeberkennzeichen.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeArbeitgeberkennzeichen ?? new());
            CbPersonengruppenschluessel.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListePersonengruppenschluessel ?? new());
            CbVertragsform.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeVertragsform ?? new());
            CbLeistungsgruppe.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeLeistungsgruppe ?? new());
            CbSchwerbehinderungPgs.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeSchwerbehinderungPersonengruppe ?? new());
            // These three come from static enum tables on DataLohnMandantMitarbeiterStamm, not from
            // the lookup data, so they are filled even when the result is null.
            CbStatusDerAushilfe.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(DataComboboxEx.ConvertSpecificEnumListToIntList(DataLohnMandantMitarbeiterStamm.TableStatusDerAushilfe));
            CbArtKrankenversicherung.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(DataComboboxEx.ConvertSpecificEnumListToIntList(DataLohnMandantMitarbeiterStamm.TableArtKrankenversicherung));
            CbZahlungsform.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(DataComboboxEx.ConvertSpecificEnumListToIntList(DataLohnMandantMitarbeiterStamm.TableZahlungsform));

            // The Berufsausbildung box below is filled from ListeAusbildungsabschluss, not from a
            // list named after the box.
            CbSchulabschluss.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeSchulabschluss ?? new());
            CbBerufsausbildung.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeAusbildungsabschluss ?? new());
            CbArbeitnehmerueberlassung.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(lookupData?.ListeArbeitnehmerueberlassung ?? new());

            // Projects each Beschaeftigungsbetrieb entry into a combo item, with
            // Betriebsstaettename as the label and LfdNr as the value. For example, an entry with
            // LfdNr 3 becomes an item with Wert 3.
            List<privoRo.Global.DataComboboxAuswahl<int>>? list = lookupData?.ListeBeschaeftigungsbetrieb?.Select(a => new privoRo.Global.DataComboboxAuswahl<int>() { Bezeichnung = a.Betriebsstaettename, Wert = a.LfdNr }).ToList() ?? new List<privoRo.Global.DataComboboxAuswahl<int>>();
            // Runs after the null fallback, so the list always starts with a blank item whose Wert
            // is 0. Two sites therefore give three entries, and no sites give just the blank one.
            list.Insert(0, new privoRo.Global.DataComboboxAuswahl<int>() { Wert = 0, Bezeichnung = "" });
            CbBetriebsstaettennummer.ItemsSource = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<int>>(list);

            // These boxes hold string values. The explicit null check stands in for the ??
            // fallback, because the collection constructor throws on a null source. Both
            // Gefahrentarifstelle boxes read the same ListeGefahrtarifstellen2 and get no blank
            // entry.
            CbGefahrentarifstelle.ItemsSource = lookupData?.ListeGefahrtarifstellen2 == null ? new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<string>>() : new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<string>>(lookupData?.ListeGefahrtarifstellen2);
            CbGefahrentarifstelle2.ItemsSource = lookupData?.ListeGefahrtarifstellen2 == null ? new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<string>>() : new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataComboboxAuswahl<string>>(lookupData?.ListeGefahrtarifstellen2);

        }
    }
}
