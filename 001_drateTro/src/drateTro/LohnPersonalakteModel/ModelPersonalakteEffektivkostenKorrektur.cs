/*
 * Loads, inserts, updates and removes EffektivkostenKorrektur entries of the session's current
 * employee through reactive commands that send a LohnRequest to WebApiLohn. Each load result is
 * handled on the main thread scheduler. There it refills the entry and Lohnart tables,
 * re-initialises the access rights and recomputes IsNewEnabled. Insert, update and remove each
 * start a fresh load once their result arrives, and so does each change of IsNurAktuelleEintraege.
 * Loading does not go through BeginRefresh and EndRefresh, which stay empty here.
 */
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using Telerik.Windows.Data;
using drateTro.LohnPersonalaktePages;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using drateTro.Session;
using System;
using drateTro.Global;
using drateTro.GlobalPages;


namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteEffektivkostenKorrektur : ModelPersonalakteBase
    {
        /// <summary>
        /// Initialised from each select-all result, so write permission reflects the rights
        /// returned with the latest load.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        private bool _isNewEnabled;
        private bool _isNurAktuelleEintraege;
        private DataBridalorEffektivkostenKorrektur _aktEffektivkostenKorrektur;
        public PageLohnPersonalakteEffektivkostenKorrektur ParentPage;

        public ModelPersonalakteEffektivkostenKorrektur()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            TableEffektivkostenKorrektur = new RadObservableCollection<DataBridalorEffektivkostenKorrektur>();
            TableLohnarten = new RadObservableCollection<DataBridalorLohnartFiktiv>();
            // Select-all takes no parameter, while insert, update and remove take the entry to
            // send. All four emit the server's LohnResult.
            CommandSelectAllPersonalakteEffektivkostenKorrektur = ReactiveCommand.CreateFromObservable(SelectAllPersonalakteEffektivkostenKorrektur);
            CommandInsertPersonalakteEffektivkostenKorrektur = ReactiveCommand.CreateFromObservable<DataBridalorEffektivkostenKorrektur, LohnResult>(InsertPersonalakteEffektivkostenKorrektur);
            CommandUpdatePersonalakteEffektivkostenKorrektur = ReactiveCommand.CreateFromObservable<DataBridalorEffektivkostenKorrektur, LohnResult>(UpdatePersonalakteEffektivkostenKorrektur);
            CommandRemovePersonalakteEffektivkostenKorrektur = ReactiveCommand.CreateFromObservable<DataBridalorEffektivkostenKorrektur, LohnResult>(RemovePersonalakteEffektivkostenKorrektur);
            // Shows the dialog for the given entry. Only when it returns true is the entry made
            // current and the dialog's values copied back into the same object. No server call is
            // made here. The cast throws InvalidCastException if the entry is not a
            // BindableBaseBezeichnung.
            CommandEditTranslation = ReactiveCommand.Create<DataBridalorEffektivkostenKorrektur>(effektivkostenKorrektur =>
            {
                var dlg = new DlgEditTranslation(effektivkostenKorrektur);
                if (dlg.ShowDialog() == true)
                {
                    AktEffektivkostenKorrektur = effektivkostenKorrektur;

                    ((BindableBaseBezeichnung)effektivkostenKorrektur).CopyFrom(dlg.AktBindableBase);
                }
            });
            // Observed on the main thread scheduler because it changes bound collections. Access
            // rights are initialised from the same result before CheckButtons reads them.
            CommandSelectAllPersonalakteEffektivkostenKorrektur.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                TableEffektivkostenKorrektur.Replace(result.BridalorEffektivkostenKorrektur);
                TableLohnarten.Replace(result.LohnartenFiktiv);
             _zugriffsrechte.Init(result);

            CheckButtons();
            });

            // The returned LohnResult is not inspected, so any result that reaches this handler
            // triggers a reload.
            CommandInsertPersonalakteEffektivkostenKorrektur.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                CommandSelectAllPersonalakteEffektivkostenKorrektur.Execute().Subscribe();
            });
            CommandUpdatePersonalakteEffektivkostenKorrektur.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                CommandSelectAllPersonalakteEffektivkostenKorrektur.Execute().Subscribe();
            });
            CommandRemovePersonalakteEffektivkostenKorrektur.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                CommandSelectAllPersonalakteEffektivkostenKorrektur.Execute().Subscribe();
            });
            // Reloads whenever the filter flag changes, because the flag travels as
            // QueryParamBool1 in the select request.
            this.WhenAnyValue(x => x.IsNurAktuelleEintraege).Subscribe(_ =>
            {
                CommandSelectAllPersonalakteEffektivkostenKorrektur.Execute().Subscribe();
            });
        }

        /// <summary>
        /// The request is built when the command executes. A reload therefore uses the session's
        /// employee and the filter flag as they are at that moment.
        /// </summary>
        private IObservable<LohnResult> SelectAllPersonalakteEffektivkostenKorrektur()
        {
            return Signal.Start(() =>
            {
                LohnRequest lohnRequest = new LohnRequest();

                lohnRequest.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                lohnRequest.QueryParamBool1 = IsNurAktuelleEintraege;
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllPersonalakteEffektivkostenKorrektur, lohnRequest);
            });
        }

        /// <summary>
        /// The foreign keys are written onto insData itself, since the request holds a reference to
        /// the same object. The caller's entry is therefore changed as well.
        /// </summary>
        private IObservable<LohnResult> InsertPersonalakteEffektivkostenKorrektur(DataBridalorEffektivkostenKorrektur insData)
        {
            return Signal.Start(() =>
            {
                LohnRequest lohnRequest = new LohnRequest();

                lohnRequest.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                lohnRequest.BridalorEffektivkostenKorrektur = insData;
                lohnRequest.BridalorEffektivkostenKorrektur.FkInternetMandantLohnMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                lohnRequest.BridalorEffektivkostenKorrektur.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteEffektivkostenKorrektur, lohnRequest);
            });
        }

        /// <summary>
        /// Only the request's employee number is set here, and the entry's own fields are sent as
        /// they are.
        /// </summary>
        private IObservable<LohnResult> UpdatePersonalakteEffektivkostenKorrektur(DataBridalorEffektivkostenKorrektur korrektur)
        {
            return Signal.Start(() =>
            {
                LohnRequest lohnRequest = new LohnRequest();

                lohnRequest.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                lohnRequest.BridalorEffektivkostenKorrektur = korrektur;
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteEffektivkostenKorrektur, lohnRequest);
            });
        }

        private IObservable<LohnResult> RemovePersonalakteEffektivkostenKorrektur(DataBridalorEffektivkostenKorrektur korrektur)
        {
            return Signal.Start(() =>
            {
                LohnRequest lohnRequest = new LohnRequest();

                lohnRequest.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                lohnRequest.BridalorEffektivkostenKorrektur = korrektur;
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteEffektivkostenKorrektur, lohnRequest);
            });
        }
        /// <summary>
        /// Empty because this model loads through
        /// CommandSelectAllPersonalakteEffektivkostenKorrektur rather than the background worker
        /// refresh cycle.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        /// <summary>
        /// The New button depends on the write right for Effektivkostenkorrektur, as held by the
        /// rights initialised from the last load.
        /// </summary>
        public override void CheckButtons()
        {
            IsNewEnabled =  _zugriffsrechte.IsAccess("Lohn#Personalakte#Effektivkostenkorrektur#Schreiben");
            }

        public bool IsNewEnabled
        {
            get => _isNewEnabled;
            set => this.SetProperty(ref _isNewEnabled, value);
        }
        public bool IsNurAktuelleEintraege
        {
            get => _isNurAktuelleEintraege;
            set => this.SetProperty(ref _isNurAktuelleEintraege, value);
        }

        /// <summary>
        /// Only assigned in the constructor and refilled by the load handler, so views bound to it
        /// keep one collection instance.
        /// </summary>
        public RadObservableCollection<DataBridalorEffektivkostenKorrektur> TableEffektivkostenKorrektur { get; private set; }
        public RadObservableCollection<DataBridalorLohnartFiktiv> TableLohnarten { get; }
        public DataBridalorEffektivkostenKorrektur AktEffektivkostenKorrektur
        {
            get => _aktEffektivkostenKorrektur;
            set => this.SetProperty(ref _aktEffektivkostenKorrektur, value);
        }
        public ReactiveCommand<RxVoid, LohnResult> CommandSelectAllPersonalakteEffektivkostenKorrektur { get; set; }
        public ReactiveCommand<DataBridalorEffektivkostenKorrektur, LohnResult> CommandInsertPersonalakteEffektivkostenKorrektur { get; set; }
        public ReactiveCommand<DataBridalorEffektivkostenKorrektur, LohnResult> CommandUpdatePersonalakteEffektivkostenKorrektur { get; set; }
        public ReactiveCommand<DataBridalorEffektivkostenKorrektur, LohnResult> CommandRemovePersonalakteEffektivkostenKorrektur { get; set; }
        public ReactiveCommand<DataBridalorEffektivkostenKorrektur, RxVoid> CommandEditTranslation { get; set; }
    }
}
