/*
 * Builds and edits lists of which employees, employee groups, departments and the two numbered
 * groups are assigned to each of four billing kinds (Abruf1, Abruf2, Abruf3, Abschlag) in monthly
 * pre-entry. BeginRefresh loads the client's master data through the Web API and turns it into one
 * candidate list, which EndRefresh then reads, so the two must run in that order for the same
 * refresh. EndRefresh loads the saved assignments, makes four copies of each candidate (one per
 * billing kind) and sorts each copy into a Selected or UnSelected table. The Select and UnSelect
 * methods move a copy between its pair of tables and send an insert or remove command. OnPageExit
 * writes the edited settings back to the session and saves them.
 */
namespace drateTro.LohnEinstellungenModel.Monatserfassung
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using drateTro.GlobalPages;
    using drateTro.Global;
    using drateTro.Session;
    using drateTro.WebApi;
    using drateTro.LohnEinstellungenPages;
    using privoRo.Global;
    using privoRo.Lohn;
    using Telerik.Windows.Data;
    using MyGlobal = drateTro.Global.MyGlobal;

    public class ModelLohnEinstellungenMonatserfassungAllgemein : BindableBase
    {
        #region === Globals =====================================================================
        /// <summary>
        /// Candidates filled by BeginRefresh and read, sorted and replaced by a new sorted list in
        /// EndRefresh. It holds one entry per selectable target, with no billing kind set yet.
        /// </summary>
        private List<DataLohnMonatsdatenVorerfassungAbrufZuordnung> _zuordnung;
        /// <summary>
        /// Client master data from the latest BeginRefresh. It is null when the Web API result
        /// carries none, and in that case no candidates are built.
        /// </summary>
        public DataLohnLuGMandant LohnMandant;
        #endregion
        #region === Properties ==================================================================
        /// <summary>
        /// Each billing kind has a Selected and an UnSelected table. After EndRefresh, every
        /// candidate sits in exactly one table of each pair, as its own copy.
        /// </summary>
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbschlagSelected { get; set; }
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbschlagUnSelected { get; set; }

        public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf1Selected { get; set; }
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf1UnSelected { get; set; }

        public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf2Selected { get; set; }
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf2UnSelected { get; set; }

        public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf3Selected { get; set; }
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung> TableAbruf3UnSelected { get; set; }

        /// <summary>
        /// Settings shown on the page. EndRefresh overwrites them from the session, and OnPageExit
        /// stores them back.
        /// </summary>
        public DataGlobalEinstellungen AktEinstellungen { get; set; }
        public PageLohnEinstellungenMonatserfassungAllgemein Parent { get; set; }
        #endregion
        #region === Construction ================================================================
        /// <summary>
        /// Creates every collection and the Lohn part of the settings up front. This lets the
        /// exit-date filter in BeginRefresh, the Clear calls in EndRefresh and the Select methods
        /// run without meeting a null reference.
        /// </summary>
        public ModelLohnEinstellungenMonatserfassungAllgemein()
        {
            AktEinstellungen = new DataGlobalEinstellungen();
            AktEinstellungen.Lohn = new DataGlobalEinstellungen.DataEinstellungenLohn();
            TableAbschlagSelected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
            TableAbruf1Selected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
            TableAbruf2Selected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
            TableAbruf3Selected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
            TableAbschlagUnSelected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
            TableAbruf1UnSelected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
            TableAbruf2UnSelected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
            TableAbruf3UnSelected = new RadObservableCollection<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
            _zuordnung = new List<DataLohnMonatsdatenVorerfassungAbrufZuordnung>();
        }
        #endregion
        #region === Methods =====================================================================
        #region --- Page Events --------------------------------------------------------------------
        /// <summary>
        /// Only the RefreshChildPage action does any work here. Other actions leave the candidate
        /// list untouched.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Clearing first keeps a repeated refresh from adding the same candidates twice.
                _zuordnung.Clear();
                var request = new LohnRequest();
                // Fetches employees, employee groups, departments and the two numbered groups for
                // the client in one call.
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterStammdaten, request);
                LohnMandant = result.LohnMandant;
                if (LohnMandant != null)

                {
                    // A single entry of kind Alle is added before the others. Its final place in
                    // the tables comes from the sort in EndRefresh, not from this position.
                    var z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
                    z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.Alle;
                    z.Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Alle");
                    z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                    _zuordnung.Add(z);
                    foreach (var item in LohnMandant.Mitarbeiter.Values)
                    {
                        // An exit date of DateTime.MinValue counts as no exit, so those employees
                        // are always listed.
                        if (item.Austritt != DateTime.MinValue)
                        {
                            // The cut-off uses the saved session settings if there are any,
                            // otherwise whatever AktEinstellungen holds. Example: with 3 months on
                            // 15 May, anyone who left on or before 15 Feb is hidden. With 0,
                            // everyone whose exit date has already passed is hidden.
                            if (item.Austritt <= DateTime.Now.AddMonths(-(MySession.AktLohnEinstellungenGlobal ?? AktEinstellungen).Lohn.AusgeschiedeneMitarbeiterAusblendenMonate)) continue;
                        }
                        z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
                        z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.Mitarbeiter;
                        // The number is stored as text because EndRefresh matches candidates to
                        // saved assignments by comparing trimmed strings together with the kind.
                        z.Nummer = item.Mitarbeiternummer.ToString();
                        z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                        // The label is the short name plus the number in brackets. For example,
                        // employee 42 with short name Meier becomes "Meier (42)".
                        z.Bezeichnung = $"{item.Kurzname} ({item.Mitarbeiternummer})";
                        _zuordnung.Add(z);
                    }
                    foreach (var item in LohnMandant.Mitarbeitergruppen.Values)
                    {
                        // The header text is looked up through the translation table, so the label
                        // prefix follows the current language.
                        var s = MyGlobal.GetTranslation("GlobalHeader-Mitarbeitergruppe");
                        z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
                        z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevMitarbeitergruppe;
                        z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                        z.Nummer = item.Nummer.ToString();
                        // Label format is header, name and number. For example, group 3 named
                        // Lager becomes "<translated header>: Lager (3)".
                        z.Bezeichnung = $"{s}: {item.Bezeichnung} ({item.Nummer})";
                        _zuordnung.Add(z);
                    }
                    foreach (var item in LohnMandant.Abteilungen.Values)
                    {
                        var s = MyGlobal.GetTranslation("GlobalHeader-Abteilung");
                        z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
                        z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevAbteilung;
                        z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                        // Department numbers are assigned as they are, without ToString, unlike
                        // the other kinds.
                        z.Nummer = item.Nummer;
                        z.Bezeichnung = $"{s}: {item.Bezeichnung} ({item.Nummer})";
                        _zuordnung.Add(z);
                    }
                    // Gruppe01 and Gruppe02 entries follow the same pattern, using kinds
                    // DatevGruppe1 and DatevGruppe2.
                    foreach (var item in LohnMandant.Gruppe01.Values)
                    {
                        var s = MyGlobal.GetTranslation("GlobalHeader-Gruppe1");
                        z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
                        z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevGruppe1;
                        z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                        z.Nummer = item.Nummer.ToString();
                        z.Bezeichnung = $"{s}: {item.Bezeichnung} ({item.Nummer})";
                        _zuordnung.Add(z);
                    }
                    foreach (var item in LohnMandant.Gruppe02.Values)
                    {
                        var s = MyGlobal.GetTranslation("GlobalHeader-Gruppe2");
                        z = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
                        z.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.DatevGruppe2;
                        z.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                        z.Nummer = item.Nummer.ToString();
                        z.Bezeichnung = $"{s}: {item.Bezeichnung} ({item.Nummer})";
                        _zuordnung.Add(z);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds all eight tables from the candidate list and the assignments saved for the
        /// current client.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // When the session holds no settings, AktEinstellungen keeps its current values.
                var einstellungen = MySession.AktLohnEinstellungenGlobal;

                if (einstellungen != null)
                {
                    AktEinstellungen.CopyFrom(einstellungen);
                }

                // All tables are emptied so that refilling them below does not leave rows from an
                // earlier refresh.
                TableAbschlagSelected.Clear();
                TableAbruf1Selected.Clear();
                TableAbruf2Selected.Clear();
                TableAbruf3Selected.Clear();
                TableAbschlagUnSelected.Clear();
                TableAbruf1UnSelected.Clear();
                TableAbruf2UnSelected.Clear();
                TableAbruf3UnSelected.Clear();

                var request = new LohnRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnMonatsdatenVorerfassungAbrufZuordnung, request);
                // Sorts by the enum order of Art first, then by label. For example, "Adam (3)"
                // comes before "Bauer (7)" within the employee kind.
                _zuordnung = _zuordnung.OrderBy(z => z.Art).ThenBy(z => z.Bezeichnung).ToList();

                foreach (var item in _zuordnung)
                {
                    // Each billing kind gets its own copy. Its Abrechnungsart and sequence number
                    // are then set independently, and moving it in one pair of tables does not
                    // touch the other three.
                    DataLohnMonatsdatenVorerfassungAbrufZuordnung abruf1 = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
                    DataLohnMonatsdatenVorerfassungAbrufZuordnung abruf2 = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
                    DataLohnMonatsdatenVorerfassungAbrufZuordnung abruf3 = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();
                    DataLohnMonatsdatenVorerfassungAbrufZuordnung abschlag = new DataLohnMonatsdatenVorerfassungAbrufZuordnung();

                    abruf1.CopyFrom(item);
                    abruf2.CopyFrom(item);
                    abruf3.CopyFrom(item);
                    abschlag.CopyFrom(item);

                    // The billing kind set here is what the insert and remove commands later send
                    // with the item.
                    abruf1.Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Abruf1;
                    abruf2.Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Abruf2;
                    abruf3.Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Abruf3;
                    abschlag.Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Abschlag;

                    // With no saved assignments returned, every copy keeps sequence number 0 and
                    // lands in the UnSelected tables.
                    if (result.LohnMonatsdatenVorerfassungAbrufZuordnung != null)
                    {
                        foreach (var res in result.LohnMonatsdatenVorerfassungAbrufZuordnung)
                        {
                            // Both sides are trimmed so that padded numbers still match, for
                            // example " 12" and "12". The kind must match as well, so an employee
                            // 5 and a group 5 stay apart. When several saved rows match the same
                            // billing kind, the last one wins.
                            if (item.Nummer.Trim() == res.Nummer.Trim() && item.Art == res.Art)
                            {
                                // Only the copy for the saved row's billing kind receives its
                                // sequence number. The other three copies keep theirs.
                                switch (res.Abrechnungsart)
                                {
                                    case MyGlobalEnums.eAbrechnungsart.Abruf1:
                                        abruf1.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr = res.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr;
                                        break;
                                    case MyGlobalEnums.eAbrechnungsart.Abruf2:
                                        abruf2.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr = res.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr;
                                        break;
                                    case MyGlobalEnums.eAbrechnungsart.Abruf3:
                                        abruf3.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr = res.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr;
                                        break;
                                    case MyGlobalEnums.eAbrechnungsart.Abschlag:
                                        abschlag.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr = res.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr;
                                        break;
                                }
                            }
                        }
                    }
                    // A sequence number above 0 marks a saved assignment. For example, a saved
                    // Abruf1 row with sequence number 17 puts abruf1 into TableAbruf1Selected,
                    // while 0 puts it into TableAbruf1UnSelected.
                    if (abruf1.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr > 0) 
                    { 
                        TableAbruf1Selected.Add(abruf1);
                    }
                    else
                    {
                        TableAbruf1UnSelected.Add(abruf1);
                    }
                    if(abruf2.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr > 0)
                    {
                        TableAbruf2Selected.Add(abruf2);
                    }
                    else
                    {
                        TableAbruf2UnSelected.Add(abruf2);
                    }
                    if (abruf3.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr > 0)
                    {
                        TableAbruf3Selected.Add(abruf3);
                    }
                    else
                    {
                        TableAbruf3UnSelected.Add(abruf3);
                    }
                    if (abschlag.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr > 0)
                    {
                        TableAbschlagSelected.Add(abschlag);
                    }
                    else
                    {
                        TableAbschlagUnSelected.Add(abschlag);
                    }

                }
            }
        }

        /// <summary>
        /// The session copy is set before saving, so a later EndRefresh on another visit reads
        /// these values.
        /// </summary>
        public void OnPageExit()
        {
            MySession.AktLohnEinstellungenGlobal = AktEinstellungen;
            MySession.SaveGlobalEinstellungen(AktEinstellungen);
        }
        #endregion
        #region --- Button- u. Slidereinstellungen -------------------------------------------------
        /// <summary>
        /// The move in the tables happens before the Web API call and does not depend on its
        /// outcome. The item already carries its billing kind from EndRefresh, so one insert
        /// command serves all four Select methods.
        /// </summary>
        public void SelectAbruf1(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
        {
            if (item == null) return;
            // The item is removed by reference. It has to be the same object that EndRefresh
            // placed in the UnSelected table.
            TableAbruf1UnSelected.Remove(item);
            TableAbruf1Selected.Add(item);
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungAbrufZuordnung = item;
            // The call's result is not read, so the item keeps the sequence number it had until
            // the next refresh rebuilds the tables.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnMonatsdatenVorerfassungAbrufZuordnung, request);
        }
        /// <summary>
        /// Same steps as SelectAbruf1, applied to the Abruf2 table pair.
        /// </summary>
        public void SelectAbruf2(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
        {
            if (item == null) return;

           
            TableAbruf2UnSelected.Remove(item);
            TableAbruf2Selected.Add(item);
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungAbrufZuordnung = item;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnMonatsdatenVorerfassungAbrufZuordnung, request);
        }
        /// <summary>
        /// Same steps as SelectAbruf1, applied to the Abruf3 table pair.
        /// </summary>
        public void SelectAbruf3(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
        {
            if (item == null) return;


            TableAbruf3UnSelected.Remove(item);
            TableAbruf3Selected.Add(item);
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungAbrufZuordnung = item;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnMonatsdatenVorerfassungAbrufZuordnung, request);
        }
        /// <summary>
        /// Same steps as SelectAbruf1, applied to the Abschlag table pair.
        /// </summary>
        public void SelectAbschlag(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
        {
            if (item == null) return;
            TableAbschlagUnSelected.Remove(item);
            TableAbschlagSelected.Add(item);
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungAbrufZuordnung = item;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnMonatsdatenVorerfassungAbrufZuordnung, request);
        }
        /// <summary>
        /// Reverse of SelectAbruf1. The item moves back to the UnSelected table, and a remove
        /// command is sent carrying the item with its billing kind and sequence number.
        /// </summary>
        public void UnSelectAbruf1(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
        {
            if (item == null) return;
            TableAbruf1Selected.Remove(item);
            TableAbruf1UnSelected.Add(item);
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungAbrufZuordnung = item;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnMonatsdatenVorerfassungAbrufZuordnung, request);
        }

        /// <summary>
        /// Reverse of SelectAbruf2 for the Abruf2 table pair.
        /// </summary>
        public void UnSelectAbruf2(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
        {
            if (item == null) return;
            TableAbruf2Selected.Remove(item);
            TableAbruf2UnSelected.Add(item);
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungAbrufZuordnung = item;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnMonatsdatenVorerfassungAbrufZuordnung, request);
        }

        /// <summary>
        /// Reverse of SelectAbruf3 for the Abruf3 table pair.
        /// </summary>
        public void UnSelectAbruf3(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
        {
            if (item == null) return;
            TableAbruf3Selected.Remove(item);
            TableAbruf3UnSelected.Add(item);
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungAbrufZuordnung = item;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnMonatsdatenVorerfassungAbrufZuordnung, request);
        }
        /// <summary>
        /// Reverse of SelectAbschlag for the Abschlag table pair.
        /// </summary>
        public void UnSelectAbschlag(DataLohnMonatsdatenVorerfassungAbrufZuordnung item)
        {
            if (item == null) return;
            TableAbschlagSelected.Remove(item);
            TableAbschlagUnSelected.Add(item);
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungAbrufZuordnung = item;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnMonatsdatenVorerfassungAbrufZuordnung, request);
        }
        #endregion
        #endregion
    }
}
