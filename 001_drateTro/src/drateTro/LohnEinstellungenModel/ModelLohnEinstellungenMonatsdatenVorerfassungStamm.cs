/*
 * A view model for a dialog that edits one pre-entry master record, AktStammdaten. Init fills the
 * wage type and cost center lists from LohnMandant, so LohnMandant must be set before Init is
 * called. SortCollections reorders three collections of the record in place, and Speichern sends
 * either an insert or an update request for it. OnLohnLohnartClick reads the selected calculation
 * rule from Parent's grid, lets the user choose a wage type from TableLohnarten, and writes the
 * choice back to the rule and to Parent's label.
 */
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenMonatsdatenVorerfassungStamm : BindableBase
    {
        public DlgLohnMonatsdatenVorerfassungStamm Parent { get; set; }
        public DataLohnLuGMandant LohnMandant { get; set; }

        /// <summary>
        /// After Init, the first entry of each list is an empty item, followed by entries in
        /// ascending Nummer order.
        /// </summary>
        public RadObservableCollection<DataCombobox<int>> TableLohnarten { get; set; }
        public RadObservableCollection<DataCombobox<string>> TableKostenstellen { get; set; }
        public DataLohnMonatsdatenVorerfassungStamm AktStammdaten { get; set; }

        public ModelLohnEinstellungenMonatsdatenVorerfassungStamm()
        {
            TableLohnarten = new RadObservableCollection<DataCombobox<int>>();
            TableKostenstellen = new RadObservableCollection<DataCombobox<string>>();
        }

        /// <summary>
        /// Clears and rebuilds both lists. If LohnMandant or one of its dictionaries is null, that
        /// list holds only the empty entry. A wage type with Nummer 100 and German text " Salary "
        /// becomes "Salary (100)", with Wert 100.
        /// </summary>
        public void Init()
        {
            TableLohnarten.Clear();
            TableKostenstellen.Clear();

            TableLohnarten.Add(new DataCombobox<int>());
            TableKostenstellen.Add(new DataCombobox<string>());

            if (LohnMandant != null && LohnMandant.Lohnarten != null)
            { 
                foreach (var item in LohnMandant.Lohnarten.Values.OrderBy(l => l.Nummer))
                {
                    DataCombobox<int> zeile = new DataCombobox<int>();

                    zeile.BezeichnungDeutsch = string.Format("{0} ({1})", item.BezeichnungDeutsch.Trim(), item.Nummer);
                    zeile.BezeichnungEnglisch = string.Format("{0} ({1})", item.BezeichnungEnglisch.Trim(), item.Nummer);
                    zeile.Wert = item.Nummer;

                    TableLohnarten.Add(zeile);
                }
            }

            if (LohnMandant != null && LohnMandant.Kostenstellen != null)
            {
                // Cost centers get only German text, and their string Nummer becomes Wert.
                foreach (var item in LohnMandant.Kostenstellen.Values.OrderBy(k => k.Nummer))
                {
                    DataCombobox<string> zeile = new DataCombobox<string>();

                    zeile.BezeichnungDeutsch = string.Format("{0} ({1})", item.BezeichnungDeutsch.Trim(), item.Nummer);
                    zeile.Wert = item.Nummer;

                    TableKostenstellen.Add(zeile);
                }
            }
        }

        /// <summary>
        /// Each collection is sorted into a list, cleared and then refilled, so the same collection
        /// instances stay in place. ToList is needed before Clear because OrderBy is lazy and would
        /// otherwise read a collection that has already been emptied.
        /// </summary>
        public void SortCollections()
        {
            var l1 = AktStammdaten.WerteStamm.OrderBy(item => item.Reihenfolge).ToList();
            AktStammdaten.WerteStamm.Clear();
            foreach (var wert in l1)
            {
                AktStammdaten.WerteStamm.Add(wert);
            }

            var l2 = AktStammdaten.MonatswerteGlobalStamm.OrderBy(item => item.Bezeichnung).ToList();
            AktStammdaten.MonatswerteGlobalStamm.Clear();
            foreach (var wert in l2)
            {
                AktStammdaten.MonatswerteGlobalStamm.Add(wert);
            }

            // Rules are ordered by Zeilennummer, and rules with the same number are ordered by
            // Bezeichnung.
            var l3 = AktStammdaten.Berechnungsvorschriften.OrderBy(item => item.Zeilennummer).ThenBy(item => item.Bezeichnung).ToList();
            AktStammdaten.Berechnungsvorschriften.Clear();
            foreach (var wert in l3)
            {
                AktStammdaten.Berechnungsvorschriften.Add(wert);
            }
        }

        public void Speichern()
        {
            LohnRequest request = new LohnRequest();

            request.LohnMonatsdatenVorerfassungStamm = AktStammdaten;

            // A LfdNr of 0 marks a new record, which gets the session's MandantLfdNr before the
            // insert. Any other value sends an update. This method does not read the response, so
            // it does not write back a new key.
            if (AktStammdaten.LohnMonatsdatenVorerfassungStammLfdNr == 0)
            {
                AktStammdaten.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                WebApiLohn.Execute(LohnRequest.eCommand.InsertMonatsdatenVorerfassungStamm, request);
            }
            else
            {
                WebApiLohn.Execute(LohnRequest.eCommand.UpdateMonatsdatenVorerfassungStamm, request);
            }
        }

        public void CheckValues()
        {
        }

        public void OnLohnLohnartClick()
        {
            // If no calculation rule is selected in Parent's grid, the method returns without
            // doing anything.
            DataLohnMonatsdatenVorerfassungStamm.DataBerechnungsvorschrift berechnung = Parent.GridBerechnungsvorschriften.SelectedItem as DataLohnMonatsdatenVorerfassungStamm.DataBerechnungsvorschrift;

            if (berechnung == null)
            {
                return;
            }

            DataCombobox<int> zeile = new DataCombobox<int>();

            // The loop does not stop at the first match, so the last entry whose Wert equals the
            // rule's Lohnart is passed in. If none matches, a new empty item is passed instead.
            foreach (var item in TableLohnarten)
            {
                if (item.Wert == berechnung.Lohnart)
                {
                    zeile = item;
                }
            }

            var dlg = new DlgLohnartAuswaehlen(TableLohnarten, zeile);
            dlg.ShowDialog();

            // When Auswahl is null, neither the label nor the rule changes.
            if (dlg.Auswahl != null)
            {
                Parent.TxtLohnart.Content = dlg.Auswahl.BezeichnungGlobal;
                berechnung.Lohnart = dlg.Auswahl.Wert;
            }
        }
    }
}
