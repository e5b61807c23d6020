/*
 * Shows a pending change to an employee's emergency contacts as rows of old, requested and new
 * values, with save and discard buttons. It follows the same load and save cycle as the insurer
 * workflow, except that the response goes into the private _result and no document or insurer list
 * is involved. BeginRefresh sends the select or update request. EndRefresh copies the response
 * into AktAufgabe and the two data objects and builds the rows. Saving first removes unchanged
 * fields, and saving, like a confirmed discard, ends by refreshing the task list.
 */
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using static privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges;
using System.Collections.Generic;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Global = drateTro.Global;

namespace drateTro.LohnAufgabenModel
{

    public class ModelWorkflowMitarbeiterstammdatenNotfallkontaktGeaendert : ModelLohnAufgabenAenderungenBase
    {

        /// <summary>
        /// Only the two data objects sent with every request are created; these rows hold plain
        /// values, so no client record with a selection list is needed.
        /// </summary>
        public ModelWorkflowMitarbeiterstammdatenNotfallkontaktGeaendert(privoRo.Lohn.Workflow.DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            AenderungsZeilen = new Telerik.Windows.Data.RadObservableCollection<ModelAenderungsElement>();
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MandantMitarbeiterStammDatev = new DataLohnMandantMitarbeiterDatevStamm ();

            // The inherited buttons are cleared so only save and discard appear.
            DynamicButtons.Clear();

            RadButton btnSave = CreateCustomButton(Global.MyGlobal.GetTranslation("GlobalHeader-Speichern"), true);
            btnSave.Command = CommandSave;

            RadButton btnAbbruch = CreateCustomButton(Global.MyGlobal.GetTranslation("GlobalHeader-AenderungenVerwerfen"), false);
            btnAbbruch.Click += ResetButton_Click;
            
            btnAbbruch.Width = 150;

            DynamicButtons.Add(btnSave);
            DynamicButtons.Add(btnAbbruch);
        }

        /// <summary>
        /// Only after the user confirms, it asks the server to remove the pending emergency-contact
        /// change and then refreshes the task list; the return value of the remove call is
        /// discarded.
        /// </summary>
        private void ResetButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (TelerikExtensions.MyRadWindow.Confirm("GlobalQuestion-AenderungenVerwerfen"))
            {
                LohnRequest request = new LohnRequest();
                request.WorkflowAufgabe = AktAufgabe;
                _ = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenNotfallkontaktAendernWorkflow, request);
                RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshAufgaben);
            }
        }

        public override void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);

            // On save the request carries no document, unlike the insurer workflow.
            LohnRequest request = new LohnRequest();
            request.WorkflowAufgabe = AktAufgabe;
            request.MandantMitarbeiterStammDatev = MandantMitarbeiterStammDatev;
            request.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;

            switch (action)
            {
                case GlobalPages.MyPageBackgroundWorker.eAction.LoadAufgabe:
                    // The response is kept in _result, not in the base Result, and any other
                    // action leaves _result unchanged.
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalStammdatenNotfallkontaktWorkflow, request);
                    break;

                case GlobalPages.MyPageBackgroundWorker.eAction.SaveAufgabe:
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenNotfallkontaktWorkflow, request);
                    break;
            }
        }

        public override void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);

            if (action == GlobalPages.MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                // Rows are rebuilt on each load so that loading again does not duplicate them.
                AenderungsZeilen.Clear();

                // When _result is null, each CopyFrom call receives null.
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
                MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
                MandantMitarbeiterStammDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);

                // A null change list counts as empty and gives no rows; only the eight contact
                // field names below produce a row, and every other changed field is skipped.
                foreach (var feld in MitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert ?? new List<DataPersonalakteFeld>())
                {
                    switch (feld.Feldname)
                    {
                        case "GlobalHeader-Notfallkontakt1Name":
                        case "GlobalHeader-Notfallkontakt2Name":
                        case "GlobalHeader-Notfallkontakt1Bemerkung":
                        case "GlobalHeader-Notfallkontakt2Bemerkung":

                        case "GlobalHeader-Notfallkontakt1Erreichbarkeit1":
                        case "GlobalHeader-Notfallkontakt1Erreichbarkeit2":
                        case "GlobalHeader-Notfallkontakt2Erreichbarkeit1":
                        case "GlobalHeader-Notfallkontakt2Erreichbarkeit2":


                            // All eight fields share one row shape: NeuerWert takes WertNeu and
                            // there is no dropdown list.
                            AenderungsZeilen.Add(new ModelAenderungsElement()
                            {
                                FeldName = feld.Feldname,
                                DisplayFeldName = Global.MyGlobal.GetTranslation(feld.Feldname),
                                AlterWert = feld.WertAlt,
                                AngefragterWert = feld.WertAngefordert,
                                NeuerWert = feld.WertNeu
                            });
                            break;
                    }

                }

            }
            else if (action == GlobalPages.MyPageBackgroundWorker.eAction.SaveAufgabe)
            {
                // After a save, the task list is refreshed; this task is not reloaded.
                RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshAufgaben);
            }
        }

        /// <summary>
        /// Unchanged fields are removed from the portal data before the save action sends it in the
        /// update request.
        /// </summary>
        public override void ExecuteCommandSave(object obj)
        {
            RemoveFelderOhneAenderung(MitarbeiterportalMitarbeiterstammdaten);
            RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.SaveAufgabe);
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
        /// <summary>
        /// Response of the last select or update call; BeginRefresh writes it and only the load
        /// branch of EndRefresh reads it.
        /// </summary>
        private LohnResult _result;
        DataMitarbeiterportalMitarbeiterstammdaten _mitarbeiterStammdaten;
        DataLohnMandantMitarbeiterDatevStamm _mandantMitarbeiterStammDatev;

        #endregion


    }


}
