/*
 * View model for a workflow task that shows an incapacity-to-work EAU feedback so the user can
 * acknowledge it. Loading is split across the background worker's two phases. BeginRefresh fetches
 * the task's data through WebApiLohn and keeps the response in _result. EndRefresh then copies the
 * first row, record and form from that response into bindable properties and derives the display
 * flags. Reading the task sends an update command for it and then asks the parent task list to
 * refresh.
 */
#nullable enable

using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using System.Linq;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowEAURueckmeldungZurKenntnis : ModelLohnAufgabenBase
    {
        /// <summary>
        /// Backing fields for the bindable properties; _result carries the web response from
        /// BeginRefresh to EndRefresh.
        /// </summary>
        private DataFehlzeitenArbeitsunfaehig _aktArbeitsunfaehigkeit;
        private DataFehlzeitenArbeitsunfaehigZeileClient _aktArbeitsunfaehigkeitZeile;
        private LohnResult _result;
        private DataFehlzeitenArbeitsunfaehigFormularClient _formularClient;
        private bool _isEnddatumFehlerhaft;
        private bool _isVertretungAbfragen;
        private bool _isReadOnly;
        private bool _datumVonIstVisible;
        private bool _datumBisIstVisible;
        private bool _datumSollVisible;
        private bool _isVerlaufAnzeigen;

        /// <summary>
        /// Starts with an empty row so bindings have a target before loading, shows only the
        /// planned date, and hides both actual dates.
        /// </summary>
        public ModelWorkflowEAURueckmeldungZurKenntnis(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            AktArbeitsunfaehigkeitZeile = new DataFehlzeitenArbeitsunfaehigZeileClient();
            AktZusatzinfo = new DataFehlzeitenArbeitsunfaehigZusatzinfo();
            IsReadOnly = false;
            DatumSollVisible = true;
            DatumVonIstVisible = false;
            DatumBisIstVisible = false;

            // The base buttons are removed, so the read button is the only action offered.
            DynamicButtons.Clear();
            DynamicButtons.Add(CreateDefaultReadButton());
        }

        public bool IsReadWrite => !_isReadOnly;

        /// <summary>
        /// The setter passes the name of IsReadWrite, the derived property that has no field of its
        /// own.
        /// </summary>
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite));
        }

        public bool IsEnddatumFehlerhaft
        {
            get => _isEnddatumFehlerhaft;
            set => SetProperty(ref _isEnddatumFehlerhaft, value);
        }

        public bool IsVerlaufAnzeigen
        {
            get => _isVerlaufAnzeigen;
            set => SetProperty(ref _isVerlaufAnzeigen, value);
        }

        public bool IsVertretungAbfragen
        {
            get => _isVertretungAbfragen;
            set => SetProperty(ref _isVertretungAbfragen, value);
        }

        public bool DatumVonIstVisible
        {
            get => _datumVonIstVisible;
            set => SetProperty(ref _datumVonIstVisible, value);
        }

        public bool DatumBisIstVisible
        {
            get => _datumBisIstVisible;
            set => SetProperty(ref _datumBisIstVisible, value);
        }

        public bool DatumSollVisible
        {
            get => _datumSollVisible;
            set => SetProperty(ref _datumSollVisible, value);
        }

        /// <summary>
        /// Plain auto-property without change notification; it is only set here in the constructor.
        /// </summary>
        public DataFehlzeitenArbeitsunfaehigZusatzinfo AktZusatzinfo { get; set; }

        public DataFehlzeitenArbeitsunfaehigZeileClient AktArbeitsunfaehigkeitZeile
        {
            get => _aktArbeitsunfaehigkeitZeile;
            set => SetProperty(ref _aktArbeitsunfaehigkeitZeile, value);
        }

        public DataFehlzeitenArbeitsunfaehig AktArbeitsunfaehigkeit
        {
            get => _aktArbeitsunfaehigkeit;
            set => SetProperty(ref _aktArbeitsunfaehigkeit, value);
        }

        public DataFehlzeitenArbeitsunfaehigFormularClient FormularClient
        {
            get => _formularClient;
            set => SetProperty(ref _formularClient, value);
        }

        /// <summary>
        /// Only LoadAufgabe does remote work; other actions run just the base logic, and _result
        /// keeps its previous value.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.LoadAufgabe:
                    LohnRequest request = new LohnRequest { WorkflowAufgabe = AktAufgabe };
                    _result = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectWorkflowArbeitsunfaehigkeitsbescheinigungEauRueckmeldung, request);

                    break;
            }
        }

        /// <summary>
        /// While no load has produced a result, even the base EndRefresh is skipped; after a load,
        /// _result stays set for later calls.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (_result == null)
                return;

            base.EndRefresh(action);

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.LoadAufgabe:
                    // The first row, record and form of the result are used; an empty row list
                    // falls back to an empty row, and a missing form is read null-safely below.
                    AktArbeitsunfaehigkeitZeile = _result?.FehlzeitenArbeitsunfaehigZeileClient.FirstOrDefault() ?? new DataFehlzeitenArbeitsunfaehigZeileClient();
                    // This can be null when the result contains no record.
                    AktArbeitsunfaehigkeit = _result.FehlzeitenArbeitsunfaehig.FirstOrDefault();

                    // Updates the existing task object in place, so anything holding a reference
                    // to AktAufgabe sees the loaded values.
                    AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);

                    FormularClient = _result?.FehlzeitenArbeitsunfaehigFormularClient.FirstOrDefault();
                    // Resolves the reason code of the row into its display text from the reason
                    // table.
                    AktArbeitsunfaehigkeitZeile.GrundAbfrageText = DataComboboxExtension<DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage>.GetBezeichnungGlobal(DataFehlzeitenArbeitsunfaehigZeile.TableGrundAbfrage, AktArbeitsunfaehigkeitZeile.GrundAbfrage);

                    // Whether the row can be edited comes from the loaded row itself.
                    IsReadOnly = AktArbeitsunfaehigkeitZeile.IsReadOnly;

                    // Prüfen auf Abweichung zum geplanten Enddatum, wird auch in der Oberfläche angezeigt
                    IsEnddatumFehlerhaft = FormularClient?.FehlzeitenArbeitsunfaehigEauRueckmeldung?.VoraussichtlichAUBisDisplay.Date != AktArbeitsunfaehigkeitZeile.DatumBisSoll.Date;

                    // The history is shown only when there is more than one feedback; with none or
                    // one it stays hidden.
                    IsVerlaufAnzeigen = AktArbeitsunfaehigkeitZeile.TableEAURueckmeldungen.Count > 1;

                    break;
            }
        }

        /// <summary>
        /// Marks the task as done on the server, then reloads the parent's task list.
        /// </summary>
        public override void OnRead()
        {
            base.OnRead();

            //  Workflow abschliessen/erledigen 
            LohnRequest request = new LohnRequest
            {
                WorkflowAufgabe = this.AktAufgabe
            };
            // The response is not checked; the refresh below runs regardless of the outcome.
            WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateWorkflowArbeitsunfaehigkeitsbescheinigungEauRueckmeldung, request);

            // Parent refreshen
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }

        /// <summary>
        /// Adds no behaviour beyond the base class.
        /// </summary>
        public override void OnCancel() => base.OnCancel();
    }
}
