/*
 * Edits and runs one stored Arbeitsmittel payroll evaluation setting through the WebApiLohn
 * service. Each background action runs in two phases: BeginRefresh only sends the request and
 * keeps the reply in _result, and EndRefresh then uses that reply, so BeginRefresh must run first
 * for the same action. Loading copies the server record into the shared settings object, restores
 * the chosen interval and builds a filter view model on that same object. Save and Execute both
 * send an Update first; Save then navigates back and Execute runs the evaluation. SaveSettings
 * either creates a new record or gathers the column and label choices into the settings object.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;
using ReactiveUI;
using ReactiveUI.Primitives;
using System.Data;
using System.Linq;
using Telerik.Windows.Data;
using static privoRo.Global.MyGlobalEnums;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungEinstellungenArbeitsmittel : ModelLohnAuswertungEinstellungenViewBase
    {
        private DataLohnAuswertungEinstellungenArbeitsmittel _lohnAuswertungEinstellungenArbeitsmittel;
        public ModelLohnAuswertungEinstellungenArbeitsmittel(DataLohnAuswertungEinstellungenArbeitsmittel auswertungEinstellungen, bool isCreatedForm = false) : base(null, typeof(DataLohnAuswertungFelderArbeitsmittel))
        {
            IsCreatedForm = isCreatedForm;
            LohnAuswertungEinstellungenArbeitsmittel = auswertungEinstellungen;
            IsSubTemplateVisible = false;

            //Intervall Änderung
            this.WhenAnyValue(x => x.SelectedAuswertungIntervall).Subscribe(interval =>
            {
                // A null selection is ignored. So when the FirstOrDefault lookup in EndRefresh
                // finds no matching entry, the stored Auswertungsintervall keeps its loaded value
                // instead of being overwritten.
                if (LohnAuswertungEinstellungenArbeitsmittel != null && interval != null)
                {
                    LohnAuswertungEinstellungenArbeitsmittel.Auswertungsintervall = interval == null ? eAuswertungsintervallListen.Unbekannt : interval.Wert;
                }
            });
        }
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so a reply from an earlier action is never read again. For any action
            // other than the three handled below, it stays null.
            _result = null;
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    LohnRequest selectAuswertungEinstellungenReq = new LohnRequest() { QueryParamKey1 = LohnAuswertungEinstellungenArbeitsmittel.BridalorAuswertungenEinstellungenLfdNr };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenArbeitsmittel, selectAuswertungEinstellungenReq);
                    break;
                // Execute and Save both store the current settings with the same Update request.
                // EndRefresh then decides whether to leave the page or run the evaluation.
                case MyPageBackgroundWorker.eAction.Execute:
                case MyPageBackgroundWorker.eAction.Save:
                    LohnRequest updateAuswertungEinstellungenReq = new LohnRequest() { LohnAuswertungEinstellungenArbeitsmittel = LohnAuswertungEinstellungenArbeitsmittel };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenArbeitsmittel, updateAuswertungEinstellungenReq);
                    break;
            }
        }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage: // Laden
                    // Copies the server values into the existing object instead of replacing it,
                    // so every holder of this reference sees them. The interval lookup below must
                    // follow this copy because it reads the freshly loaded Auswertungsintervall.
                    LohnAuswertungEinstellungenArbeitsmittel.CopyFrom(_result.LohnAuswertungEinstellungenArbeitsmittel);

                    //Auswertungsintervall
                    SelectedAuswertungIntervall = Auswertungsintervalle.FirstOrDefault(a => a.Wert == LohnAuswertungEinstellungenArbeitsmittel.Auswertungsintervall);

                    LoadEinstellungenUI(LohnAuswertungEinstellungenArbeitsmittel, null);
                    SetResult(_result);

                    // The filter view model gets the same instance, so edits made through the
                    // filter land in the object that the Update request later sends.
                    BerichtseinstellungenViewModel = new ModelLohnAuswertungEinstellungenArbeitsmittelFilter(LohnAuswertungEinstellungenArbeitsmittel);
                    break;
                case MyPageBackgroundWorker.eAction.Save: // Zurück
                    MyPageFactory.GoTo(typeof(LohnAuswertungenPagesNeu.PageLohnAuswertungEinstellungMain), null, null);
                    break;
                case MyPageBackgroundWorker.eAction.Execute: // Ausführung
                    AuswertungAusfuehren();
                    break;
            }
        }
        public override void SaveSettings()
        {
            // A key below 1 means the settings have no server record yet.
            if (LohnAuswertungEinstellungenArbeitsmittel.BridalorAuswertungenEinstellungenLfdNr < 1)
            {
                // The new record carries only the selected template and the current Mandant key.
                // The returned copy supplies the assigned key that the select below needs, so the
                // insert must come first.
                LohnRequest insertAuswertungEinstellungenReq = new LohnRequest() { LohnAuswertungEinstellungenArbeitsmittel = new DataLohnAuswertungEinstellungenArbeitsmittel() { Auswertung = SelectedTemplate, FkMandantLfdNr = MySession.AktMandant.MandantLfdNr } };
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenArbeitsmittel, insertAuswertungEinstellungenReq);
                LohnAuswertungEinstellungenArbeitsmittel.CopyFrom(result?.LohnAuswertungEinstellungenArbeitsmittel);

                LohnRequest selectAuswertungEinstellungenReq = new LohnRequest() { QueryParamKey1 = LohnAuswertungEinstellungenArbeitsmittel.BridalorAuswertungenEinstellungenLfdNr };
                // Reads the full record back by its new key, then fills the selected columns and
                // shows them in a preview view.
                result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenArbeitsmittel, selectAuswertungEinstellungenReq);
                LohnAuswertungEinstellungenArbeitsmittel.CopyFrom(result?.LohnAuswertungEinstellungenArbeitsmittel);
                AuswertungEinstellungenFelder.Replace(LohnAuswertungEinstellungenArbeitsmittel.AuswertungFelder?.Where(a => a.IsAusgewaehlt));
                ContentView = new ModelLohnAuswertungEinstellungenSpaltenVorschau(AlleFelder, AuswertungEinstellungenFelder, TypeFelder);
            }
            else
            {
                ModelLohnAuswertungEinstellungenSpaltenBase contentView = ContentView as ModelLohnAuswertungEinstellungenSpaltenBase;
                if (contentView != null)
                {
                    // In the Auswahl view the choice is the IsAusgewaehlt flag on each field,
                    // while other column views keep an explicit selected list. If ContentView is
                    // not a column view at all, nothing is written.
                    var auswahlFelder = contentView is ModelLohnAuswertungEinstellungenSpaltenAuswahl
                        ? contentView.AlleFelder.Where(a => a.IsAusgewaehlt)
                        : contentView.AusgewaehlteFelder;

                    LohnAuswertungEinstellungenArbeitsmittel.AuswertungFelder.Clear();
                    // Stored in the user's order: fields with ReihenfolgeBenutzer 3, 1 and 2 are
                    // saved as 1, 2, 3. This branch sends nothing to the server; the object
                    // reaches it only through the Update request in BeginRefresh.
                    LohnAuswertungEinstellungenArbeitsmittel.AuswertungFelder.AddRange(auswahlFelder.OrderBy(a => a.ReihenfolgeBenutzer));
                    LohnAuswertungEinstellungenArbeitsmittel.AuswertungLabel.Clear();
                    LohnAuswertungEinstellungenArbeitsmittel.AuswertungLabel.AddRange(AuswertungLabel.Select(a => a.Wert));
                    UpdateFilterEinstellungen();
                }
            }
        }
        public override void DeleteAuswertung()
        {
            base.DeleteAuswertung();
            // With a null settings object the lifted comparison is false, so no request is sent. A
            // key of 0 or more sends the remove request after the base cleanup.
            if (LohnAuswertungEinstellungenArbeitsmittel?.BridalorAuswertungenEinstellungenLfdNr > -1)
            {
                LohnRequest deleteAuswertungEinstellungenReq = new LohnRequest() { BridalorAuswertungenEinstellungenLfdNr = LohnAuswertungEinstellungenArbeitsmittel.BridalorAuswertungenEinstellungenLfdNr };
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenArbeitsmittel, deleteAuswertungEinstellungenReq);
            }
        }

        /// <summary>
        /// Behaves exactly as the base method.
        /// </summary>
        public override void UpdateFilterEinstellungen()
        {
            base.UpdateFilterEinstellungen();
        }

        /// <summary>
        /// Assigning a new instance here does not reach a filter view model already built in
        /// EndRefresh, which keeps the old reference.
        /// </summary>
        public DataLohnAuswertungEinstellungenArbeitsmittel LohnAuswertungEinstellungenArbeitsmittel
        {
            get => _lohnAuswertungEinstellungenArbeitsmittel;
            set => SetProperty(ref _lohnAuswertungEinstellungenArbeitsmittel, value);
        }
    }
}
