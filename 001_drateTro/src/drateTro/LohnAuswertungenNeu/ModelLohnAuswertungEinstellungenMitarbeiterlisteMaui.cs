/*
 * View model for one evaluation settings record that loads, updates, creates and removes the
 * record through WebApiLohn. Background work is split in two: BeginRefresh makes the remote call
 * and stores the response in _result, and EndRefresh then applies that response for the same
 * action, so the two must run in that order. SaveSettings either creates a stored record when none
 * exists yet, or copies the columns and labels chosen in the current column view into the record
 * in memory. Other code then sends that record with a Save or Execute refresh.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungEinstellungenMitarbeiterlisteMaui : ModelLohnAuswertungEinstellungenViewBase
    {
        private DataLohnAuswertungEinstellungenMitarbeiterlisteMaui _lohnAuswertungEinstellungenMitarbeiterlisteMaui;

        #region Konstruktor

        /// <summary>
        /// The base gets an empty list of sub-template choices, and the sub-template selector is
        /// hidden to match.
        /// </summary>
        public ModelLohnAuswertungEinstellungenMitarbeiterlisteMaui(DataLohnAuswertungEinstellungenMitarbeiterlisteMaui auswertungEinstellungen, bool isCreatedForm = false) : base(new System.Collections.Generic.List<DataCombobox<MyGlobalEnums.eAuswertungSubTemplate>>(), typeof(DataLohnAuswertungFelderMitarbeiterliste))
        {
            IsCreatedForm = isCreatedForm;
            LohnAuswertungEinstellungenMitarbeiterlisteMaui = auswertungEinstellungen;
            IsSubTemplateVisible = false;
        }


        #endregion

        #region Properties Base

        public DataLohnAuswertungEinstellungenMitarbeiterlisteMaui LohnAuswertungEinstellungenMitarbeiterlisteMaui
        {
            get => _lohnAuswertungEinstellungenMitarbeiterlisteMaui;
            // CopyFrom elsewhere in this class changes the existing object in place, so this
            // setter runs only when a different record object is assigned.
            set => SetProperty(ref _lohnAuswertungEinstellungenMitarbeiterlisteMaui, value);
        }

        #endregion

        #region MyPageBackgroundWorker

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            LohnRequest lohnRequest;
            // Cleared so that for an action not handled below, _result stays null rather than
            // holding an earlier response.
            _result = null;

            switch (action)
            {
                // Reloads the stored record, keyed by its running number.
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    lohnRequest = new LohnRequest
                    {
                        QueryParamKey1 = LohnAuswertungEinstellungenMitarbeiterlisteMaui.BridalorAuswertungenEinstellungenLfdNr
                    };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenMitarbeiterlisteMaui, lohnRequest);
                    break;

                // Save and Execute send the same update; they differ only in what EndRefresh does
                // afterwards.
                case MyPageBackgroundWorker.eAction.Save:
                case MyPageBackgroundWorker.eAction.Execute:
                    lohnRequest = new LohnRequest
                    {
                        LohnAuswertungEinstellungenMitarbeiterlisteMaui = LohnAuswertungEinstellungenMitarbeiterlisteMaui
                    };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenMitarbeiterlisteMaui, lohnRequest);
                    break;
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    // Copies the loaded values into the existing record rather than replacing it,
                    // then builds the UI from it.
                    LohnAuswertungEinstellungenMitarbeiterlisteMaui.CopyFrom(_result.LohnAuswertungEinstellungenMitarbeiterlisteMaui);
                    LoadEinstellungenUI(LohnAuswertungEinstellungenMitarbeiterlisteMaui);
                    SetResult(_result);
                    break;

                case MyPageBackgroundWorker.eAction.Save:
                    // After the update, the app goes back to the main settings page.
                    MyPageFactory.GoTo(typeof(LohnAuswertungenPagesNeu.PageLohnAuswertungEinstellungMain));
                    break;

                case MyPageBackgroundWorker.eAction.Execute:
                    // Runs the evaluation only after the update call, so it works from the stored
                    // settings.
                    AuswertungAusfuehren();
                    break;
            }
        }

        #endregion

        #region Base Interface

        public override void SaveSettings()
        {
            LohnRequest lohnRequest;

            // A running number below 1 means no stored record exists yet. For example, 0 takes the
            // insert path, while 5 updates the record in memory.
            if (LohnAuswertungEinstellungenMitarbeiterlisteMaui.BridalorAuswertungenEinstellungenLfdNr < 1)
            {
                // The new record carries only the selected template and the current Mandant's
                // number; fields and labels are not sent here.
                lohnRequest = new LohnRequest
                {
                    LohnAuswertungEinstellungenMitarbeiterlisteMaui = new DataLohnAuswertungEinstellungenMitarbeiterlisteMaui
                    {
                        Auswertung = SelectedTemplate,
                        FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                    }
                };

                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenMitarbeiterlisteMaui, lohnRequest);
                // The insert response supplies the new running number, which the select below
                // needs.
                LohnAuswertungEinstellungenMitarbeiterlisteMaui.CopyFrom(result?.LohnAuswertungEinstellungenMitarbeiterlisteMaui);

                lohnRequest = new LohnRequest
                {
                    QueryParamKey1 = LohnAuswertungEinstellungenMitarbeiterlisteMaui.BridalorAuswertungenEinstellungenLfdNr
                };

                // A second request loads the full record, including its field list, under the new
                // number.
                result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenMitarbeiterlisteMaui, lohnRequest);

                LohnAuswertungEinstellungenMitarbeiterlisteMaui.CopyFrom(result?.LohnAuswertungEinstellungenMitarbeiterlisteMaui);
                // Only fields flagged as selected go into the settings field list.
                AuswertungEinstellungenFelder.Replace(LohnAuswertungEinstellungenMitarbeiterlisteMaui.AuswertungFelder?.Where(a => a.IsAusgewaehlt));
                // After creation, the content switches to a preview built from all fields and the
                // selected ones.
                ContentView = new ModelLohnAuswertungEinstellungenSpaltenVorschau(AlleFelder, AuswertungEinstellungenFelder, TypeFelder);
            }
            else
            {
                // This path makes no remote call. It only rewrites the record in memory, which
                // BeginRefresh later sends for Save or Execute.
                if (ContentView is ModelLohnAuswertungEinstellungenSpaltenBase view)
                {
                    // The selection view marks chosen fields by flag on its full list; other
                    // column views keep an explicit list of selected fields.
                    var felder = view is ModelLohnAuswertungEinstellungenSpaltenAuswahl ? view.AlleFelder.Where(x => x.IsAusgewaehlt) : view.AusgewaehlteFelder;
                    LohnAuswertungEinstellungenMitarbeiterlisteMaui.AuswertungFelder.Clear();
                    // Stored in the user's order. For example, ReihenfolgeBenutzer values 3, 1, 2
                    // are saved as 1, 2, 3.
                    LohnAuswertungEinstellungenMitarbeiterlisteMaui.AuswertungFelder.AddRange(felder.OrderBy(a => a.ReihenfolgeBenutzer));
                    LohnAuswertungEinstellungenMitarbeiterlisteMaui.AuswertungLabel.Clear();
                    // Labels are replaced wholesale by the Wert of each current label entry.
                    LohnAuswertungEinstellungenMitarbeiterlisteMaui.AuswertungLabel.AddRange(AuswertungLabel.Select(a => a.Wert));
                    UpdateFilterEinstellungen();
                }
            }
        }

        public override void DeleteAuswertung()
        {
            base.DeleteAuswertung();

            // A null record makes the comparison false, so no request is sent. Any number from 0
            // upward sends the remove command.
            if (LohnAuswertungEinstellungenMitarbeiterlisteMaui?.BridalorAuswertungenEinstellungenLfdNr > -1)
            {
                var lohnRequest = new LohnRequest
                {
                    BridalorAuswertungenEinstellungenLfdNr = LohnAuswertungEinstellungenMitarbeiterlisteMaui.BridalorAuswertungenEinstellungenLfdNr
                };

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenMitarbeiterlisteMaui, lohnRequest);
            }
        }

        public override void UpdateFilterEinstellungen()
        {
            base.UpdateFilterEinstellungen();
        }

        #endregion
    }
}
