/*
 * Loads, saves, creates and deletes the settings of a statistics-list evaluation through the
 * payroll web API, and keeps the settings object in step with the column views. BeginRefresh makes
 * the network call for each background action and leaves the response in _result, which EndRefresh
 * then applies, so the two must run in that order for the same action. SaveSettings either inserts
 * a new settings record and swaps in a preview view, or writes the fields and labels from the
 * current view back into the settings object that the Save and Execute requests send.
 */
using drateTro.DataLohn.Auswertungen.Einstellungen;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;
using System.Linq;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungEinstellungenStatistikliste : ModelLohnAuswertungEinstellungenViewBase
    {
        private DataLohnAuswertungEinstellungenStatistikliste _lohnAuswertungEinstellungenStatistikliste;

        public ModelLohnAuswertungEinstellungenStatistikliste(DataLohnAuswertungEinstellungenStatistikliste auswertungEinstellungen, bool isCreatedForm = false) : base(MyGlobalEnums.TableAuswertungSubTemplateStatistikliste, typeof(DataLohnAuswertungFelderMitarbeiterLohnentwicklung))
        {
            IsCreatedForm = isCreatedForm;
            LohnAuswertungEinstellungenStatistikliste = auswertungEinstellungen;
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first, so an action not handled below leaves no response from an earlier
            // call.
            _result = null;
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    LohnRequest request = new();
                    request.QueryParamKey1 = LohnAuswertungEinstellungenStatistikliste.BridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenStatistikliste, request);
                    break;
                case MyPageBackgroundWorker.eAction.Save:
                // Save and Execute send the same update and differ only in what EndRefresh does
                // afterwards.
                case MyPageBackgroundWorker.eAction.Execute:
                    request = new()
                    {
                        LohnAuswertungEinstellungenStatistikliste = LohnAuswertungEinstellungenStatistikliste
                    };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenStatistikliste, request);
                    break;
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    // Copies into the existing settings object instead of replacing it, so the
                    // reference this model holds stays the same, then rebuilds the UI from it.
                    LohnAuswertungEinstellungenStatistikliste.CopyFrom(_result.LohnAuswertungEinstellungenStatistikliste);
                    LoadEinstellungenUI(LohnAuswertungEinstellungenStatistikliste, null);
                    break;
                case MyPageBackgroundWorker.eAction.Save:
                    MyPageFactory.GoTo(typeof(PageLohnAuswertungEinstellungMain), null, null);
                    break;
                case MyPageBackgroundWorker.eAction.Execute:
                    AuswertungAusfuehren();
                    break;
            }
        }

        public override void SaveSettings()
        {
            // A key below 1 means the settings have no stored record yet, so one is inserted for
            // the selected template and the current MandantLfdNr, and the returned key is used to
            // reload it.
            if (LohnAuswertungEinstellungenStatistikliste.BridalorAuswertungenEinstellungenLfdNr < 1)
            {
                // Einfügen
                LohnRequest request = new LohnRequest()
                {
                    LohnAuswertungEinstellungenStatistikliste = new()
                    {
                        Auswertung = SelectedTemplate,
                        FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                    }
                };
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenStatistikliste, request);
                LohnAuswertungEinstellungenStatistikliste.CopyFrom(result?.LohnAuswertungEinstellungenStatistikliste);
                // Anzeigename muss aus SQL geladen werden, es ist Teil eines Feldes und wird aus unterschiedlichen Feldnamen gebildet
                request = new LohnRequest()
                {
                    QueryParamKey1 = LohnAuswertungEinstellungenStatistikliste.BridalorAuswertungenEinstellungenLfdNr
                };
                result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenStatistikliste, request);
                LohnAuswertungEinstellungenStatistikliste.CopyFrom(result?.LohnAuswertungEinstellungenStatistikliste);

                // Only fields flagged as selected go into the preview, which then becomes the
                // content view.
                AuswertungEinstellungenFelder.Replace(LohnAuswertungEinstellungenStatistikliste.AuswertungFelder?.Where(a => a.IsAusgewaehlt));
                ContentView = new ModelLohnAuswertungEinstellungenSpaltenVorschau(AlleFelder, AuswertungEinstellungenFelder, TypeFelder);
            }
            else
            {
                if (ContentView is ModelLohnAuswertungEinstellungenSpaltenBase model)
                {
                    // The selection view marks choices with IsAusgewaehlt on all fields, while the
                    // other column views keep their own selected list.
                    var felder = model is ModelLohnAuswertungEinstellungenSpaltenAuswahl
                        ? model.AlleFelder.Where(a => a.IsAusgewaehlt)
                        : model.AusgewaehlteFelder;
                    LohnAuswertungEinstellungenStatistikliste.AuswertungFelder.Clear();
                    // Sorted by ReihenfolgeBenutzer, which the preview renumbers from 1 on every
                    // list change; OrderBy is stable, so equal numbers keep their source order.
                    LohnAuswertungEinstellungenStatistikliste.AuswertungFelder.AddRange(felder.OrderBy(a => a.ReihenfolgeBenutzer));
                    LohnAuswertungEinstellungenStatistikliste.AuswertungLabel.Clear();
                    // Labels are replaced by the Wert of each AuswertungLabel entry, in that
                    // list's order.
                    LohnAuswertungEinstellungenStatistikliste.AuswertungLabel.AddRange(AuswertungLabel.Select(a => a.Wert));
                    UpdateFilterEinstellungen();
                }
            }
        }

        public override void DeleteAuswertung()
        {
            base.DeleteAuswertung();
            // The lifted comparison is false when the settings object is null, so no remove
            // request is sent then, while the base deletion has already run.
            if (LohnAuswertungEinstellungenStatistikliste?.BridalorAuswertungenEinstellungenLfdNr > -1)
            {
                LohnRequest request = new LohnRequest()
                {
                    BridalorAuswertungenEinstellungenLfdNr = LohnAuswertungEinstellungenStatistikliste.BridalorAuswertungenEinstellungenLfdNr
                };
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenStatistikliste, request);
            }
        }

        public override void UpdateFilterEinstellungen()
        {
            base.UpdateFilterEinstellungen();
        }


        public DataLohnAuswertungEinstellungenStatistikliste LohnAuswertungEinstellungenStatistikliste
        {
            get => _lohnAuswertungEinstellungenStatistikliste;
            set => SetProperty(ref _lohnAuswertungEinstellungenStatistikliste, value);
        }
    }
}
