/*
 * Dialog for managing the child records attached to one workflow task for one employee. The dialog
 * builds its view model lazily on first read of KinderViewModel, and confirming saves the selected
 * child before closing. Each view model action runs its base class hook first, sends a LohnRequest
 * carrying the task to the web API, and then reloads either the child list or the documents.
 * Document loading is split between BeginRefresh, which fetches, and EndRefresh, which fills
 * TableDokumente. Both read the shared _result field between the two calls.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für DlgKindVerwalten.xaml
    /// </summary>
    public partial class DlgKindVerwalten : MyRadWindowBase
    {
        public DlgKindVerwalten (DataWorkflowAufgabeClient workflowAufgabeClient, int internetMandantMitarbeiterLfdNr)
        {
            // Both values are assigned before InitializeComponent, so bindings that read
            // KinderViewModel while the XAML loads already see the task and the employee number.
            AktAufgabe = workflowAufgabeClient;
            InternetMandantMitarbeiterLfdNr = internetMandantMitarbeiterLfdNr;
            // Window derives from ContentControl, so the cast succeeds; a null MainWindow just
            // leaves Owner null.
            Owner = (ContentControl)Application.Current.MainWindow;

            InitializeComponent();
            this.SetIsShadow(true);

            // The dialog is its own binding source, so XAML reaches KinderViewModel and the task
            // through the dialog's properties.
            DataContext = this;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel closes without saving the selected child and without setting DialogResult.
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // The selected child is saved before DialogResult is set; if no child is selected,
            // UpdateKindRequest gets null and returns without sending a request.
            KinderViewModel.OnDialogClose();
            DialogResult = true;
            Close();
        }

        private ModelWorkflowPosteingangZurKenntnisKinderverwalten _kinderViewModel;
        /// <summary>
        /// The view model is created once, on the first read, and reused for the life of the
        /// dialog.
        /// </summary>
        public ModelWorkflowPosteingangZurKenntnisKinderverwalten KinderViewModel => _kinderViewModel ?? (_kinderViewModel = new ModelWorkflowPosteingangZurKenntnisKinderverwalten(AktAufgabe, InternetMandantMitarbeiterLfdNr));
        public DataWorkflowAufgabeClient AktAufgabe { get; }
        public int InternetMandantMitarbeiterLfdNr { get; }
    }

    public class ModelWorkflowPosteingangZurKenntnisKinderverwalten : ModelPersonalakteKinderVerwaltenBase
    {
        public ModelWorkflowPosteingangZurKenntnisKinderverwalten (DataWorkflowAufgabeClient aufgabe, int internetMandantMitarbeiterLfdNr)
        {
            AktAufgabe = aufgabe;
            InternetMandantMitarbeiterLfdNr = internetMandantMitarbeiterLfdNr;
            // Write access is granted unconditionally for this view model.
            HasKindWriteAccess = true;
        }

        public override void RefreshKinderRequest ()
        {
            LohnRequest request = new LohnRequest
            {
                WorkflowAufgabe = AktAufgabe,
                InternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr,
            };

            // Loads every child recorded for this task and employee; _result keeps the response
            // for the calls below.
            _result = WebApi.WebApiLohn.Execute(LohnRequest.eCommand.SelectAllWorkflowPosteingangZurKenntnisKinder, request);
            UpdateUI(_result, true);

            // A null response passes null to RefreshTableKinder instead of throwing.
            RefreshTableKinder(_result?.LohnMandantMitarbeiterStammKind);
        }

        public override void RefreshDocumentRequest ()
        {
            base.RefreshDocumentRequest();

            // Requests the RefreshDocument action from the parent page; the RefreshDocument cases
            // of BeginRefresh and EndRefresh below load and show the documents.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        public override void DeleteKindDocumentRequest (DataLohnMandantMitarbeiterStammKind kind, DataDmsDocumentLohn document)
        {
            base.DeleteKindDocumentRequest(kind, document);

            LohnRequest request = new LohnRequest
            {
                LohnMandantMitarbeiterStammKind = kind,
                LohnPersonalakteDatei = document,
                WorkflowAufgabe = AktAufgabe,
            };

            // The response is not kept, because the document list is reloaded right after.
            WebApi.WebApiLohn.Execute(LohnRequest.eCommand.RemoveWorkflowPosteingangZurKenntnisKinderDokument, request);
            RefreshDocumentRequest();
        }

        public override void BeginRefresh (MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);

            // Only RefreshDocument has extra work here; every other action runs the base behaviour
            // alone.
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDocument:
                    {
                        LohnRequest request = new LohnRequest
                        {
                            WorkflowAufgabe = AktAufgabe,
                            InternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr,
                            LohnMandantMitarbeiterStammKind = SelectedStammKind,
                        };
                        _result = WebApi.WebApiLohn.Execute(LohnRequest.eCommand.SelectWorkflowPosteingangZurKenntnisKinderDokument, request);
                        break;
                    }
            }
        }

        public override void EndRefresh (MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshDocument:
                    {
                        // A null response passes null to Replace.
                        TableDokumente.Replace(_result?.DmsDocuments);
                        break;
                    }
            }
        }

        public override void AddKindRequest (DataLohnMandantMitarbeiterStammKind kind)
        {
            // A null child is ignored before the base hook runs.
            if (kind is null)
            {
                return;
            }

            base.AddKindRequest(kind);

            LohnRequest request = new LohnRequest
            {
                WorkflowAufgabe = AktAufgabe,
                LohnMandantMitarbeiterStammKind = kind,
            };

            // The request holds the same object as kind, so the caller's child gets the mandant
            // and employee keys stamped onto it.
            request.LohnMandantMitarbeiterStammKind.FkMandantLfdNr = AktAufgabe.FkMandantLfdNr;
            request.LohnMandantMitarbeiterStammKind.FkInternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr;

            // The insert response is overwritten by the full reload that follows.
            _result = WebApi.WebApiLohn.Execute(LohnRequest.eCommand.InsertWorkflowPosteingangZurKenntnisKind, request);

            RefreshKinderRequest();
        }


        public override void UpdateKindRequest (DataLohnMandantMitarbeiterStammKind kind)
        {
            if (kind is null)
            {
                return;
            }

            base.UpdateKindRequest(kind);

            LohnRequest request = new LohnRequest
            {
                WorkflowAufgabe = AktAufgabe,
                LohnMandantMitarbeiterStammKind = SelectedStammKind,
            };

            request.LohnMandantMitarbeiterStammKind.FkMandantLfdNr = AktAufgabe.FkMandantLfdNr;
            request.LohnMandantMitarbeiterStammKind.FkInternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr;

            _result = WebApi.WebApiLohn.Execute(LohnRequest.eCommand.UpdateWorkflowPosteingangZurKenntnisKind, request);
            // Copies the server's version back into the selected child, so the UI shows the stored
            // values without reloading the list.
            SelectedStammKind.CopyFrom(_result.LohnMandantMitarbeiterStammKind);
        }

        public override void RemoveKindRequest (DataLohnMandantMitarbeiterStammKind kind)
        {
            base.RemoveKindRequest(kind);

            LohnRequest request = new LohnRequest
            {
                WorkflowAufgabe = AktAufgabe,
                LohnMandantMitarbeiterStammKind = kind,
            };

            request.LohnMandantMitarbeiterStammKind.FkMandantLfdNr = AktAufgabe.FkMandantLfdNr;
            request.LohnMandantMitarbeiterStammKind.FkInternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr;

            _result = WebApi.WebApiLohn.Execute(LohnRequest.eCommand.RemoveWorkflowPosteingangZurKenntnisKind, request);
            RefreshKinderRequest();
        }

        public override void EditDocumentDialog (DataDmsDocumentLohn document)
        {
            base.EditDocumentDialog(document);

            // Opens the edit dialog modally for the given document of the selected child; the
            // documents reload once it closes.
            new LohnPersonalaktePages.DlgPersonalakteEditKindDocument(new ModelWorkflowPosteingangZurKenntnisPersonalakteEditKindDokument(SelectedStammKind.InternetMandantMitarbeiterStammKindLfdNr, InternetMandantMitarbeiterLfdNr, AktAufgabe, document)).ShowDialog();
            RefreshDocumentRequest();
        }

        public override void OpenDocumentUpload ()
        {
            base.OpenDocumentUpload();

            // Passing null as the document makes the same edit dialog start an upload instead of
            // editing an existing document.
            new LohnPersonalaktePages.DlgPersonalakteEditKindDocument(new ModelWorkflowPosteingangZurKenntnisPersonalakteEditKindDokument(SelectedStammKind.InternetMandantMitarbeiterStammKindLfdNr, InternetMandantMitarbeiterLfdNr, AktAufgabe, null)).ShowDialog();
            RefreshDocumentRequest();
        }

        internal void OnDialogClose ()
        {
            UpdateKindRequest(SelectedStammKind);
        }

        public DataWorkflowAufgabeClient AktAufgabe { get; private set; }
        public int InternetMandantMitarbeiterLfdNr { get; }
    }
}
