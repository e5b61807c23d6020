/*
 * Backs the settings page for a Lohn Buchungsliste evaluation. It loads one stored settings record
 * and its Fibu accounts from the Lohn web API, lets the user pick accounts, columns, labels and an
 * interval, and writes the choices back. BeginRefresh sends the request for an action and parks
 * the response in _result, and EndRefresh for the same action then reads _result, so the two must
 * run in that order. A refresh rebuilds the account lists and hands them, the interval list and
 * the settings object to a ModelLohnAuswertungEinstellungenBuchungslisteFilter, which shares those
 * same instances. SaveSettings either creates a new record on the server or copies the current
 * column and label choices into the settings object.
 */
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Data;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungEinstellungenBuchungsliste : ModelLohnAuswertungEinstellungenViewBase
    {
        /// <summary>
        /// Passes the Buchungsliste template and field type to the base. Both account lists start
        /// empty, and only a RefreshChildPage fills them. Any intervals the base already holds are
        /// replaced by the fixed table from DataLohnAuswertungEinstellungenBuchungsliste.
        /// </summary>
        public ModelLohnAuswertungEinstellungenBuchungsliste(DataLohnAuswertungEinstellungenBuchungsliste auswertungEinstellungen,
            bool isCreatedForm = false) : base(
            MyGlobalEnums.TableAuswertungSubTemplateBuchungsliste, typeof(DataLohnAuswertungFelderBuchungsliste))
        {
            IsCreatedForm = isCreatedForm;
            LohnAuswertungEinstellungenBuchungsliste = auswertungEinstellungen;

            TableAlleLohnLugKontonummer = new();
            TableSelectedLohnLugKontonummern = new();

            Auswertungsintervalle.Clear();
            Auswertungsintervalle.AddRange(DataLohnAuswertungEinstellungenBuchungsliste.TableAuswertungsintervall);
        }

        private DataLohnAuswertungEinstellungenBuchungsliste _lohnAuswertungEinstellungenBuchungsliste;
        public DataLohnAuswertungEinstellungenBuchungsliste LohnAuswertungEinstellungenBuchungsliste
        {
            get => _lohnAuswertungEinstellungenBuchungsliste;
            set => SetProperty(ref _lohnAuswertungEinstellungenBuchungsliste, value);
        }

        private List<DataLohnLuGFibukonto> _tableSelectedLohnLugKontonummern;

        /// <summary>
        /// Every account the server returned on the last refresh. The instance is kept and refilled
        /// in place, so anyone holding the reference sees the new content.
        /// </summary>
        public List<DataLohnLuGFibukonto> TableAlleLohnLugKontonummer { get; set; }

        /// <summary>
        /// Accounts the user has chosen. EndRefresh builds this list from the stored account
        /// numbers and shares it with the filter model, and UpdateKonten writes a new choice back
        /// as numbers.
        /// </summary>
        public List<DataLohnLuGFibukonto> TableSelectedLohnLugKontonummern
        {
            get => _tableSelectedLohnLugKontonummern;
            set => SetProperty(ref _tableSelectedLohnLugKontonummern, value);
        }

        /// <summary>
        /// Does the server round trip for an action and keeps the response in _result for
        /// EndRefresh. _result is cleared first so a response from an earlier action is never read,
        /// and any action not listed below leaves it null.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    // Reads the stored record by its running number.
                    var x = new LohnRequest
                    {
                        QueryParamKey1 = LohnAuswertungEinstellungenBuchungsliste.BridalorAuswertungenEinstellungenLfdNr
                    };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenBuchungsliste, x);
                    break;
                }
                case MyPageBackgroundWorker.eAction.Execute:
                case MyPageBackgroundWorker.eAction.Save:
                {
                    // Execute and Save both push the current settings to the server first; they
                    // differ only in what EndRefresh does afterwards.
                    var x = new LohnRequest
                    {
                        LohnAuswertungEinstellungenBuchungsliste = this.LohnAuswertungEinstellungenBuchungsliste
                    };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenBuchungsliste, x);
                    break;
                }
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                {
                    // Fills the existing settings object from the response instead of assigning a
                    // new one, so the same instance stays in use.
                    LohnAuswertungEinstellungenBuchungsliste.CopyFrom(_result.LohnAuswertungEinstellungenBuchungsliste);
                    // Matches the stored interval value against the list; if no entry matches, the
                    // selection is null.
                    SelectedAuswertungIntervall =
                        Auswertungsintervalle.FirstOrDefault(a =>
                            a.Wert == LohnAuswertungEinstellungenBuchungsliste.Auswertungsintervall);

                    TableAlleLohnLugKontonummer.Clear();
                    TableAlleLohnLugKontonummer.AddRange(_result.LohnLugKontonummer);

                    //Zuweisen vorhandener Einstellungen
                    var selectedKonten = LohnAuswertungEinstellungenBuchungsliste.FibukontenEinzelaufstellung
                        .Join(TableAlleLohnLugKontonummer, selected => selected, table => table.Kontonummer,
                            (selected, table) => table).ToList();

                    // The join above keeps the stored account numbers in their stored order and
                    // drops numbers that are not in TableAlleLohnLugKontonummer. A number stored
                    // twice yields its account twice, e.g. stored [4100, 9999, 4100] with only
                    // 4100 in the table gives two entries for 4100. A new list is assigned so the
                    // property setter runs.
                    TableSelectedLohnLugKontonummern = new List<DataLohnLuGFibukonto>(selectedKonten);

                    base.LoadEinstellungenUI(LohnAuswertungEinstellungenBuchungsliste);

                    SetResult(_result);

                    // The filter model receives the same list and settings instances, so choices
                    // made there land in this model's data without copying.
                    BerichtseinstellungenViewModel = new ModelLohnAuswertungEinstellungenBuchungslisteFilter(
                        LohnAuswertungEinstellungenBuchungsliste, TableAlleLohnLugKontonummer,
                        TableSelectedLohnLugKontonummern, Auswertungsintervalle, SelectedAuswertungIntervall);
                }
                    break;
                case MyPageBackgroundWorker.eAction.Save:
                    // Save returns to the main settings page once the update in BeginRefresh has
                    // run.
                    MyPageFactory.GoTo(typeof(PageLohnAuswertungEinstellungMain));
                    break;
                case MyPageBackgroundWorker.eAction.Execute:
                    // Execute runs the evaluation only after BeginRefresh has sent the settings
                    // update.
                    AuswertungAusfuehren();
                    break;
            }
        }

        /// <summary>
        /// A running number below 1 means no server record exists yet. In that case a record is
        /// created for the current template and client, and the page switches to the column
        /// preview. Otherwise the chosen columns and labels are copied into the settings object.
        /// </summary>
        public override void SaveSettings()
        {
            if (LohnAuswertungEinstellungenBuchungsliste.BridalorAuswertungenEinstellungenLfdNr < 1)
            {
                var x = new LohnRequest();
                x.LohnAuswertungEinstellungenBuchungsliste = new DataLohnAuswertungEinstellungenBuchungsliste
                {
                    Auswertung = SelectedTemplate,
                    FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
                };


                // The insert response is copied in first so that the new running number is known
                // for the select that follows, which reads the record back from the server.
                var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenBuchungsliste, x);
                LohnAuswertungEinstellungenBuchungsliste.CopyFrom(res?.LohnAuswertungEinstellungenBuchungsliste);
                
                x = new LohnRequest()
                {
                    QueryParamKey1 = LohnAuswertungEinstellungenBuchungsliste.BridalorAuswertungenEinstellungenLfdNr
                };
                
                res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenBuchungsliste, x);
                LohnAuswertungEinstellungenBuchungsliste.CopyFrom(res?.LohnAuswertungEinstellungenBuchungsliste);


                // Only fields flagged IsAusgewaehlt go to the preview; when AuswertungFelder is
                // null, null is passed to Replace.
                AuswertungEinstellungenFelder.Replace(
                    LohnAuswertungEinstellungenBuchungsliste.AuswertungFelder?.Where(a => a.IsAusgewaehlt));

                ContentView =
                    new ModelLohnAuswertungEinstellungenSpaltenVorschau(AlleFelder, AuswertungEinstellungenFelder,
                        TypeFelder);
            }
            else
            {
                // Nothing is written when the current content view is not a column view.
                if (ContentView is ModelLohnAuswertungEinstellungenSpaltenBase v2)
                {
                    // The selection view marks choices with IsAusgewaehlt on all fields, while
                    // other column views keep an explicit list of chosen fields.
                    var selectedFelder = v2 is ModelLohnAuswertungEinstellungenSpaltenAuswahl
                        ? v2.AlleFelder.Where(a => a.IsAusgewaehlt)
                        : v2.AusgewaehlteFelder;

                    LohnAuswertungEinstellungenBuchungsliste.AuswertungFelder.Clear();
                    // Stored in the user's order, e.g. fields with ReihenfolgeBenutzer 3, 1, 2 are
                    // written as 1, 2, 3.
                    LohnAuswertungEinstellungenBuchungsliste.AuswertungFelder.AddRange(selectedFelder
                        .OrderBy(a => a.ReihenfolgeBenutzer));

                    LohnAuswertungEinstellungenBuchungsliste.AuswertungLabel.Clear();
                    // Only the Wert of each label is stored.
                    LohnAuswertungEinstellungenBuchungsliste.AuswertungLabel.AddRange(AuswertungLabel.Select(a=>a.Wert));

                    UpdateFilterEinstellungen();
                }
            }
        }

        public override void DeleteAuswertung()
        {
            base.DeleteAuswertung();
            // The server record is removed after the base step, and only when a settings object
            // exists with a running number above -1. With a null settings object the lifted
            // comparison is false and nothing is sent.
            if (LohnAuswertungEinstellungenBuchungsliste?.BridalorAuswertungenEinstellungenLfdNr > -1)
            {
                var x = new LohnRequest
                {
                    BridalorAuswertungenEinstellungenLfdNr =
                        LohnAuswertungEinstellungenBuchungsliste.BridalorAuswertungenEinstellungenLfdNr
                };
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenBuchungsliste, x);
            }
        }

        public override void UpdateFilterEinstellungen()
        {
            base.UpdateFilterEinstellungen();
        }

        /// <summary>
        /// Stores the accounts only as their numbers, in the given order; EndRefresh later turns
        /// them back into account objects.
        /// </summary>
        internal void UpdateKonten(List<DataLohnLuGFibukonto> selectedKonten)
        {
            LohnAuswertungEinstellungenBuchungsliste.FibukontenEinzelaufstellung = selectedKonten
                .Select(x => x.Kontonummer).ToList();
        }
    }
}
