/*
 * View model for one evaluation settings record that also carries an evaluation interval. It
 * loads, updates, creates and removes the record through WebApiLohn. BeginRefresh makes the remote
 * call into _result, and EndRefresh applies it for the same action afterwards. A subscription set
 * up in the constructor copies the selected interval into the record, and a refresh sets the
 * selection back from the stored value, so the list and the record stay in step both ways.
 * SaveSettings either creates a stored record or copies the chosen columns and labels into it in
 * memory.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungEinstellungenReistenkosten : ModelLohnAuswertungEinstellungenViewBase
    {
        private DataLohnAuswertungEinstellungenReisekosten _lohnAuswertungEinstellungenReisekosten;

        #region Konstruktor

        /// <summary>
        /// The base gets the sub-template table for this evaluation kind and the field type used
        /// for its columns.
        /// </summary>
        public ModelLohnAuswertungEinstellungenReistenkosten(DataLohnAuswertungEinstellungenReisekosten auswertungEinstellungen, bool isCreatedForm = false) : base(MyGlobalEnums.TableAuswertungSubTemplateReisekosten, typeof(DataLohnAuswertungFelderReisekosten))
        {
            IsCreatedForm = isCreatedForm;
            LohnAuswertungEinstellungenReisekosten = auswertungEinstellungen;

            // WhenAnyValue fires once at subscription with the current value and again on each
            // change. The record is assigned first, so that first call can already write to it.
            this.WhenAnyValue(x => x.SelectedAuswertungIntervall).Subscribe(interval =>
            {
                // While the record or the selection is null, nothing is written, so clearing the
                // selection leaves the stored interval as it was.
                if (
                    LohnAuswertungEinstellungenReisekosten != null
                    && interval != null)
                {
                    LohnAuswertungEinstellungenReisekosten.Auswertungsintervall = interval == null ? MyGlobalEnums.eAuswertungsintervallListen.Unbekannt : interval.Wert;
                }
            });
        }

        #endregion

        #region Properties Base

        public DataLohnAuswertungEinstellungenReisekosten LohnAuswertungEinstellungenReisekosten
        {
            get => _lohnAuswertungEinstellungenReisekosten;
            // CopyFrom elsewhere in this class changes the existing object in place, so this
            // setter runs only when a different record object is assigned.
            set => SetProperty(ref _lohnAuswertungEinstellungenReisekosten, value);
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
                        QueryParamKey1 = LohnAuswertungEinstellungenReisekosten.BridalorAuswertungenEinstellungenLfdNr
                    };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenReisekosten, lohnRequest);
                    break;

                // Save and Execute send the same update; they differ only in what EndRefresh does
                // afterwards.
                case MyPageBackgroundWorker.eAction.Save:
                case MyPageBackgroundWorker.eAction.Execute:
                    lohnRequest = new LohnRequest
                    {
                        LohnAuswertungEinstellungenReisekosten = LohnAuswertungEinstellungenReisekosten
                    };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenReisekosten, lohnRequest);
                    break;
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    // Copies the loaded values into the existing record rather than replacing it.
                    LohnAuswertungEinstellungenReisekosten.CopyFrom(_result.LohnAuswertungEinstellungenReisekosten);
                    // Selects the list entry that matches the stored interval, which triggers the
                    // subscription to write the same value back. If no entry matches,
                    // FirstOrDefault yields null and the record is left unchanged.
                    SelectedAuswertungIntervall = Auswertungsintervalle.FirstOrDefault(a => a.Wert == LohnAuswertungEinstellungenReisekosten.Auswertungsintervall);
                    LoadEinstellungenUI(LohnAuswertungEinstellungenReisekosten);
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

            // A running number below 1 means no stored record exists yet, so 0 takes the insert
            // path.
            if (LohnAuswertungEinstellungenReisekosten.BridalorAuswertungenEinstellungenLfdNr < 1)
            {
                // The new record carries only the selected template and the current Mandant's
                // number; the interval and fields are not sent here.
                lohnRequest = new LohnRequest
                {
                    LohnAuswertungEinstellungenReisekosten = new DataLohnAuswertungEinstellungenReisekosten
                    {
                        Auswertung = SelectedTemplate,
                        FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                    }
                };

                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenReisekosten, lohnRequest);
                // The insert response supplies the new running number, which the select below
                // needs.
                LohnAuswertungEinstellungenReisekosten.CopyFrom(result?.LohnAuswertungEinstellungenReisekosten);

                lohnRequest = new LohnRequest {
                    QueryParamKey1 = LohnAuswertungEinstellungenReisekosten.BridalorAuswertungenEinstellungenLfdNr
                };

                // A second request loads the full record, including its field list, under the new
                // number.
                result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenReisekosten, lohnRequest);

                LohnAuswertungEinstellungenReisekosten.CopyFrom(result?.LohnAuswertungEinstellungenReisekosten);
                // Only fields flagged as selected go into the settings field list. The content
                // then switches to a preview of them.
                AuswertungEinstellungenFelder.Replace(LohnAuswertungEinstellungenReisekosten.AuswertungFelder?.Where(a => a.IsAusgewaehlt));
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
                    LohnAuswertungEinstellungenReisekosten.AuswertungFelder.Clear();
                    // Stored in ascending ReihenfolgeBenutzer order, and the labels below are
                    // replaced by each entry's Wert.
                    LohnAuswertungEinstellungenReisekosten.AuswertungFelder.AddRange(felder.OrderBy(a => a.ReihenfolgeBenutzer));
                    LohnAuswertungEinstellungenReisekosten.AuswertungLabel.Clear();
                    LohnAuswertungEinstellungenReisekosten.AuswertungLabel.AddRange(AuswertungLabel.Select(a => a.Wert));
                    UpdateFilterEinstellungen();
                }
            }
        }

        public override void DeleteAuswertung()
        {
            base.DeleteAuswertung();

            // A null record makes the comparison false, so no request is sent. Any number from 0
            // upward sends the remove command.
            if (LohnAuswertungEinstellungenReisekosten?.BridalorAuswertungenEinstellungenLfdNr > -1)
            {
                var lohnRequest = new LohnRequest
                {
                    BridalorAuswertungenEinstellungenLfdNr = LohnAuswertungEinstellungenReisekosten.BridalorAuswertungenEinstellungenLfdNr
                };

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenReisekosten, lohnRequest);
            }
        }

        public override void UpdateFilterEinstellungen()
        {
            base.UpdateFilterEinstellungen();
        }

        #endregion
    }
}
