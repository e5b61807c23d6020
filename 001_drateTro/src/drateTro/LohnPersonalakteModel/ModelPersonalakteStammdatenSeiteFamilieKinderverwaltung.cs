/*
 * Manages the children recorded for the current employee and the documents attached to the
 * selected child, by sending LohnRequest commands through WebApiLohn and reloading from the
 * results. The child list is reloaded synchronously in RefreshKinderRequest. Documents go through
 * the parent page's background refresh instead: BeginRefresh fetches the selected child into the
 * shared _result, and EndRefresh later copies its documents into TableDokumente. Add, update and
 * remove each call the matching base method first, then the web command, then reload.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using System;
using System.Linq;
using System.Windows;
using Telerik.Windows.Data;
using static drateTro.WebApi.WebApiLohn;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteStammdatenSeiteFamilieKinderverwaltung : ModelPersonalakteKinderVerwaltenBase
    {
        public ModelPersonalakteStammdatenSeiteFamilieKinderverwaltung() { }

        public override void RefreshKinderRequest()
        {
            LohnRequest request = new LohnRequest();
            request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            // Loads every child of the current employee; UpdateUI and RefreshTableKinder both read
            // this result, and a null result hands null to the table refresh.
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllPersonalakteStammdatenSeiteFamilieKind, request);
            UpdateUI(_result);
            RefreshTableKinder(_result?.LohnMandantMitarbeiterStammKind);
        }

        public override void RefreshDocumentRequest()
        {
            base.RefreshDocumentRequest();
            // Requests the RefreshDocument action, which is the only action BeginRefresh and
            // EndRefresh here act on, so the document table is reloaded after this call.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        public override void DeleteKindDocumentRequest(DataLohnMandantMitarbeiterStammKind kind, DataDmsDocumentLohn document)
        {
            base.DeleteKindDocumentRequest(kind, document);
            LohnRequest request = new LohnRequest();
            request.LohnMandantMitarbeiterStammKind = kind;
            request.LohnPersonalakteDatei = document;
            // The removal result is not kept; the document list is reloaded right after to show
            // the change.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteStammdatenSeiteFamilieKindDokument, request);
            RefreshDocumentRequest();
        }

        /// <summary>
        /// Refresh tabl(es) of half a page
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);
            // Parsed as (action == RefreshDocument) == false, so every other action returns right
            // after the base call.
            if (action == MyPageBackgroundWorker.eAction.RefreshDocument == false)
                return;
            LohnRequest request = new LohnRequest();
            request.LohnMandantMitarbeiterStammKind = SelectedStammKind;
            // Leaves the selected child's data in _result for EndRefresh to read; EndRefresh must
            // run after this call or it sees the previous value.
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteStammdatenSeiteFamilieKind, request);
        }


        /// <summary>
        /// Copies the form's maternity protection dates and the begin and end of all five parental
        /// leave sections into SelectedStammKind, so the update request carries the edited values;
        /// does nothing when no child is selected.
        /// </summary>
        protected void SaveKindData()
        {
            if (SelectedStammKind != null)
            {
                SelectedStammKind.AbwMutterschutzBeginn = AbwMutterschutzBeginn;
                SelectedStammKind.AbwMutterschutzEnde = AbwMutterschutzEnde;
                SelectedStammKind.ElternzeitAbschnitt1Beginn = ElternzeitAbschnitt1Beginn;
                SelectedStammKind.ElternzeitAbschnitt1Ende = ElternzeitAbschnitt1Ende;
                SelectedStammKind.ElternzeitAbschnitt2Beginn = ElternzeitAbschnitt2Beginn;
                SelectedStammKind.ElternzeitAbschnitt2Ende = ElternzeitAbschnitt2Ende;
                SelectedStammKind.ElternzeitAbschnitt3Beginn = ElternzeitAbschnitt3Beginn;
                SelectedStammKind.ElternzeitAbschnitt3Ende = ElternzeitAbschnitt3Ende;
                SelectedStammKind.ElternzeitAbschnitt4Beginn = ElternzeitAbschnitt4Beginn;
                SelectedStammKind.ElternzeitAbschnitt4Ende = ElternzeitAbschnitt4Ende;
                SelectedStammKind.ElternzeitAbschnitt5Beginn = ElternzeitAbschnitt5Beginn;
                SelectedStammKind.ElternzeitAbschnitt5Ende = ElternzeitAbschnitt5Ende;
            }
        }

        /// <summary>
        /// Refresh tabl(es) of half a page
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                TableDokumente.Replace(_result?.DmsDocuments);
            }
        }

        public override void AddKindRequest(DataLohnMandantMitarbeiterStammKind kind)
        {
            if (kind == null)
                return;
            base.AddKindRequest(kind);
            LohnRequest request = new LohnRequest();
            request.LohnMandantMitarbeiterStammKind = kind;
            // The request holds the caller's own object, so these foreign keys to the current
            // client and employee are written into the passed kind as well.
            request.LohnMandantMitarbeiterStammKind.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.LohnMandantMitarbeiterStammKind.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteStammdatenSeiteFamilieKind, request);
            RefreshKinderRequest();
        }

        public override void UpdateKindRequest(DataLohnMandantMitarbeiterStammKind kind)
        {
            // Null arguments and children without a positive record number are skipped.
            if (kind == null || kind.InternetMandantMitarbeiterStammKindLfdNr < 1)
                return;
            base.UpdateKindRequest(kind);
            SaveKindData();
            LohnRequest request = new LohnRequest();
            // The guard checks the kind argument, but the request sends SelectedStammKind, into
            // which SaveKindData has just copied the form dates.
            request.LohnMandantMitarbeiterStammKind = SelectedStammKind;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteStammdatenSeiteFamilieKind, request);
            // Copies the server's answer back only when its first child has a positive record
            // number; a null result or an empty list makes the comparison false and leaves the
            // selection untouched.
            if (_result?.LohnMandantMitarbeiterStammKind?.FirstOrDefault()?.InternetMandantMitarbeiterStammKindLfdNr > 0)
            {
                SelectedStammKind.CopyFrom(_result.LohnMandantMitarbeiterStammKind);
            }
        }

        public override void RemoveKindRequest(DataLohnMandantMitarbeiterStammKind kind)
        {
            if (kind == null || kind.InternetMandantMitarbeiterStammKindLfdNr < 1)
                return;
            base.RemoveKindRequest(kind);
            LohnRequest request = new LohnRequest();
            request.LohnMandantMitarbeiterStammKind = kind;
            request.LohnMandantMitarbeiterStammKind.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.LohnMandantMitarbeiterStammKind.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteStammdatenSeiteFamilieKind, request);
            // Clears the passed object after the server call, then reloads the list without the
            // removed child.
            kind.Clear();
            RefreshKinderRequest();
        }

        public override void EditDocumentDialog(DataDmsDocumentLohn document)
        {
            base.EditDocumentDialog(document);
            ModelPersonalakteStammdatenSeiteFamilieKindDokument model = new ModelPersonalakteStammdatenSeiteFamilieKindDokument(SelectedStammKind, document);
            model.SelectDocument(document);
            DlgPersonalakteEditKindDocument dlg = new DlgPersonalakteEditKindDocument(model);
            dlg.ShowDialog();
            // Runs only once the modal dialog returns, so changes made in it are picked up.
            RefreshDocumentRequest();
        }

        public override void OpenDocumentUpload()
        {
            base.OpenDocumentUpload();
            ModelPersonalakteStammdatenSeiteFamilieKindDokument model = new ModelPersonalakteStammdatenSeiteFamilieKindDokument(SelectedStammKind, null);
            DlgPersonalakteEditKindDocument dlg = new DlgPersonalakteEditKindDocument(model);
            dlg.ShowDialog();
            RefreshDocumentRequest();
        }

        internal void OnDialogClose()
        {
            // Saves the selected child, including the dates copied by SaveKindData, when its
            // dialog closes; nothing is sent if no child is selected or it has no positive record
            // number.
            UpdateKindRequest(SelectedStammKind);
        }
    }
}
