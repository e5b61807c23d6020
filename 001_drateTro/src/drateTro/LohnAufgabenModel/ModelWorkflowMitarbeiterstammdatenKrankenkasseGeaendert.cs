/*
 * Shows a pending health-insurer change from the employee portal as rows of old, requested and new
 * values, and lets the user save or discard it. The constructor replaces the inherited buttons
 * with a save button bound to CommandSave and a discard button. BeginRefresh sends the select or
 * update request for the task into Result. EndRefresh copies the response into AktAufgabe and the
 * three data objects and builds one row per recognised changed field. The data objects are created
 * once and filled in place by CopyFrom, so the same instances go into every request.
 */
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Global = drateTro.Global;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowMitarbeiterstammdatenKrankenkasseGeaendert : ModelLohnAufgabenAenderungenBase
    {

        /// <summary>
        /// Creates the data objects before any refresh so that BeginRefresh can put them into the
        /// request and EndRefresh has targets for CopyFrom; the inherited button list is cleared
        /// first so only save and discard are shown.
        /// </summary>
        public ModelWorkflowMitarbeiterstammdatenKrankenkasseGeaendert(privoRo.Lohn.Workflow.DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            AenderungsZeilen = new Telerik.Windows.Data.RadObservableCollection<ModelAenderungsElement>();
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MandantMitarbeiterStammDatev = new DataLohnMandantMitarbeiterDatevStamm();
            MandantMitarbeiterStammDatevClient = new DataLohnMandantMitarbeiterStammClient();

            DynamicButtons.Clear();

            Telerik.Windows.Controls.RadButton btnSave = CreateCustomButton(Global.MyGlobal.GetTranslation("GlobalHeader-Speichern"), true);
            btnSave.Command = CommandSave;

            // The discard button uses a Click handler rather than a command, so
            // CommandSave.InvalidateCanExecute in EndRefresh does not affect it.
            Telerik.Windows.Controls.RadButton btnAbbruch = CreateCustomButton(Global.MyGlobal.GetTranslation("GlobalHeader-AenderungenVerwerfen"), false);
            btnAbbruch.Click += ResetButton_Click;

            btnAbbruch.Width = 150;

            DynamicButtons.Add(btnSave);
            DynamicButtons.Add(btnAbbruch);
        }

        /// <summary>
        /// Only after the user confirms, it asks the server to remove the pending insurer change
        /// for this task and then refreshes the task list; the return value of the remove call is
        /// discarded and not checked.
        /// </summary>
        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            if (TelerikExtensions.MyRadWindow.Confirm("GlobalQuestion-AenderungenVerwerfen"))
            {
                LohnRequest request = new LohnRequest();
                request.WorkflowAufgabe = AktAufgabe;
                _ = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenKrankenkasseAendernWorkflow, request);
                RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshAufgaben);
            }
        }

        public override void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);

            // Load and save send the same task and data objects; only the save branch adds a
            // document below.
            LohnRequest request = new LohnRequest();
            request.WorkflowAufgabe = AktAufgabe;
            request.MandantMitarbeiterStammDatev = MandantMitarbeiterStammDatev;
            request.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;

            // Any other action, such as RefreshAufgaben, sends nothing here and leaves Result as
            // it was.
            switch (action)
            {
                case GlobalPages.MyPageBackgroundWorker.eAction.LoadAufgabe:
                    Result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalStammdatenKrankenkasseWorkflow, request);
                    break;

                case GlobalPages.MyPageBackgroundWorker.eAction.SaveAufgabe:
                    // Only saving sends Document, as LohnPersonalakteDatei.
                    request.LohnPersonalakteDatei = Document;
                    Result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenKrankenkasseWorkflow, request);
                    break;
            }
        }

        public override void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);

            if (action == GlobalPages.MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                // Rows are rebuilt from scratch on each load, so loading again does not duplicate
                // them.
                AenderungsZeilen.Clear();

                // Result is null-propagated, so when the request returned nothing these CopyFrom
                // calls receive null.
                AktAufgabe.CopyFrom(Result?.WorkflowAufgabe);
                MitarbeiterportalMitarbeiterstammdaten.CopyFrom(Result?.MitarbeiterportalMitarbeiterstammdaten);
                MandantMitarbeiterStammDatev.CopyFrom(Result?.MandantMitarbeiterStammDatev);
                // The client record supplies ListeKrankenkasse, the choices for the insurer
                // dropdown rows below, so it has to be copied before the loop.
                MandantMitarbeiterStammDatevClient.CopyFrom(Result?.MandantMitarbeiterStammClient);

                // A null change list counts as empty and gives no rows, and a changed field whose
                // name matches no case below is skipped. For example, a list holding the insurer
                // field and the change-date field gives two rows: the first with a dropdown and an
                // integer value, the second with a date.
                foreach (var feld in (MitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert ?? new List<privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges.DataPersonalakteFeld>()))
                {
                    switch (feld.Feldname)
                    {
                        // The insurer fields show a dropdown built from the client's insurer
                        // list and edit the integer value; each row gets its own copy of that
                        // list.
                        case GlobalHeaderKrankenkasse:
                            AenderungsZeilen.Add(new ModelAenderungsElement()
                            {
                                FeldName = feld.Feldname,
                                DisplayFeldName = Global.MyGlobal.GetTranslation(feld.Feldname),
                                AlterWert = feld.WertAlt,
                                AngefragterWert = feld.WertAngefordert,
                                NeuerWert = feld.WertInt,
                                ItemsSource = new Telerik.Windows.Data.RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammDatevClient?.ListeKrankenkasse)
                            });
                            break;

                        // The deviating and A1 insurer fields build the same dropdown row as the
                        // main insurer field.
                        case GlobalHeaderAbweichendeKrankenkasse:
                        case "GlobalHeader-KrankenkasseA1":
                            AenderungsZeilen.Add(new ModelAenderungsElement()
                            {
                                FeldName = feld.Feldname,
                                DisplayFeldName = Global.MyGlobal.GetTranslation(feld.Feldname),
                                AlterWert = feld.WertAlt,
                                AngefragterWert = feld.WertAngefordert,
                                NeuerWert = feld.WertInt,
                                ItemsSource = new Telerik.Windows.Data.RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammDatevClient?.ListeKrankenkasse)
                            });
                            break;

                        // The Minijob insurer field is handled the same way, with its own copy of
                        // the list.
                        case "GlobalHeader-KrankenkasseMinijob":
                            AenderungsZeilen.Add(new ModelAenderungsElement()
                            {
                                FeldName = feld.Feldname,
                                DisplayFeldName = Global.MyGlobal.GetTranslation(feld.Feldname),
                                AlterWert = feld.WertAlt,
                                AngefragterWert = feld.WertAngefordert,
                                NeuerWert = feld.WertInt,
                                ItemsSource = new Telerik.Windows.Data.RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammDatevClient?.ListeKrankenkasse)
                            });
                            break;

                        // This field carries a date: NeuerWert takes WertDatum and the row gets no
                        // ItemsSource.
                        case GlobalHeaderKrankenkasseAenderungAb:
                            AenderungsZeilen.Add(new ModelAenderungsElement()
                            {
                                FeldName = feld.Feldname,
                                DisplayFeldName = Global.MyGlobal.GetTranslation(feld.Feldname),
                                AlterWert = feld.WertAlt,
                                AngefragterWert = feld.WertAngefordert,
                                NeuerWert = feld.WertDatum
                            });
                            break;
                    }

                }
                // ShowUploadedDocuments depends on UploadKrankenversicherung from the response's
                // WorkflowStammdatenpflegeMitarbeiter, and receives null when either of them is
                // missing.
                LoadDokumente();
                ShowUploadedDocuments = IsUploadedDocumentsVisible(Result?.WorkflowStammdatenpflegeMitarbeiter?.UploadKrankenversicherung);
                // Now that rows and data are filled, the save command's availability is evaluated
                // again.
                CommandSave.InvalidateCanExecute();
            }
            else if (action == GlobalPages.MyPageBackgroundWorker.eAction.SaveAufgabe)
            {
                // After a save, the task list is refreshed; this task is not reloaded.
                RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshAufgaben);
            }
        }

        /// <summary>
        /// Unchanged fields are removed from the portal data before the SaveAufgabe action, which
        /// BeginRefresh answers by sending that data in the update request.
        /// </summary>
        public override void ExecuteCommandSave(object obj)
        {
            RemoveFelderOhneAenderung(MitarbeiterportalMitarbeiterstammdaten);
            RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.SaveAufgabe);
        }

        /// <summary>
        /// Client-side employee record that holds the insurer list for the dropdowns; like the
        /// other bound properties, it is set through SetProperty.
        /// </summary>
        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammDatevClient
        {
            get => _mandantMitarbeiterStammDatevClient;
            set => SetProperty(ref _mandantMitarbeiterStammDatevClient, value);
        }

        public DataLohnMandantMitarbeiterDatevStamm MandantMitarbeiterStammDatev
        {
            get => _mandantMitarbeiterStammDatev;
            set => SetProperty(ref _mandantMitarbeiterStammDatev, value);
        }

        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten
        {
            get => _mitarbeiterStammdaten;
            set => SetProperty(ref _mitarbeiterStammdaten, value);
        }

        #region members

        DataMitarbeiterportalMitarbeiterstammdaten _mitarbeiterStammdaten;
        DataLohnMandantMitarbeiterDatevStamm _mandantMitarbeiterStammDatev;
        DataLohnMandantMitarbeiterStammClient _mandantMitarbeiterStammDatevClient;
        /// <summary>
        /// Field names matched by the EndRefresh switch; each also serves as the translation key
        /// for its row label.
        /// </summary>
        private const string GlobalHeaderKrankenkasse = "GlobalHeader-Krankenkasse";
        private const string GlobalHeaderAbweichendeKrankenkasse = "GlobalHeader-AbweichendeKrankenkasse";
        private const string GlobalHeaderKrankenkasseAenderungAb = "GlobalHeader-KrankenkasseAenderungAb";

        #endregion
    }

}
