/*
 * Loads the period-wide data of a monthly payroll pre-entry page from the payroll web API and
 * builds its field grid. BeginRefresh fetches the main dialog and access rights for the current
 * period, but only on a client or period change. EndRefresh then uses that shared state. On a
 * child-page refresh it clears and rebuilds Parent.GridFelderGlobal: first value rows, then a
 * notes control and a documents control, each shown only if access allows. Both controls are
 * filled from two more web calls. BeginRefresh must run before EndRefresh for the same action so
 * that _result and _mainDialog are current.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.LohnPages;
using drateTro.Session;
using drateTro.WebApi;
using drateTro.GlobalPages;
using drateTro.UserControls;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Dokumenttyp;
using privoRo.Lohn.Tickets;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnModel
{
    /// <summary>
    /// Holds the page state between the two refresh phases; most handlers below are empty, and only
    /// OnRefresh and the two refresh methods act.
    /// </summary>
    public class ModelLohnMonatsdatenVorerfassungGlobal
    {
        public PageLohnMonatsdatenVorerfassungGlobal Parent { get; set; }

        /// <summary>
        /// Stays null until BeginRefresh loads a dialog, and is reset to null on each client or
        /// period refresh; EndRefresh passes "is null" to RefreshGroupBox.
        /// </summary>
        private DataLohnMonatsdatenVorerfassungMainDialog _mainDialog { get; set; }
        /// <summary>
        /// Last main response; cleared at the start of every BeginRefresh, so EndRefresh passes
        /// null to TableStichworte.Replace when no period number was available.
        /// </summary>
        private LohnResult _result;

        /// <summary>
        /// Initialised from the main response and queried in EndRefresh to decide whether the notes
        /// and documents rows are added.
        /// </summary>
        private MyZugriffsrechte _zugriffMain;

        /// <summary>
        /// Builds the value controls and tracks the next free grid row in AktZeile, which the notes
        /// and document controls also use for their row.
        /// </summary>
        private ModelLohnMonatsdatenVorerfassungWert _modelWerte;

        public ModelLohnMonatsdatenVorerfassungMain ModelMain { get; set; }

        /// <summary>
        /// These collections are created once and refilled with Replace, so bindings to them
        /// survive refreshes; the documents control is handed the TableStichworte and
        /// TableDokumente instances themselves.
        /// </summary>
        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableStichworte { get; set; }
        public RadObservableCollection<IMonatsdatenBearbeitungshinweis> TableBearbeitungshinweise { get; set; }
        public RadObservableCollection<DataDmsDocumentLohn> TableDokumente { get; set; }
        public RadObservableCollection<DataBridalorTicketStammClient> TableTicketStamm { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ModelLohnMonatsdatenVorerfassungGlobal()
        {
            _mainDialog = null;
            _result = null;

            _zugriffMain = new MyZugriffsrechte();

            _modelWerte = new ModelLohnMonatsdatenVorerfassungWert();

            TableStichworte = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
            TableBearbeitungshinweise = new RadObservableCollection<IMonatsdatenBearbeitungshinweis>();
            TableDokumente = new RadObservableCollection<DataDmsDocumentLohn>();
            TableTicketStamm = new RadObservableCollection<DataBridalorTicketStammClient>();
        }

        /// <summary>
        /// BeginRefresh
        /// </summary>
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            // Any other action leaves _result null but keeps _mainDialog from the last client or
            // period load.
            _result = null;

            if (action == MyBackgroundWorkerPage.eAction.RefreshMandant || action == MyBackgroundWorkerPage.eAction.RefreshZeitraum)
            {
                _mainDialog = null;

                // No current period, or a period without a number: return with _mainDialog and
                // _result both null, so nothing is requested.
                if (ModelMain?.AktZeitraum?.LohnMonatsdatenVorerfassungMainLfdNr == null)
                    return;

                LohnRequest request = new LohnRequest();
                request.LohnMonatsdatenVorerfassungMainLfdNr = ModelMain.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesMonatsdatenMain, request);
                _mainDialog = _result.LohnMonatsdatenVorerfassungMainDialog;

                // Access rights come from the same response as the dialog, so they always match
                // the loaded period.
                _zugriffMain.Init(_result);
            }
        }

        /// <summary>
        /// EndRefresh
        /// </summary>
        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            if (action == MyBackgroundWorkerPage.eAction.RefreshMandant || action == MyBackgroundWorkerPage.eAction.RefreshZeitraum)
            {
                // Keywords from the main response; a later child-page refresh overwrites them with
                // the document response.
                TableStichworte.Replace(_result?.BridalorDokumenttypen);
            }

            if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                // The grid is emptied before every rebuild, otherwise rows and controls would
                // stack on those of the previous refresh.
                Parent.GridFelderGlobal.ColumnDefinitions.Clear();
                Parent.GridFelderGlobal.RowDefinitions.Clear();
                Parent.GridFelderGlobal.Children.Clear();

                // When RefreshGroupBox returns false, the grid stays empty and no further web
                // calls are made.
                if (!ModelMain.RefreshGroupBox(Parent.GroupHeader, _mainDialog == null))
                    return;

                // A missing parent chain or period counts as not created, which skips the value
                // rows.
                var isAngelegt = Parent?.MainModel?.AktZeitraum?.IsAngelegt ?? false;

                _modelWerte.ParentPage = Parent;
                _modelWerte.IsReadOnly = _mainDialog.IsReadOnly;

                // Four fixed columns, 160 + 175 + 25 + 200 = 560 pixels wide in total.
                Parent.GridFelderGlobal.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(160) });
                Parent.GridFelderGlobal.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(175) });
                Parent.GridFelderGlobal.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(25) });
                Parent.GridFelderGlobal.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(200) });

                // Row numbering restarts at 0 for every rebuild.
                _modelWerte.AktZeile = 0;

                if (isAngelegt)
                {
                    foreach (var wert in _mainDialog.MonatswerteGlobal)
                    {
                        // Each global monthly value gets its own 35-pixel row and a
                        // field-with-status control placed in it.
                        Parent.GridFelderGlobal.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(35) });
                        _modelWerte.CreateFeldMitStatusControl(Parent.GridFelderGlobal.Children, wert, 0, 35);
                    }

                    // A 10-pixel spacer row separates the values from the sections below, and
                    // AktZeile is moved past it.
                    Parent.GridFelderGlobal.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(10) });


                    _modelWerte.AktZeile++;
                }

                // Falls back to 0 when there is no current period; the container request is sent
                // even then.
                var lfdnrMappe = (ModelMain?.AktZeitraum == null) ? 0 : ModelMain.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;

                LohnRequest lohnRequest = new LohnRequest();
                lohnRequest.LohnMonatsdatenVorerfassungMainLfdNr = lfdnrMappe;

                LohnResult resultContainer = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungContainer, lohnRequest);

                // The response is copied into a freshly created container, so the variable used
                // below is never null.
                DataLohnMonatsdatenVorerfassungContainerClient container = new DataLohnMonatsdatenVorerfassungContainerClient();
                container.CopyFrom(resultContainer?.LohnMonatsdatenVorerfassungContainerClient);

                // The second request is keyed by the container number and asks for both processing
                // notes and documents, with an empty keyword filter.
                lohnRequest = new LohnRequest();
                lohnRequest.LohnMonatsdatenVorerfassungContainerLfdNr = container.LohnMonatsdatenVorerfassungContainerLfdNr;
                lohnRequest.IsSelectBearbeitungshinweise = true;
                lohnRequest.IsSelectDokumente = true;
                lohnRequest.BridalorStichwortFilter = new DataBridalorStichwortFilter();

                var resultDokumente = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungMappeDokumente, lohnRequest);

                // Each table is replaced with the matching part of the document response.
                TableBearbeitungshinweise.Replace(resultDokumente?.LohnMonatsdatenVorerfassungBearbeitungshinweis);
                TableDokumente.Replace(resultDokumente?.DmsDocuments);
                TableStichworte.Replace(resultDokumente?.BridalorDokumenttypen);
                TableTicketStamm.Replace(resultDokumente?.BridalorTicketStammClient);

                // Short ticket entries are appended after the processing notes, so the notes list
                // shows both kinds.
                if (resultDokumente?.LohnMonatsdatenVorerfassungTicketShort != null)
                {
                    TableBearbeitungshinweise.AddRange(resultDokumente.LohnMonatsdatenVorerfassungTicketShort);
                }

                if (_zugriffMain.IsAccess("Lohn#Monatserfassung#Main#Betrieb#Notizen"))
                {
                    // Notes take a 200-pixel row at the current AktZeile.
                    Parent.GridFelderGlobal.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(200) });

                    var userControl = new MyNotesControlNeu();
                    userControl.Margin = new Thickness(10, 0, 0, 0);
                    userControl.IsFestgeschrieben = _mainDialog.IsFestgeschrieben;
                    userControl.IsZugriffReadOnly = _mainDialog.IsZugriffReadOnly;

                    // The notes control receives the contents of the shared tables through Replace
                    // rather than the collection instances.
                    userControl.TableNotes.Replace(TableBearbeitungshinweise);
                    userControl.TableTicketStamm.Replace(TableTicketStamm);

                    userControl.AktFilter = new DataBridalorStichwortFilter();
                    userControl.LohnMonatsdatenVorerfassungContainerLfdNr = container.LohnMonatsdatenVorerfassungContainerLfdNr;
                    // Called only after the read-only flags and the container number are set,
                    // since the buttons depend on them.
                    userControl.CheckButtons();

                    Grid.SetColumn(userControl, 0);
                    Grid.SetColumnSpan(userControl, 6);
                    Grid.SetRow(userControl, _modelWerte.AktZeile);
                    Parent.GridFelderGlobal.Children.Add(userControl);

                    _modelWerte.AktZeile++;
                }

                if (_zugriffMain.IsAccess("Lohn#Monatserfassung#Main#Betrieb#Dokumente"))
                {
                    // Documents take a 250-pixel row below the notes, or directly below the values
                    // when notes are not allowed.
                    Parent.GridFelderGlobal.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(250) });

                    var userControl = new MySalaryFileControlNeu();
                    userControl.Margin = new Thickness(10, 0, 0, 0);

                    // Set to the inverse of the session's IsUserMandantenkennung flag.
                    userControl.IsKanzleimitarbeiter = !MySession.IsUserMandantenkennung;
                    userControl.IsReadOnly = _mainDialog.IsReadOnly;

                    userControl.TableStichworte = TableStichworte;
                    userControl.AktFilter = new DataBridalorStichwortFilter();
                    userControl.LohnMonatsdatenVorerfassungContainerLfdNr = container.LohnMonatsdatenVorerfassungContainerLfdNr;

                    userControl.TableDokumente = TableDokumente;
                    // The documents here belong to the period as a whole, so a translated "no
                    // employee" label is shown instead of a name.
                    userControl.Mitarbeitername = MyGlobal.GetTranslation("GlobalHeader-OhneMitarbeiterbezug");

                    Grid.SetColumn(userControl, 0);
                    Grid.SetColumnSpan(userControl, 4);
                    Grid.SetRow(userControl, _modelWerte.AktZeile);
                    Parent.GridFelderGlobal.Children.Add(userControl);

                    // AktZeile is advanced so that any row added later would land below the
                    // documents.
                    _modelWerte.AktZeile++;
                }
            }
        }

        /// <summary>
        /// OnPageExit
        /// </summary>        
        public void OnPageExit()
        {
        }

        /// <summary>
        /// OnPrint
        /// </summary>
        public void OnPrint()
        {
        }

        /// <summary>
        /// OnListLabel
        /// </summary>
        public void OnListLabel()
        {
        }

        /// <summary>
        /// OnOpenZeiterfassung
        /// </summary>
        public void OnOpenZeiterfassung()
        {
        }

        /// <summary>
        /// OnFilter
        /// </summary>
        public void OnFilter()
        {
        }

        /// <summary>
        /// OnImportExcel
        /// </summary>
        public void OnImportExcel()
        {
        }

        /// <summary>
        /// OnCook
        /// </summary>
        public void OnCook()
        {
        }

        /// <summary>
        /// OnClock
        /// </summary>
        public void OnClock()
        {
        }

        /// <summary>
        /// OnDebug
        /// </summary>
        public void OnDebug()
        {
        }

        /// <summary>
        /// OnTravel
        /// </summary>
        public void OnTravel()
        {
        }

        /// <summary>
        /// OnProcess
        /// </summary>
        public void OnProcess()
        {
        }

        /// <summary>
        /// OnTableEdit
        /// </summary>
        public void OnTableEdit()
        {
        }

        /// <summary>
        /// OnRefresh
        /// </summary>
        public void OnRefresh()
        {
            // Asks the owning page, via the main model, to refresh with RefreshChildPage, the
            // action whose branch in EndRefresh rebuilds this grid.
            Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        /// <summary>
        /// CheckButtons
        /// </summary>       
        public void CheckButtons()
        {
        }
    }
}
