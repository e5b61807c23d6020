/*
 * Edits and runs one stored settings record for the Betriebliche Altersvorsorge payroll evaluation
 * through the WebApiLohn service. Every background action is split in two: BeginRefresh sends the
 * request and keeps the reply in _result, and EndRefresh acts on that reply, so BeginRefresh must
 * run first for the same action. Loading copies the server record into the shared settings object
 * and restores the chosen interval. Unlike the Arbeitsmittel model, no filter view model is built
 * here. Save and Execute both store the settings first; Save then returns to the main settings
 * page and Execute starts the evaluation. SaveSettings either creates a new server record or
 * gathers the column and label choices locally.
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
    public class ModelLohnAuswertungEinstellungenBetrieblicheAltersvorsorge : ModelLohnAuswertungEinstellungenViewBase
    {
        private DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge _lohnAuswertungEinstellungenBetrieblicheAltersvorsorge;
        /// <summary>
        /// The field type handed to the base selects the Betriebliche Altersvorsorge column set.
        /// isCreatedForm is kept as given, and sub-templates stay hidden for this evaluation.
        /// </summary>
        public ModelLohnAuswertungEinstellungenBetrieblicheAltersvorsorge(DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge auswertungEinstellungen, bool isCreatedForm = false) : base(null, typeof(DataLohnAuswertungFelderBetrieblicheAltersvorsorge))
        {
            IsCreatedForm = isCreatedForm;
            LohnAuswertungEinstellungenBetrieblicheAltersvorsorge = auswertungEinstellungen;
            IsSubTemplateVisible = false;

            //Intervall Änderung
            this.WhenAnyValue(x => x.SelectedAuswertungIntervall).Subscribe(interval =>
            {
                // Null selections are skipped. When the lookup in EndRefresh matches no list
                // entry, the model keeps the interval it was loaded with.
                if (LohnAuswertungEinstellungenBetrieblicheAltersvorsorge != null && interval != null)
                {
                    LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.Auswertungsintervall = interval == null ? eAuswertungsintervallListen.Unbekannt : interval.Wert;
                }
            });
        }
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset so a stale reply from an earlier action cannot be consumed by EndRefresh.
            // Actions other than the three below leave it null.
            _result = null;
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    // The stored key is the only query parameter for reading the record.
                    LohnRequest selectAuswertungEinstellungenReq = new LohnRequest() { QueryParamKey1 = LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.BridalorAuswertungenEinstellungenLfdNr };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenBetrieblicheAltersvorsorge, selectAuswertungEinstellungenReq);
                    break;
                // Execute falls through to Save, so an evaluation always runs on settings that
                // have just been sent with Update.
                case MyPageBackgroundWorker.eAction.Execute:
                case MyPageBackgroundWorker.eAction.Save:
                    LohnRequest updateAuswertungEinstellungenReq = new LohnRequest() { LohnAuswertungEinstellungenBetrieblicheAltersvorsorge = LohnAuswertungEinstellungenBetrieblicheAltersvorsorge };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenBetrieblicheAltersvorsorge, updateAuswertungEinstellungenReq);
                    break;
            }
        }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage: // Laden
                    // The copy goes into the existing object rather than replacing it, so views
                    // bound to it stay attached. It must come before the interval lookup, which
                    // reads the freshly copied Auswertungsintervall.
                    LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.CopyFrom(_result.LohnAuswertungEinstellungenBetrieblicheAltersvorsorge);

                    //Auswertungsintervall
                    SelectedAuswertungIntervall = Auswertungsintervalle.FirstOrDefault(a => a.Wert == LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.Auswertungsintervall);

                    // The UI is loaded from the updated object only after the interval is set.
                    // SetResult then receives the same reply.
                    LoadEinstellungenUI(LohnAuswertungEinstellungenBetrieblicheAltersvorsorge, null);
                    SetResult(_result);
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
            // A key below 1 marks settings that have never been stored on the server.
            if (LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.BridalorAuswertungenEinstellungenLfdNr < 1)
            {
                // The insert sends a fresh object holding just the selected template and the
                // current Mandant key. Its reply carries the new key, which the select below
                // needs, so these two requests cannot swap places.
                LohnRequest insertAuswertungEinstellungenReq = new LohnRequest() { LohnAuswertungEinstellungenBetrieblicheAltersvorsorge = new DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge() { Auswertung = SelectedTemplate, FkMandantLfdNr = MySession.AktMandant.MandantLfdNr } };
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenBetrieblicheAltersvorsorge, insertAuswertungEinstellungenReq);
                LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.CopyFrom(result?.LohnAuswertungEinstellungenBetrieblicheAltersvorsorge);

                LohnRequest selectAuswertungEinstellungenReq = new LohnRequest() { QueryParamKey1 = LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.BridalorAuswertungenEinstellungenLfdNr };
                // The second read returns the complete record. Its selected fields then replace
                // the current column list, and a preview of them becomes the content view.
                result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenBetrieblicheAltersvorsorge, selectAuswertungEinstellungenReq);
                LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.CopyFrom(result?.LohnAuswertungEinstellungenBetrieblicheAltersvorsorge);
                AuswertungEinstellungenFelder.Replace(LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.AuswertungFelder?.Where(a => a.IsAusgewaehlt));
                ContentView = new ModelLohnAuswertungEinstellungenSpaltenVorschau(AlleFelder, AuswertungEinstellungenFelder, TypeFelder);
            }
            else
            {
                ModelLohnAuswertungEinstellungenSpaltenBase contentView = ContentView as ModelLohnAuswertungEinstellungenSpaltenBase;
                if (contentView != null)
                {
                    // An Auswahl view marks its choice on every field with IsAusgewaehlt; other
                    // column views expose a ready selected list. Any other ContentView skips the
                    // whole update.
                    var auswahlFelder = contentView is ModelLohnAuswertungEinstellungenSpaltenAuswahl
                        ? contentView.AlleFelder.Where(a => a.IsAusgewaehlt)
                        : contentView.AusgewaehlteFelder;

                    LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.AuswertungFelder.Clear();
                    // Sorted by ReihenfolgeBenutzer, so values 2, 3, 1 are stored as 1, 2, 3.
                    // Nothing is sent from here; the server sees these lists only through the
                    // Update request in BeginRefresh.
                    LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.AuswertungFelder.AddRange(auswahlFelder.OrderBy(a => a.ReihenfolgeBenutzer));
                    LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.AuswertungLabel.Clear();
                    // The labels are replaced completely by the current label values.
                    LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.AuswertungLabel.AddRange(AuswertungLabel.Select(a => a.Wert));
                    UpdateFilterEinstellungen();
                }
            }
        }
        public override void DeleteAuswertung()
        {
            base.DeleteAuswertung();
            // When the settings object is null, the lifted comparison yields false and no request
            // goes out. Any key of 0 or more triggers the remove request after the base cleanup.
            if (LohnAuswertungEinstellungenBetrieblicheAltersvorsorge?.BridalorAuswertungenEinstellungenLfdNr > -1)
            {
                LohnRequest deleteAuswertungEinstellungenReq = new LohnRequest() { BridalorAuswertungenEinstellungenLfdNr = LohnAuswertungEinstellungenBetrieblicheAltersvorsorge.BridalorAuswertungenEinstellungenLfdNr };
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenBetrieblicheAltersvorsorge, deleteAuswertungEinstellungenReq);
            }
        }

        /// <summary>
        /// Adds nothing to the base method.
        /// </summary>
        public override void UpdateFilterEinstellungen()
        {
            base.UpdateFilterEinstellungen();
        }

        /// <summary>
        /// The object is shared by reference with the views that edit it, so code should change its
        /// contents rather than assign a new instance once they are built.
        /// </summary>
        public DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge LohnAuswertungEinstellungenBetrieblicheAltersvorsorge
        {
            get => _lohnAuswertungEinstellungenBetrieblicheAltersvorsorge;
            set => SetProperty(ref _lohnAuswertungEinstellungenBetrieblicheAltersvorsorge, value);
        }
    }
}
