/*
 * Model behind an edit dialog for the incapacity-to-work rows of the current employee in the
 * current mandant. It keeps the rows, absence keys, EAU feedback, history and child lists, and
 * loads or saves them through WebApiLohn. Most server traffic runs as a pair: BeginRefresh runs
 * the call for an action and stores the reply in _result1 or _result2, and EndRefresh for the same
 * action applies that reply to the bound collections and flags. Callers first prepare _request1 or
 * _request2 (InitSpeichern, InitSelectZeile, RemoveArbeitsunfaehigkeit) and then call
 * ParentPage.RefreshData. A ChangeLine pass ends by asking for RefreshDocument, and a RemoveLine
 * pass ends by asking for RefreshChildPage. CheckFelder turns the selected row's type into
 * visibility and read-only flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Telerik.Windows.Data;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.WorkflowsShared;
using drateTro.WebApi;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.Session;
using MyGlobal = drateTro.Global.MyGlobal;
using DlgMitarbeiterAuswaehlen = drateTro.LohnPersonalaktePages.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnPersonalakteModel;

/// <summary>
/// Holds state for one employee's incapacity record (AktArbeitsunfaehigkeit) and its rows.
/// ParentPage must be set before any method that touches the grid, viewer or busy indicator runs.
/// </summary>
public class ModelPersonalakteArbeitsunfaehigkeitEdit : ModelPersonalakteBase, IMyModelBackgroundWorker
{
    /// <summary>
    /// Replies written by BeginRefresh. _result1 holds the child-page load, save or remove reply.
    /// _result2 holds the detail of the selected row. EndRefresh reads them for the same action.
    /// </summary>
    LohnResult _result1, _result2;
    /// <summary>
    /// Requests that stay set between calls so BeginRefresh can run them. InitSpeichern or
    /// RemoveArbeitsunfaehigkeit sets _request1 together with its Command. InitSelectZeile sets
    /// _request2. Each holds a reference to the row it was built from.
    /// </summary>
    LohnRequest _request1, _request2;

    /// <summary>
    /// Every collection is created empty here, so bindings and Replace calls never meet a null
    /// table. The starting flags show the Ist date fields and the Arbeitsunfaehig combobox, and
    /// hide every approval and reason field.
    /// </summary>
    public ModelPersonalakteArbeitsunfaehigkeitEdit()
        : base()
    {
        // This object is filled from the child-page reply in BeginRefresh and queried in
        // EndRefresh for the child-sick feature flag.
        _zugriffsrechte = new MyZugriffsrechte();
        TableMitarbeiterliste = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
        TableArbeitsunfaehigZeilen = new RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient>();
        TableAusfallschluesselAlle = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
        TableAusfallschluesselKindKrank = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
        TableAusfallschluesselArbeitsunfaehig = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
        TableEauRueckmeldung = new RadObservableCollection<DataFehlzeitenArbeitsunfaehigEauRueckmeldung>();
        TableArbeitsunfaehigHistorie = new RadObservableCollection<DataFehlzeitenArbeitsunfaehigHistorie>();
        TableKinder = new RadObservableCollection<DataLohnMandantMitarbeiterStammKindKrank>();
        IsReadOnly = false;
        IsGrundAbfragen = false;
        IsKategorieAbfragen = false;
        IsVertretungAbfragen = false;
        IsArtAbfragen = false;
        IsGenehmigungArbeitnehmerAbfragen = false;
        IsGenehmigungArbeitgeberAbfragen = false;
        IsComboboxArbeitsunfaehig = true;
        IsComboboxKindKrank = false;
        IsComboboxAlleAuArten = false;
        IsKindKrankNeueFunktion = false;
        DatumSollVisible = false;
        DatumVonIstVisible = true;
        DatumBisIstVisible = true;
        DatumGesundAmVisible = false;
        // These two instances are later filled through CopyFrom and are not reassigned, so
        // anything holding a reference to them sees the new values.
        AktZusatzinfo = new DataFehlzeitenArbeitsunfaehigZusatzinfo();
        AktArbeitsunfaehigkeit = new DataFehlzeitenArbeitsunfaehigClient();
        // Stays null until a row detail arrives in ChangeLine. While it is null, the
        // RefreshDocument step in BeginRefresh does nothing.
        AktDocumentLohn = null;
        _result1 = _result2 = null;
    }

    /// <summary>
    /// Runs the server calls for one action. Both results are cleared first, so EndRefresh never
    /// applies a reply left over from an earlier action. For example, a ChangeLine with no
    /// _request2 leaves _result2 null, and the detail update in EndRefresh is skipped.
    /// </summary>
    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        _result1 = null;
        _result2 = null;

        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            // The child-page load sends AktArbeitsunfaehigkeit, stamped with the session's mandant
            // and employee numbers, and receives all rows, absence keys, the employee list and the
            // additional info.
            LohnRequest req = new LohnRequest();
            req.FehlzeitenArbeitsunfaehig = AktArbeitsunfaehigkeit;
            req.FehlzeitenArbeitsunfaehig.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            req.FehlzeitenArbeitsunfaehig.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            // The access rights come from the same reply, so they match the loaded page.
            _result1 = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllPersonalakteArbeitsunfaehigkeitZeilen, req);
            _zugriffsrechte.Init(_result1);
        }

        if (action == MyPageBackgroundWorker.eAction.ChangeLine)
        {
            // A change of row first runs the pending save of the previous row (insert or update,
            // as chosen by InitSpeichern). It then queries the newly selected row's detail in the
            // same pass.
            if (_request1 != null)
            {
                _result1 = WebApiLohn.Execute(_request1.Command, _request1);
            }

            // The detail query needs a positive mandant number. InitSelectZeile only rejects 0, so
            // negative numbers are filtered out here.
            if (_request2 != null && _request2.FehlzeitenArbeitsunfaehigZeileClient.FkMandantLfdNr > 0)
            {
                _result2 = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteArbeitsunfaehigkeitZeile, _request2);
            }
        }

        // RemovePersonalakteArbeitsunfaehigkeitZeile was set as _request1.Command by
        // RemoveArbeitsunfaehigkeit.
        if (action == MyPageBackgroundWorker.eAction.RemoveLine)
        {
            if (_request1 != null)
            {
                _result1 = WebApiLohn.Execute(_request1.Command, _request1);
            }
        }

        // Only fills the document cache. EndRefresh then passes AktDocumentLohn to the viewer. If
        // no document exists yet, EndRefresh still runs with a null document.
        if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
        {
            if (AktDocumentLohn == null)
            {
                return;
            }

            MyDocumentCache.GetDocument(AktDocumentLohn);
        }
    }

    /// <summary>
    /// Applies the reply stored by BeginRefresh. Each branch ends by clearing the busy indicator or
    /// by starting another refresh that does so.
    /// </summary>
    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            // A fresh page has no selected row yet. So the viewer, EAU feedback and history, which
            // belong to a single row, are emptied before the rows and master data from _result1
            // are loaded. When _result1 is null, null is passed on to Replace and CopyFrom.
            ParentPage.MyViewer.ClearDocument();
            TableEauRueckmeldung.Clear();
            TableArbeitsunfaehigHistorie.Clear();
            TableArbeitsunfaehigZeilen.Replace(_result1?.FehlzeitenArbeitsunfaehigZeileClient);
            RefreshTableAusfallschluessel(_result1?.FehlzeitenStammAusfallschluessel);
            TableMitarbeiterliste.Replace(_result1?.MitarbeiterlisteEnterprise);
            AktZusatzinfo.CopyFrom(_result1?.FehlzeitenArbeitsunfaehigZusatzinfo);
            // This must come after the CopyFrom above, because the children list is read from the
            // just-updated AktZusatzinfo.
            TableKinder.Replace(AktZusatzinfo.LohnMandantMitarbeiterStammKind);
            // Child-sick handling in its newer form is enabled only when the access right string
            // for the beta feature is granted.
            IsKindKrankNeueFunktion = _zugriffsrechte.IsAccess("Lohn#Personalakte#Fehlzeiten#KindKrankBeta");
            ParentPage.MyBusyIndicator.IsBusy = false;
        }

        if (action == MyPageBackgroundWorker.eAction.ChangeLine)
        {
            // After an insert, the server's version of the new row is copied back into the row
            // object that _request1 references, which is the grid row passed to InitSpeichern.
            // Updates leave the row as it is.
            if (_result1 != null && _request1.Command == LohnRequestXamarin.eCommand.InsertPersonalakteArbeitsunfaehigkeitZeile)
            {
                _request1.FehlzeitenArbeitsunfaehigZeileClient.CopyFrom(_result1?.FehlzeitenArbeitsunfaehigZeileClient, true);
            }

            if (_result2 != null)
            {
                // Reset for each loaded row, so the flag only reflects the row just loaded.
                IsEauFormularBereitsGesendet = false;

                // Personalakte
                AktZusatzinfo.CopyFrom(_result2?.FehlzeitenArbeitsunfaehigZusatzinfo);

                // Arbeitsunfaehigkeit
                AktArbeitsunfaehigkeit.CopyFrom(_result2?.FehlzeitenArbeitsunfaehigClient, false);

                // Historie
                TableArbeitsunfaehigHistorie.Replace(_result2?.FehlzeitenArbeitsunfaehigHistorie);

                // EAU-Zeile
                TableEauRueckmeldung.Replace(_result2?.FehlzeitenArbeitsunfaehigEauRueckmeldung);

                // Stammdaten Ausfallschlüssel
                RefreshTableAusfallschluessel(_result2?.FehlzeitenStammAusfallschluessel);

                // Aktuelle Zeile
                _request2.FehlzeitenArbeitsunfaehigZeileClient.CopyFrom(_result2?.FehlzeitenArbeitsunfaehigZeileClient, false);

                // Felder nach Zugriffsrecht einstellen
                IsReadOnly = _request2.FehlzeitenArbeitsunfaehigZeileClient.IsZugriffReadOnly;
                // Only this read-only reason marks the EAU form as already sent. Any other reason
                // keeps the row read-only but leaves the flag false.
                if (_request2.FehlzeitenArbeitsunfaehigZeileClient.ReadOnlyGrund == privoRo.Lohn.Fehlzeiten.DataFehlzeitenArbeitsunfaehigZeileClient.eZeileReadOnlyGrund.EauFormularVorhanden)
                {
                    IsEauFormularBereitsGesendet = true;
                }

                // A new document descriptor is built for each selected row from its BelegId. Its
                // access level follows the IsReadOnly value that was just set.
                AktDocumentLohn = new DataDmsDocumentLohn { Id = _request2.FehlzeitenArbeitsunfaehigZeileClient.BelegId };
                AktDocumentLohn.Zugriff = IsReadOnly ? MyGlobalEnums.eZugriff.Read : MyGlobalEnums.eZugriff.Write;
            }

            // Felder nach Zeilen aktualisieren
            CheckFelder();

            // ChangeLine does not clear the busy indicator itself. The RefreshDocument pass
            // started here loads the row's document and then clears it.
            ParentPage.MyViewer.ClearDocument();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        if (action == MyPageBackgroundWorker.eAction.RemoveLine)
        {
            // The removed row object is cleared, and the whole page is reloaded from the server so
            // the grid no longer shows the row.
            _request1?.FehlzeitenArbeitsunfaehigZeileClient?.Clear();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
        {
            // The viewer receives the descriptor built in ChangeLine, possibly null. Buttons are
            // re-evaluated after the document is in place.
            ParentPage.MyViewer.DmsDocumentBase = AktDocumentLohn;
            CheckButtons();
            ParentPage.MyBusyIndicator.IsBusy = false;
        }
    }

    /// <summary>
    /// Rebuilds the three absence-key lists from one server list. The full list goes to Alle, and
    /// the child-sick and incapacity categories are filtered into their own lists. Keys of any
    /// other category appear only in Alle. A null or empty list leaves all three as they were, so a
    /// reply without master data does not wipe the comboboxes.
    /// </summary>
    private void RefreshTableAusfallschluessel(List<DataFehlzeitenStammAusfallschluessel> liste)
    {
        if(liste == null || liste.Count < 1)
        {
            return;
        }

        // ReplaceKeepSelection is given FehlzeitenStammAusfallschluesselLfdNr as the key for each
        // list.
        TableAusfallschluesselAlle.ReplaceKeepSelection(liste, a => a.FehlzeitenStammAusfallschluesselLfdNr);
        TableAusfallschluesselKindKrank.ReplaceKeepSelection(liste.Where(a => a.FilterKategorie == DataFehlzeitenStammAusfallschluessel.eKategorie.KindKrank), a => a.FehlzeitenStammAusfallschluesselLfdNr);
        TableAusfallschluesselArbeitsunfaehig.ReplaceKeepSelection(liste.Where(a => a.FilterKategorie == DataFehlzeitenStammAusfallschluessel.eKategorie.Arbeitsunfaehigkeit), a => a.FehlzeitenStammAusfallschluesselLfdNr);
    }

    /// <summary>
    /// Settings for saving a file through the single-file viewer. Writes use the row-content insert
    /// and update commands for this employee, and saving is read-only when the model is.
    /// </summary>
    public DataMySingleFileViewerLohn OnSaveFile()
    {
        return new DataMySingleFileViewerLohn
        {
            IsReadOnly = _isReadOnly,
            FkMandantMitarbeiterLfdNr = AktArbeitsunfaehigkeit.FkInternetMandantMitarbeiterLfdNr,
            CmdInsert = LohnRequestXamarin.eCommand.InsertPersonalakteArbeitsunfaehigkeitZeileContent,
            CmdUpdate = LohnRequestXamarin.eCommand.UpdatePersonalakteArbeitsunfaehigkeitZeileContent
        };
    }

    #region Zeilen

    /// <summary>
    /// Picks a substitute employee for the selected row. Read-only rows are skipped.
    /// </summary>
    public void MitarbeiterAuswaehlen()
    {
        var data = ParentPage?.GridZeilen?.SelectedItem as DataFehlzeitenArbeitsunfaehigZeileClient;
        if (data != null)
        {
            if (data.IsReadOnly is true)
            {
                return;
            }

            var auswahl = new DlgMitarbeiterAuswaehlen(TableMitarbeiterliste, "GlobalHeader-VertretungAuswaehlen");
            auswahl.ShowDialog();
            // Closing the dialog without a choice leaves the existing substitute unchanged.
            // Buttons are re-checked in both cases.
            if (auswahl.Auswahl is not null)
            {
                data.BezeichnungVertretung = auswahl.Auswahl.Kurzname2;
                data.FkInternetMandantMitarbeiterVertretungLfdNr = auswahl.Auswahl.InternetMandantLohnMitarbeiterLfdNr;
            }
            CheckButtons();
        }
    }

    /// <summary>
    /// Returns false as soon as any row that is neither an end row nor of the default type has no
    /// absence key (number below 1). For example, an EAU row with key 0 gives false, while an end
    /// row with key 0 is ignored. The loop does not stop early, but the result is the same.
    /// </summary>
    public bool PruefeSpeichernMoeglich()
    {
        bool result = true;
        foreach (DataFehlzeitenArbeitsunfaehigZeileClient ausfallschluessel in TableArbeitsunfaehigZeilen)
        {
            if (ausfallschluessel.ArtArbeitsunfaehigkeitZeile != DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.Ende
              && ausfallschluessel.ArtArbeitsunfaehigkeitZeile != default(DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile)
              && ausfallschluessel.FkFehlzeitenStammAusfallschluesselLfdNr < 1)
            {
                result = false;
            }
        }

        return result;
    }

    /// <summary>
    /// The dialog shows TableArbeitsunfaehigHistorie, which ChangeLine loaded for the currently
    /// selected row. The data argument only serves as a guard: unsaved rows (number below 1) show
    /// nothing.
    /// </summary>
    public void HistorieAnzeigen(DataFehlzeitenArbeitsunfaehigZeileClient data)
    {
        if (data == null || data.FehlzeitenArbeitsunfaehigZeileLfdNr < 1)
        {
            return;
        }

        var dialog = new DlgFehlzeitenHistory(TableArbeitsunfaehigHistorie) { Owner = ParentPage };
        dialog.ShowDialog();
    }

    /// <summary>
    /// _request2 is reset first, so a null row or a row without a mandant leads to no detail query
    /// in the next ChangeLine. The request keeps a reference to the row itself, and EndRefresh
    /// copies the server detail into it.
    /// </summary>
    public void InitSelectZeile(DataFehlzeitenArbeitsunfaehigZeileClient data)
    {
        _request2 = null;

        if (data == null || data.FkMandantLfdNr == 0)
        {
            return;
        }

        // Detail für die ausgewählte Zeile laden

        _request2 = new LohnRequest();
        _request2.FehlzeitenArbeitsunfaehigZeileClient = data;
    }

    /// <summary>
    /// Prepares the save that ChangeLine or OnPageExit runs. The same guard as in InitSelectZeile
    /// applies, and _request1 stays null when it fails.
    /// </summary>
    public void InitSpeichern(DataFehlzeitenArbeitsunfaehigZeileClient data)
    {
        _request1 = null;

        if (data == null || data.FkMandantLfdNr == 0)
        {
            return;
        }

        _request1 = new LohnRequest();
        _request1.FehlzeitenArbeitsunfaehigZeileClient = data;
        // The viewer's current document id is stored in the row, so a document attached in the
        // viewer is saved with the row.
        var doc = ParentPage?.MyViewer?.DmsDocumentBase;
        if (doc != null)
        {
            _request1.FehlzeitenArbeitsunfaehigZeileClient.BelegId = doc.Id;
        }

        // The row number decides the command. A new row has number 0 and is inserted, while a row
        // the server has already numbered is updated.
        if (data.FehlzeitenArbeitsunfaehigZeileLfdNr > 0)
        {
            _request1.Command = LohnRequestXamarin.eCommand.UpdatePersonalakteArbeitsunfaehigkeitZeile;
        }
        else
        {
            _request1.Command = LohnRequestXamarin.eCommand.InsertPersonalakteArbeitsunfaehigkeitZeile;
        }
    }

    /// <summary>
    /// Creates a row of the type chosen from a menu and saves it at once. Choice values are 1 no
    /// certificate, 2 to 4 electronic certificate with a reason, 5 other certificate, 6 child sick
    /// and 7 end. The menu lists 2, 4, 3 in that order. Choices 2 to 4 are enabled only when the
    /// additional info says electronic certificates can be retrieved.
    /// </summary>
    public void NewArbeitsunfaehigkeit()
    {
        var dialogAuswahl = new DlgAuswahl("GlobalHeader-AuswahlKrankmeldung");
        dialogAuswahl.AddMenuItem("GlobalHeader-OhneArbeitsunfaehigkeitsbescheinigung", 1, true);
        dialogAuswahl.AddMenuItem("GlobalHeader-KrankheitVertragsarztVertragszahnarzt", 2, AktZusatzinfo.IsElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar);
        dialogAuswahl.AddMenuItem("GlobalHeader-StationaereKrankenhausbehandlung", 4, AktZusatzinfo.IsElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar);
        dialogAuswahl.AddMenuItem("GlobalHeader-ArbeitsunfallBerufskrankheit", 3, AktZusatzinfo.IsElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar);
        dialogAuswahl.AddMenuItem("GlobalHeader-AndereArbeitsunfaehigkeitsbescheinigung", 5, true);
        dialogAuswahl.AddMenuItem("GlobalHeader-KrankmeldungKindKrank", 6, true);
        dialogAuswahl.AddMenuItem("GlobalHeader-ArbeitsunfaehigkeitBeenden", 7, true);
        dialogAuswahl.Owner = ParentPage;
        dialogAuswahl.ShowDialog();

        // Any value outside 1 to 7 creates nothing.
        if (dialogAuswahl.Auswahl < 1 || dialogAuswahl.Auswahl > 7)
        {
            return;
        }

        // The new row is tied to the same mandant, employee and header record as
        // AktArbeitsunfaehigkeit.
        var arbeitsunfaehig = new DataFehlzeitenArbeitsunfaehigZeileClient();
        arbeitsunfaehig.FkMandantLfdNr = AktArbeitsunfaehigkeit.FkMandantLfdNr;
        arbeitsunfaehig.FkInternetMandantMitarbeiterLfdNr = AktArbeitsunfaehigkeit.FkInternetMandantMitarbeiterLfdNr;
        arbeitsunfaehig.FkFehlzeitenArbeitsunfaehigLfdNr = AktArbeitsunfaehigkeit.FehlzeitenArbeitsunfaehigLfdNr;

        // Ohne Bescheinigung
        if (dialogAuswahl.Auswahl == 1)
        {
            arbeitsunfaehig.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungOhneArbeitsunfaehigkeitsbescheinigung;
            // Header dates equal to DateTime.MinValue count as unset, and today is used instead.
            // The same rule applies in the branches below.
            arbeitsunfaehig.DatumVonIst = AktArbeitsunfaehigkeit.DatumVon == DateTime.MinValue ? DateTime.Now.Date : AktArbeitsunfaehigkeit.DatumVon;
            arbeitsunfaehig.DatumBisIst = AktArbeitsunfaehigkeit.DatumBis == DateTime.MinValue ? DateTime.Now.Date : AktArbeitsunfaehigkeit.DatumBis;
        }

        // Soll-Ausfallgrund
        if (dialogAuswahl.Auswahl == 2 || dialogAuswahl.Auswahl == 3 || dialogAuswahl.Auswahl == 4)
        {
            arbeitsunfaehig.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.ElektronischeArbeitsunfaehigkeitsbescheinigung;
            // The Soll start of an electronic certificate is always today. The end is the header's
            // end date or today.
            arbeitsunfaehig.DatumVonSoll = DateTime.Now.Date;
            arbeitsunfaehig.DatumBisSoll = AktArbeitsunfaehigkeit.DatumBis == DateTime.MinValue ? DateTime.Now.Date : AktArbeitsunfaehigkeit.DatumBis;
            switch (dialogAuswahl.Auswahl)
            {
                case 2:
                    arbeitsunfaehig.GrundAbfrage = DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage.KrankheitVertragsarztVertragszahnarzt;
                    break;

                case 3:
                    arbeitsunfaehig.GrundAbfrage = DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage.ArbeitsunfallBerufskrankheit;
                    break;

                case 4:
                    arbeitsunfaehig.GrundAbfrage = DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage.StationaereKrankenhausbehandlung;
                    break;
            }
        }

        // Ist - Ausfallgrund
        if (dialogAuswahl.Auswahl == 5 || dialogAuswahl.Auswahl == 6)
        {
            // Choices 5 and 6 are Ist rows. Each one preselects the first key of its category list
            // when that list is not empty. Otherwise the key stays at the new row's value.
            arbeitsunfaehig.DatumVonIst = AktArbeitsunfaehigkeit.DatumVon == DateTime.MinValue ? DateTime.Now.Date : AktArbeitsunfaehigkeit.DatumVon;
            arbeitsunfaehig.DatumBisIst = AktArbeitsunfaehigkeit.DatumBis == DateTime.MinValue ? DateTime.Now.Date : AktArbeitsunfaehigkeit.DatumBis;
            switch (dialogAuswahl.Auswahl)
            {
                case 5:
                    arbeitsunfaehig.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.Arbeitsunfaehigkeitsbescheinigung;
                    arbeitsunfaehig.ArtBescheinigung = DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung.Erstbescheinigung;
                    if (TableAusfallschluesselArbeitsunfaehig.Count > 0)
                    {
                        arbeitsunfaehig.FkFehlzeitenStammAusfallschluesselLfdNr = TableAusfallschluesselArbeitsunfaehig[0].FehlzeitenStammAusfallschluesselLfdNr;
                    }
                    break;

                case 6:
                    arbeitsunfaehig.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrank;
                    arbeitsunfaehig.ArtBescheinigung = DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung.Erstbescheinigung;
                    if (TableAusfallschluesselKindKrank.Count > 0)
                    {
                        arbeitsunfaehig.FkFehlzeitenStammAusfallschluesselLfdNr = TableAusfallschluesselKindKrank[0].FehlzeitenStammAusfallschluesselLfdNr;
                    }
                    break;
            }
        }

        // Arbeitsfähig / Gesund
        if (dialogAuswahl.Auswahl == 7)
        {
            // End row. It runs from ArbeitsunfaehigSeit, or today, up to the header end date. If
            // the header end date is unset, it ends yesterday: with nothing set and today the
            // 10th, Von is the 10th and Bis the 9th.
            arbeitsunfaehig.DatumVonIst = AktZusatzinfo.ArbeitsunfaehigSeit == DateTime.MinValue ? DateTime.Now.Date : AktZusatzinfo.ArbeitsunfaehigSeit;
            arbeitsunfaehig.DatumBisIst = AktArbeitsunfaehigkeit.DatumBis == DateTime.MinValue ? DateTime.Now.Date.AddDays(-1) : AktArbeitsunfaehigkeit.DatumBis;
            arbeitsunfaehig.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.Ende;
        }

        // BezeichnungBescheinigung
        arbeitsunfaehig.BezeichnungBescheinigung = MyGlobal.GetTranslation(arbeitsunfaehig.ArtArbeitsunfaehigkeitZeileBezeichnungKey);

        // Fehlzeit sofort speichern - 
        LohnRequest req = new LohnRequest();
        // This insert runs directly, outside BeginRefresh. The server's version of the row is
        // copied into the new object before it is added to the grid and selected.
        req.FehlzeitenArbeitsunfaehigZeileClient = arbeitsunfaehig;
        LohnResult res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteArbeitsunfaehigkeitZeile, req);
        arbeitsunfaehig.CopyFrom(res.FehlzeitenArbeitsunfaehigZeileClient, true);

        TableArbeitsunfaehigZeilen.Add(arbeitsunfaehig);
        ParentPage.GridZeilen.SelectedItem = arbeitsunfaehig;
        CheckFelder();
    }

    /// <summary>
    /// Deletes a saved row that the user may edit, after confirmation. The busy indicator set here
    /// is cleared by the child-page refresh that EndRefresh starts after the RemoveLine pass.
    /// </summary>
    public void RemoveArbeitsunfaehigkeit(DataFehlzeitenArbeitsunfaehigZeileClient data)
    {
        if (data == null || data.FehlzeitenArbeitsunfaehigZeileLfdNr < 1 || data.IsZugriffReadOnly)
        {
            return;
        }

        if (MyRadWindow.Confirm("GlobalHeader-ArbeitsunfaehigkeitLoeschen", false, null) == false)
        {
            return;
        }

        ParentPage.MyBusyIndicator.IsBusy = true;
        _request1 = new LohnRequest();
        _request1.FehlzeitenArbeitsunfaehigZeileClient = data;
        _request1.Command = LohnRequestXamarin.eCommand.RemovePersonalakteArbeitsunfaehigkeitZeile;
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RemoveLine);
    }

    /// <summary>
    /// Moves a row's field status one step through a cycle. Fixed (festgeschrieben) rows are left
    /// alone. For mandant-id users the cycle is Fehlerhaft, Freigegeben, NichtFreigegeben,
    /// Fehlerhaft. For other users Verarbeitet is added after Freigegeben. Unbekannt moves to
    /// NichtFreigegeben in both cycles. A status without a case in the active branch stays
    /// unchanged.
    /// </summary>
    public void OnFeldStatusClick(DataFehlzeitenArbeitsunfaehigZeileClient arbeitsunfaehig)
    {
        if (arbeitsunfaehig == null || arbeitsunfaehig.IsFestgeschrieben)
        {
            return;
        }

        if (MySession.IsUserMandantenkennung)
        {
            switch (arbeitsunfaehig.FeldStatus)
            {
                case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                    arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                    break;
                case MyGlobalEnums.eFeldStatus.Unbekannt:
                    arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                    break;
                case MyGlobalEnums.eFeldStatus.Freigegeben:
                    arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                    break;
                case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                    arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                    break;
            }
        }
        else
        {
            switch (arbeitsunfaehig.FeldStatus)
            {
                case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                    arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                    break;
                case MyGlobalEnums.eFeldStatus.Unbekannt:
                    arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                    break;
                case MyGlobalEnums.eFeldStatus.Freigegeben:
                    arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Verarbeitet;
                    break;
                case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                    arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                    break;
                case MyGlobalEnums.eFeldStatus.Verarbeitet:
                    arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                    break;
            }
        }

        // Only saved rows send the status change to the server right away. An unsaved row keeps it
        // locally until it is inserted.
        if (arbeitsunfaehig.FehlzeitenArbeitsunfaehigZeileLfdNr > 0)
        {
            LohnRequest req = new LohnRequest();
            req.FehlzeitenArbeitsunfaehigZeileClient = arbeitsunfaehig;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteArbeitsunfaehigkeitZeileStatus, req);
        }
    }

    #endregion

    /// <summary>
    /// Sets labels, visibility and read-only flags for the selected row's type, then works out
    /// whether a substitute is needed and refreshes the approval display. IsReadOnly is set before
    /// the switch because several cases read IsReadWrite.
    /// </summary>
    public void CheckFelder()
    {
        var data = ParentPage.GridZeilen.SelectedItem as DataFehlzeitenArbeitsunfaehigZeileClient;

        if (data != null)
        {
            IsReadOnly = data.IsZugriffReadOnly;
            switch (data.ArtArbeitsunfaehigkeitZeile)
            {
                // Other certificate: Ist dates, incapacity keys, certificate type and employer
                // approval. Modify and open follow write access.
                case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.Arbeitsunfaehigkeitsbescheinigung:
                    {
                        BezeichnungDatumBis = MyGlobal.GetTranslation("GlobalLabel-ArbeitsunfaehigBis");
                        BezeichnungDatumVon = MyGlobal.GetTranslation("GlobalLabel-ArbeitsunfaehigVon");
                        DatumBisIstVisible = true;
                        DatumSollVisible = false;
                        DatumVonIstVisible = true;
                        DatumGesundAmVisible= false;
                        IsArtAbfragen = true;
                        IsKategorieAbfragen = true;
                        IsComboboxAlleAuArten = false;
                        IsComboboxArbeitsunfaehig = true;
                        IsComboboxKindKrank = false;
                        ParentPage.IsEauRueckmeldungVisible = false;
                        IsGenehmigungArbeitnehmerAbfragen= false;
                        IsGenehmigungArbeitgeberAbfragen = true;
                        IsGrundAbfragen = false;
                        ParentPage.IsModifyVisible = IsReadWrite;
                        ParentPage.IsOpenVisible= IsReadWrite;
                        break;
                    }

                // Electronic certificate: the doctor-visit date comes from the Soll fields, and
                // the EAU feedback, reason and employee approval are shown. Modify and open stay
                // hidden.
                case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.ElektronischeArbeitsunfaehigkeitsbescheinigung:
                    {
                        BezeichnungDatumBis = MyGlobal.GetTranslation("GlobalLabel-VorausichtlichBis");
                        BezeichnungDatumVon = MyGlobal.GetTranslation("GlobalLabel-BeimArztAm");
                        DatumBisIstVisible = true;
                        DatumSollVisible = true;
                        DatumVonIstVisible = false;
                        DatumGesundAmVisible = false;
                        IsArtAbfragen = false;
                        IsKategorieAbfragen = true;
                        IsComboboxAlleAuArten = false;
                        IsComboboxArbeitsunfaehig = true;
                        IsComboboxKindKrank = false;
                        ParentPage.IsEauRueckmeldungVisible = true;
                        IsGenehmigungArbeitnehmerAbfragen = true;
                        IsGenehmigungArbeitgeberAbfragen= false;
                        IsGrundAbfragen = true;
                        ParentPage.IsModifyVisible = false;
                        ParentPage.IsOpenVisible = false;
                        break;
                    }
                // The child-sick variants all use the child-sick key list. They differ in whether
                // the certificate type is asked for and whether employer approval is needed.
                case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrank:
                    {
                        BezeichnungDatumBis = MyGlobal.GetTranslation("GlobalLabel-KindKrankBis");
                        BezeichnungDatumVon = MyGlobal.GetTranslation("GlobalLabel-KindKrankVon");
                        DatumBisIstVisible = true;
                        DatumSollVisible = false;
                        DatumVonIstVisible = true;
                        DatumGesundAmVisible = false;
                        IsArtAbfragen = false;
                        IsKategorieAbfragen = true;
                        IsComboboxAlleAuArten = false;
                        IsComboboxArbeitsunfaehig = false;
                        IsComboboxKindKrank = true;
                        ParentPage.IsEauRueckmeldungVisible = false;
                        IsGenehmigungArbeitnehmerAbfragen = false;
                        IsGenehmigungArbeitgeberAbfragen = true;
                        IsGrundAbfragen = false;
                        ParentPage.IsModifyVisible = IsReadWrite;
                        ParentPage.IsOpenVisible = IsReadWrite;
                        break;
                    }
                case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrankOhneBescheinigung:
                    {
                        BezeichnungDatumBis = MyGlobal.GetTranslation("GlobalLabel-KindKrankBis");
                        BezeichnungDatumVon = MyGlobal.GetTranslation("GlobalLabel-KindKrankVon");
                        DatumBisIstVisible = true;
                        DatumSollVisible = false;
                        DatumVonIstVisible = true;
                        DatumGesundAmVisible = false;
                        IsArtAbfragen = false;
                        IsKategorieAbfragen = true;
                        IsComboboxAlleAuArten = false;
                        IsComboboxArbeitsunfaehig = false;
                        IsComboboxKindKrank = true;
                        ParentPage.IsEauRueckmeldungVisible = false;
                        IsGenehmigungArbeitnehmerAbfragen = false;
                        IsGenehmigungArbeitgeberAbfragen= false;
                        IsGrundAbfragen = false;
                        ParentPage.IsModifyVisible = IsReadWrite;
                        ParentPage.IsOpenVisible = IsReadWrite;
                        break;
                    }
                case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrankKrankenhaus:
                    {
                        BezeichnungDatumBis = MyGlobal.GetTranslation("GlobalLabel-KindKrankBis");
                        BezeichnungDatumVon = MyGlobal.GetTranslation("GlobalLabel-KindKrankVon");
                        DatumBisIstVisible = true;
                        DatumSollVisible = false;
                        DatumVonIstVisible = true;
                        DatumGesundAmVisible = false;
                        IsArtAbfragen = true;
                        IsKategorieAbfragen = true;
                        IsComboboxAlleAuArten = false;
                        IsComboboxArbeitsunfaehig = false;
                        IsComboboxKindKrank = true;
                        ParentPage.IsEauRueckmeldungVisible = false;
                        IsGenehmigungArbeitnehmerAbfragen = false;
                        IsGenehmigungArbeitgeberAbfragen= true;
                        IsGrundAbfragen = false;
                        ParentPage.IsModifyVisible = IsReadWrite;
                        ParentPage.IsOpenVisible = IsReadWrite;
                        break;
                    }
                // No certificate: Ist dates and incapacity keys only. No approval is asked for,
                // and modify and open stay hidden.
                case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungOhneArbeitsunfaehigkeitsbescheinigung:
                    {
                        BezeichnungDatumBis = MyGlobal.GetTranslation("GlobalLabel-VorausichtlichBis");
                        BezeichnungDatumVon = MyGlobal.GetTranslation("GlobalLabel-ArbeitsunfaehigVon");
                        DatumBisIstVisible = true;
                        DatumSollVisible = false;
                        DatumVonIstVisible = true;
                        DatumGesundAmVisible = false;
                        IsArtAbfragen = false;
                        IsKategorieAbfragen = true;
                        IsComboboxAlleAuArten = false;
                        IsComboboxArbeitsunfaehig = true;
                        IsComboboxKindKrank = false;
                        ParentPage.IsEauRueckmeldungVisible = false;
                        IsGenehmigungArbeitnehmerAbfragen = false;
                        IsGenehmigungArbeitgeberAbfragen = false;
                        IsGrundAbfragen = false;
                        ParentPage.IsModifyVisible = false;
                        ParentPage.IsOpenVisible = false;
                        break;
                    }
                // End row: only the "healthy on" date is shown. Every lookup, approval and
                // document action is hidden.
                case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.Ende:
                    {
                        BezeichnungDatumBis = "";
                        BezeichnungDatumVon = MyGlobal.GetTranslation("GlobalLabel-GesundAm");
                        DatumBisIstVisible = false;
                        DatumSollVisible = false;
                        DatumVonIstVisible= false;
                        DatumGesundAmVisible = true;
                        IsArtAbfragen = false;
                        IsKategorieAbfragen = false;
                        IsComboboxAlleAuArten= false;
                        IsComboboxArbeitsunfaehig = false;
                        IsComboboxKindKrank = false;
                        ParentPage.IsEauRueckmeldungVisible = false;
                        IsGenehmigungArbeitnehmerAbfragen = false;
                        IsGenehmigungArbeitgeberAbfragen= false;
                        IsGrundAbfragen = false;
                        ParentPage.IsModifyVisible = false;
                        ParentPage.IsOpenVisible = false;
                        break;
                    }
                // Unknown or default type: everything is hidden except the Ist end date field.
                default:
                    {
                        BezeichnungDatumBis = "";
                        BezeichnungDatumVon = "";
                        DatumBisIstVisible = true;
                        DatumSollVisible = false;
                        DatumVonIstVisible= false;
                        IsArtAbfragen = false;
                        IsKategorieAbfragen = false;
                        IsComboboxAlleAuArten= false;
                        IsComboboxArbeitsunfaehig = false;
                        IsComboboxKindKrank = false;
                        ParentPage.IsEauRueckmeldungVisible = false;
                        IsGenehmigungArbeitnehmerAbfragen = false;
                        IsGenehmigungArbeitgeberAbfragen = false;
                        IsGrundAbfragen = false;
                        ParentPage.IsModifyVisible = false;
                        ParentPage.IsOpenVisible = false;
                        break;
                    }
            }

            // Counts working days from ArbeitsunfaehigSeit, or the row's start if that is unset,
            // through the row's end. Sundays never count, and Saturdays count only when
            // IsSamstagArbeitstag is set. The count stops at 200. For example, Monday to the
            // following Sunday with Saturdays off gives 5.
            var dateVon = AktZusatzinfo.ArbeitsunfaehigSeit == DateTime.MinValue ? data.DatumVon.Date : AktZusatzinfo.ArbeitsunfaehigSeit.Date;
            int arbeitstage = 0;
            while (arbeitstage < 200 && dateVon.Date <= data.DatumBis)
            {
                arbeitstage++;
                if (dateVon.DayOfWeek == DayOfWeek.Sunday || (dateVon.DayOfWeek == DayOfWeek.Saturday && AktZusatzinfo.IsSamstagArbeitstag == false))
                {
                    arbeitstage--;
                }
                dateVon = dateVon.AddDays(1);
            }

            // A substitute is asked for when the row ends today or later and the working days
            // reach VertretungErforderlichNachTagen. For example, with a threshold of 3, 5 days
            // and an end date of tomorrow, it is asked for. It is also asked for whenever a
            // substitute is already set.
            IsVertretungAbfragen = (data.DatumBis.Date >= DateTime.Now.Date && arbeitstage >= AktZusatzinfo.VertretungErforderlichNachTagen ) || data.FkInternetMandantMitarbeiterVertretungLfdNr > 0;

            // Runs after the switch, because the approval text depends on
            // IsGenehmigungArbeitgeberAbfragen set there. false means only the display is
            // refreshed.
            UpdateGenehmigung(data, false);
        }
        else
        {
            // With no selection, the detail fields are hidden and the model is read-only.
            DatumVonIstVisible = false;
            DatumBisIstVisible = true;
            DatumSollVisible = false;
            IsComboboxKindKrank = false;
            IsComboboxArbeitsunfaehig = false;
            IsGrundAbfragen = false;
            IsKategorieAbfragen = false;
            IsArtAbfragen = false;
            IsReadOnly = true;
            IsGenehmigungArbeitnehmerAbfragen = false;
            ParentPage.IsOpenVisible = false;
            ParentPage.IsModifyVisible = false;
            BezeichnungDatumVon = "";
            BezeichnungDatumBis = "";
        }
    }

    /// <summary>
    /// Updates the approval text and buttons for the row's first approval. With isWrite, the
    /// current user and time are stamped into Genehmigung1 before the text is built, so the text
    /// shows them.
    /// </summary>
    public void UpdateGenehmigung(DataFehlzeitenArbeitsunfaehigZeileClient aktArbeitsunfaehigkeitZeile, bool isWrite)
    {
        if (isWrite == true)
        {
            aktArbeitsunfaehigkeitZeile.Genehmigung1.GenehmigtDurch = MySession.CurrentUserName;
            aktArbeitsunfaehigkeitZeile.Genehmigung1.GenehmigtAm = DateTime.Now;
        }

        // When the row type needs no employer approval, the text says no approval is required,
        // whatever the stored status is.
        InitGenehmigungText(aktArbeitsunfaehigkeitZeile.Genehmigung1, !IsGenehmigungArbeitgeberAbfragen);

        TextGeprueft = aktArbeitsunfaehigkeitZeile.Genehmigung1.GenehmigungText;

        switch (aktArbeitsunfaehigkeitZeile.Genehmigung1.GenehmigungStatus)
        {
            // default(...) and Unbearbeitet must be distinct values, because duplicate case labels
            // would not compile. Both count as not yet decided.
            case default(DataWorkflowGenehmigung.eGenehmigungStatus):
            case DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet:
                IsGenehmigtEnabled = true;
                IsAbgelehntEnabled = true;
                IsGenehmigungUndoEnabled= false;
                break;
            case DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt:
            case DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt:
                IsGenehmigtEnabled = false;
                IsAbgelehntEnabled= false;
                IsGenehmigungUndoEnabled = true;
                break;
            // Any other status disables approve and reject, and leaves IsGenehmigungUndoEnabled at
            // its previous value.
            default:
                IsGenehmigtEnabled = false;
                IsAbgelehntEnabled = false;
                break;
        }
    }

    /// <summary>
    /// Writes the approval text into data.GenehmigungText. The status checks are separate ifs on
    /// distinct values, so at most one applies. A status matching none leaves the old text. "g" is
    /// the short date and time of the current culture.
    /// </summary>
    void InitGenehmigungText(DataWorkflowGenehmigung data, bool isNichtErforderlich = false)
    {
        if (isNichtErforderlich == true)
        {
            data.GenehmigungText = MyGlobal.GetTranslation("GlobalHeader-KeineGenehmigungErforderlich");
            return;
        }

        if (data.GenehmigungStatus == default(DataWorkflowGenehmigung.eGenehmigungStatus))
        {
            data.GenehmigungText = "";
        }
        if (data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet)
        {
            data.GenehmigungText = MyGlobal.GetTranslation("GlobalHeader-GenehmigungAusstehend");
        }
        if (data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt)
        {
            data.GenehmigungText = MyGlobal.GetTranslation("GlobalHeader-GenehmigtAm") + " " + data.GenehmigtAm.ToString("g") + " " + MyGlobal.GetTranslation("GlobalHeader-GenehmigtDurch") + " " + data.GenehmigtDurch;
        }
        if (data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt)
        {
            data.GenehmigungText = MyGlobal.GetTranslation("GlobalHeader-AbgelehntAm") + " " + data.GenehmigtAm.ToString("g") + " " + MyGlobal.GetTranslation("GlobalHeader-GenehmigtDurch") + " " + data.GenehmigtDurch;
        }
    }

    /// <summary>
    /// Lets the user create a child-sick row in a dialog. The dialog's row is prefilled with the
    /// header's keys and with its dates, or today if those are unset.
    /// </summary>
    public void KindKrankHinzufuegen()
    {
        var auswahl = new DlgKindKrankAnlegen(TableKinder);

        // Aktuelles Datum vorbelegen
        auswahl.AktArbeitsunfaehigkeit.FkMandantLfdNr = AktArbeitsunfaehigkeit.FkMandantLfdNr;
        auswahl.AktArbeitsunfaehigkeit.FkInternetMandantMitarbeiterLfdNr = AktArbeitsunfaehigkeit.FkInternetMandantMitarbeiterLfdNr;
        auswahl.AktArbeitsunfaehigkeit.FkFehlzeitenArbeitsunfaehigLfdNr = AktArbeitsunfaehigkeit.FehlzeitenArbeitsunfaehigLfdNr;
        auswahl.AktArbeitsunfaehigkeit.DatumVonIst = AktArbeitsunfaehigkeit.DatumVon == DateTime.MinValue ? DateTime.Now.Date : AktArbeitsunfaehigkeit.DatumVon;
        auswahl.AktArbeitsunfaehigkeit.DatumBisIst = AktArbeitsunfaehigkeit.DatumBis == DateTime.MinValue ? DateTime.Now.Date : AktArbeitsunfaehigkeit.DatumBis;

        var ergebnis = auswahl.ShowDialog();
        // A null dialog result counts as cancelled.
        if (!ergebnis.GetValueOrDefault())
        {
            return;
        }

        // Zeile einfügen
        auswahl.AktArbeitsunfaehigkeit.ArtArbeitsunfaehigkeitZeile = auswahl.AktArbeitsunfaehigkeit.ArtArbeitsunfaehigkeitZeileNeu;
        auswahl.AktArbeitsunfaehigkeit.FkFehlzeitenStammAusfallschluesselLfdNr = TableAusfallschluesselKindKrank.FirstOrDefault()?.FehlzeitenStammAusfallschluesselLfdNr ?? 0;

        LohnRequest req = new LohnRequest();
        req.FehlzeitenArbeitsunfaehigZeileClient = auswahl.AktArbeitsunfaehigkeit;
        // The insert runs at once. The server's reply, not the dialog object, is added to the grid
        // and selected.
        LohnResult res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteArbeitsunfaehigkeitZeile, req);
        TableArbeitsunfaehigZeilen.AddRange(res.FehlzeitenArbeitsunfaehigZeileClient);
        ParentPage.GridZeilen.SelectedItem = res.FehlzeitenArbeitsunfaehigZeileClient;
        CheckFelder();
    }

    /// <summary>
    /// The dialog works on a copy of the row, so cancelling leaves the grid row unchanged. After
    /// OK, the type and first child-sick key are set, copied back into the row and sent as an
    /// update at once.
    /// </summary>
    public void KindKrankEditieren(DataFehlzeitenArbeitsunfaehigZeileClient zeile)
    {
        var auswahl = new DlgKindKrankAnlegen(TableKinder);

        auswahl.AktArbeitsunfaehigkeit.CopyFrom(zeile);

        var ergebnis = auswahl.ShowDialog();
        if (!ergebnis.GetValueOrDefault())
        {
            return;
        }

        auswahl.AktArbeitsunfaehigkeit.ArtArbeitsunfaehigkeitZeile = auswahl.AktArbeitsunfaehigkeit.ArtArbeitsunfaehigkeitZeileNeu;
        auswahl.AktArbeitsunfaehigkeit.FkFehlzeitenStammAusfallschluesselLfdNr = TableAusfallschluesselKindKrank.FirstOrDefault()?.FehlzeitenStammAusfallschluesselLfdNr ?? 0;
        zeile.CopyFrom(auswahl.AktArbeitsunfaehigkeit);

        LohnRequest req = new LohnRequest();
        req.FehlzeitenArbeitsunfaehigZeileClient = zeile;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteArbeitsunfaehigkeitZeile, req);
    }

    /// <summary>
    /// Leaving the page saves the selected row directly, using InitSpeichern's insert-or-update
    /// choice. A row without a mandant sends nothing.
    /// </summary>
    public override void OnPageExit()
    {
        base.OnPageExit();
        var data = ParentPage.GridZeilen.SelectedItem as DataFehlzeitenArbeitsunfaehigZeileClient;
        if (data != null)
        {
            InitSpeichern(data);
            if (_request1 != null)
            {
                WebApiLohn.Execute(_request1.Command, _request1);
            }
        }
    }

    #region Properties

    /// <summary>
    /// Backing fields of the bound properties below. Each setter goes through SetProperty or
    /// SetPropertyEx.
    /// </summary>
    bool _isReadOnly, _isVertretungAbfragen, _isGrundAbfragen, _isKategorieAbfragen, _isArtAbfragen, _isGenehmigungArbeitnehmerAbfragen;
    private bool _datumVonIstVisible, _datumBisIstVisible, _datumSollVisible, _datumGesundAmVisible, _isComboboxArbeitsunfaehig, _isComboboxKindKrank, _isComboboxAlleAuArten, _isGenehmigungArbeitgeberAbfragen;
    private bool _isAbgelehntEnabled, _isGenehmigtEnabled, _isGenehmigungUndoEnabled;
    private string _textGeprueft;
    private string _bezeichnungDatumVon, _bezeichnungDatumBis;
    private bool _isEauFormularBereitsGesendet, _isKindKrankNeueFunktion;
    /// <summary>
    /// Created in the constructor and filled by the child-page load.
    /// </summary>
    private MyZugriffsrechte _zugriffsrechte;

    /// <summary>
    /// IsReadWrite has no setter of its own. It is derived from _isReadOnly, and its name is passed
    /// to SetPropertyEx here.
    /// </summary>
    public bool IsReadOnly { get { return _isReadOnly; } set { SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite), null, null, nameof(IsReadOnly)); } }
    public bool IsReadWrite { get { return _isReadOnly == false; } }

    public bool IsGrundAbfragen { get { return _isGrundAbfragen; } set { SetProperty(ref _isGrundAbfragen, value); } }
    public bool IsKategorieAbfragen { get { return _isKategorieAbfragen; } set { SetProperty(ref _isKategorieAbfragen, value); } }
    public bool IsArtAbfragen { get { return _isArtAbfragen; } set { SetProperty(ref _isArtAbfragen, value); } }
    public bool IsVertretungAbfragen { get { return _isVertretungAbfragen; } set { SetProperty(ref _isVertretungAbfragen, value); } }
    public bool IsGenehmigungArbeitnehmerAbfragen { get { return _isGenehmigungArbeitnehmerAbfragen; } set { SetProperty(ref _isGenehmigungArbeitnehmerAbfragen, value); } }
    public bool IsGenehmigungArbeitgeberAbfragen { get { return _isGenehmigungArbeitgeberAbfragen; } set { SetProperty(ref _isGenehmigungArbeitgeberAbfragen, value); } }
    public bool IsAbgelehntEnabled { get { return _isAbgelehntEnabled; } set { SetProperty(ref _isAbgelehntEnabled, value); } }
    public bool IsGenehmigtEnabled { get { return _isGenehmigtEnabled; } set { SetProperty(ref _isGenehmigtEnabled, value); } }
    public bool IsGenehmigungUndoEnabled { get { return _isGenehmigungUndoEnabled; } set { SetProperty(ref _isGenehmigungUndoEnabled, value); } }

    public bool IsComboboxKindKrank { get { return _isComboboxKindKrank; } set { SetProperty(ref _isComboboxKindKrank, value); } }
    public bool IsComboboxArbeitsunfaehig { get { return _isComboboxArbeitsunfaehig; } set { SetProperty(ref _isComboboxArbeitsunfaehig, value); } }
    public bool IsComboboxAlleAuArten { get { return _isComboboxAlleAuArten; } set { SetProperty(ref _isComboboxAlleAuArten, value); } }
    public bool DatumVonIstVisible { get { return _datumVonIstVisible; } set { SetProperty(ref _datumVonIstVisible, value); } }
    public bool DatumBisIstVisible { get { return _datumBisIstVisible; } set { SetProperty(ref _datumBisIstVisible, value); } }
    public bool DatumSollVisible { get { return _datumSollVisible; } set { SetProperty(ref _datumSollVisible, value); } }
    public bool DatumGesundAmVisible { get { return _datumGesundAmVisible; } set { SetProperty(ref _datumGesundAmVisible, value); } }

    public string BezeichnungDatumVon { get { return _bezeichnungDatumVon; } set { SetProperty(ref _bezeichnungDatumVon, value); } }
    public string BezeichnungDatumBis { get { return _bezeichnungDatumBis; } set { SetProperty(ref _bezeichnungDatumBis, value); } }
    public string TextGeprueft { get { return _textGeprueft; } set { SetProperty(ref _textGeprueft, value); } }


    public bool IsEauFormularBereitsGesendet { get { return _isEauFormularBereitsGesendet; } set { SetProperty(ref _isEauFormularBereitsGesendet, value); } }
    public bool IsKindKrankNeueFunktion { get { return _isKindKrankNeueFunktion; } set { SetProperty(ref _isKindKrankNeueFunktion, value); } }

    /// <summary>
    /// The collections are created once in the constructor. Refreshes replace their contents, not
    /// the collection objects.
    /// </summary>
    public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiterliste { get; set; }
    public RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient> TableArbeitsunfaehigZeilen { get; set; }
    public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluesselAlle { get; set; }
    public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluesselKindKrank { get; set; }
    public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluesselArbeitsunfaehig { get; set; }
    public RadObservableCollection<DataFehlzeitenArbeitsunfaehigEauRueckmeldung> TableEauRueckmeldung { get; set; }
    public RadObservableCollection<DataFehlzeitenArbeitsunfaehigHistorie> TableArbeitsunfaehigHistorie { get; set; }
    public RadObservableCollection<DataLohnMandantMitarbeiterStammKindKrank> TableKinder { get; set; }
    public DataFehlzeitenArbeitsunfaehigZusatzinfo AktZusatzinfo { get; set; }
    public DataFehlzeitenArbeitsunfaehigClient AktArbeitsunfaehigkeit { get; set; }
    /// <summary>
    /// Descriptor for the selected row's document. It is rebuilt in ChangeLine, and its access
    /// level follows IsReadOnly at that moment.
    /// </summary>
    public DataDmsDocumentLohn AktDocumentLohn { get; set; }
    #endregion

    /// <summary>
    /// Owning dialog. The model drives the grid selection, viewer, busy indicator and visibility
    /// flags through it. RefreshData is called on it with the actions that BeginRefresh and
    /// EndRefresh handle.
    /// </summary>
    public DlgPersonalakteArbeitsunfaehigkeitEditieren ParentPage { get; set; }
}
