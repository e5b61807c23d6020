/*
 * Holds the selection lists an evaluation is filtered by: twenty lists of filter rows, which the
 * field comments group into three sets. The constructor creates every list empty. Clear empties
 * each one in place. CopyFrom empties them and refills them from another filter, or from the first
 * entry of a list of filters. None of these methods replaces a list, so list references held
 * elsewhere stay valid. A new filter list has to be added to the constructor, Clear and the first
 * CopyFrom together, or it will be left out of resetting and copying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    /// <summary>
    /// Implements ILohnAuswertungFilter. Every list property must stay non-null, because Clear and
    /// CopyFrom call methods on each list without checking.
    /// </summary>
    public class DataLohnAuswertungEinstellungenFilter : BindableBase, ILohnAuswertungFilter
    {
        /// <summary>
        /// Starts every list empty so that Clear and CopyFrom can work on a new filter; a list left
        /// null here would make the first Clear throw a NullReferenceException.
        /// </summary>
        public DataLohnAuswertungEinstellungenFilter()
        {
            TableFilterMitarbeiter = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterBetriebe = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterAbteilungen = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterMitarbeitergruppen = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterFibugruppe = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterKostentraeger = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterBeschaeftigungsbetrieb = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterKostenstellen = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGeschlecht = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe1 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe2 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe3 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe4 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe5 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe6 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe7 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe8 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe9 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterGruppe10 = new List<DataLohnAuswertungEinstellungenFilterZeile>();
            TableFilterStatusMitarbeiter = new List<DataLohnAuswertungEinstellungenFilterZeile>();
        }

        /// <summary>
        /// Empties the twenty lists in place rather than assigning new ones, so a caller still
        /// holding one of the list objects sees it become empty. Because it is virtual, a subclass
        /// override also runs when CopyFrom receives null or an empty list.
        /// </summary>
        public virtual void Clear()
        {
            this.TableFilterMitarbeiter.Clear();
            this.TableFilterBetriebe.Clear();
            this.TableFilterAbteilungen.Clear();
            this.TableFilterMitarbeitergruppen.Clear();
            this.TableFilterFibugruppe.Clear();
            this.TableFilterKostentraeger.Clear();
            this.TableFilterBeschaeftigungsbetrieb.Clear();
            this.TableFilterKostenstellen.Clear();
            this.TableFilterGeschlecht.Clear();
            this.TableFilterGruppe1.Clear();
            this.TableFilterGruppe2.Clear();
            this.TableFilterGruppe3.Clear();
            this.TableFilterGruppe4.Clear();
            this.TableFilterGruppe5.Clear();
            this.TableFilterGruppe6.Clear();
            this.TableFilterGruppe7.Clear();
            this.TableFilterGruppe8.Clear();
            this.TableFilterGruppe9.Clear();
            this.TableFilterGruppe10.Clear();
            this.TableFilterStatusMitarbeiter.Clear();
        }

        /// <summary>
        /// The copy is shallow. The target lists are emptied and then filled with the same row
        /// objects the source holds, so changing a row's IsSelected later shows in both filters,
        /// while adding or removing rows affects only one. A null source resets the filter through
        /// Clear. Each source list must be non-null, since List.AddRange throws
        /// ArgumentNullException on null.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungEinstellungenFilter source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            // The lists are cleared here directly instead of by calling Clear, so an override of
            // Clear does not run on this path. All twenty lists are emptied before any is
            // refilled.
            this.TableFilterMitarbeiter.Clear();
            this.TableFilterBetriebe.Clear();
            this.TableFilterAbteilungen.Clear();
            this.TableFilterMitarbeitergruppen.Clear();
            this.TableFilterFibugruppe.Clear();
            this.TableFilterKostentraeger.Clear();
            this.TableFilterBeschaeftigungsbetrieb.Clear();
            this.TableFilterKostenstellen.Clear();
            this.TableFilterGeschlecht.Clear();
            this.TableFilterGruppe1.Clear();
            this.TableFilterGruppe2.Clear();
            this.TableFilterGruppe3.Clear();
            this.TableFilterGruppe4.Clear();
            this.TableFilterGruppe5.Clear();
            this.TableFilterGruppe6.Clear();
            this.TableFilterGruppe7.Clear();
            this.TableFilterGruppe8.Clear();
            this.TableFilterGruppe9.Clear();
            this.TableFilterGruppe10.Clear();
            this.TableFilterStatusMitarbeiter.Clear();
            // AddRange appends, so without the clearing above, the source rows would follow the
            // rows already present and repeated copies would duplicate entries.
            this.TableFilterMitarbeiter.AddRange(source.TableFilterMitarbeiter);
            this.TableFilterBetriebe.AddRange(source.TableFilterBetriebe);
            this.TableFilterAbteilungen.AddRange(source.TableFilterAbteilungen);
            this.TableFilterMitarbeitergruppen.AddRange(source.TableFilterMitarbeitergruppen);
            this.TableFilterFibugruppe.AddRange(source.TableFilterFibugruppe);
            this.TableFilterKostentraeger.AddRange(source.TableFilterKostentraeger);
            this.TableFilterBeschaeftigungsbetrieb.AddRange(source.TableFilterBeschaeftigungsbetrieb);
            this.TableFilterKostenstellen.AddRange(source.TableFilterKostenstellen);
            this.TableFilterGeschlecht.AddRange(source.TableFilterGeschlecht);
            this.TableFilterGruppe1.AddRange(source.TableFilterGruppe1);
            this.TableFilterGruppe2.AddRange(source.TableFilterGruppe2);
            this.TableFilterGruppe3.AddRange(source.TableFilterGruppe3);
            this.TableFilterGruppe4.AddRange(source.TableFilterGruppe4);
            this.TableFilterGruppe5.AddRange(source.TableFilterGruppe5);
            this.TableFilterGruppe6.AddRange(source.TableFilterGruppe6);
            this.TableFilterGruppe7.AddRange(source.TableFilterGruppe7);
            this.TableFilterGruppe8.AddRange(source.TableFilterGruppe8);
            this.TableFilterGruppe9.AddRange(source.TableFilterGruppe9);
            this.TableFilterGruppe10.AddRange(source.TableFilterGruppe10);
            this.TableFilterStatusMitarbeiter.AddRange(source.TableFilterStatusMitarbeiter);
        }

        /// <summary>
        /// Uses only the first filter of the list and ignores later entries; null or an empty list
        /// resets this filter. Example: a list holding filters A and B leaves this filter with A's
        /// rows.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenFilter> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            this.CopyFrom(liste[0]);
        }

        // Filter Lohn
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterMitarbeiter { get; set; }
        /// <summary>
        /// These list properties, TableFilterMitarbeiter included, are plain auto-properties and do
        /// not go through SetProperty as the row properties do. Assigning null to one makes Clear
        /// and CopyFrom throw.
        /// </summary>
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterBetriebe { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterAbteilungen { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterMitarbeitergruppen { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterKostenstellen { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGeschlecht { get; set; }
        /// <summary>
        /// TableFilterGruppe1 to TableFilterGruppe10 are ten parallel lists, handled identically in
        /// the constructor, Clear and CopyFrom.
        /// </summary>
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe1 { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe2 { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe3 { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe4 { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe5 { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe6 { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe7 { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe8 { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe9 { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterGruppe10 { get; set; }
        //Filter Fibu
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterFibugruppe { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterKostentraeger { get; set; }
        //Filter Datev
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterBeschaeftigungsbetrieb { get; set; }
        public List<DataLohnAuswertungEinstellungenFilterZeile> TableFilterStatusMitarbeiter { get; set; }
    }
}
