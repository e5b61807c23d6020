/*
 * View model for an onboarding personnel-file settings page. The constructor runs CommandLoad,
 * whose result sets AktMandantEinstellungen, initialises the access rights and refills the
 * employee row collection. The sequence number BridalorOnboardingMandantLfdNr decides what is
 * possible: below 1 only creating is enabled, above 0 updating and resetting are. Create and
 * update run in the background through Signal.Start, and their IsExecuting streams combine into
 * IsBusy, which blocks create and reset while either runs. Two directory commands set each row's
 * Verzeichnis to the name of a folder under the import path, picked either from a dialog or by
 * matching names.
 */
using drateTro.Controls;
using drateTro.Global;
using drateTro.LohnEinstellungenPages.Onboarding;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo;
using privoRo.Lohn;
using privoRo.Lohn.Onboarding;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using Telerik.Windows.Documents.Fixed.Model.Editing.Tables;

using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
using Telerik.Windows.Documents.Spreadsheet.Theming;

namespace drateTro.LohnEinstellungenModel.Onboarding
{
    public class ModelLohnEinstellungenOnboardingPersonalakte : ReactiveObject
    {


        /// <summary>
        /// Set to DateTime.Now after create, update and reset, so a property change is raised even
        /// when no data property changed.
        /// </summary>
        DateTime _uiChangeTriggerDate;
        public DateTime UIChangeTriggerDate
        {
            get { return _uiChangeTriggerDate; }
            set { this.RaiseAndSetIfChanged(ref _uiChangeTriggerDate, value); }
        }

        public bool CanBeDeleted
        {
            get { return _canBeDeleted; }
            set { this.RaiseAndSetIfChanged(ref _canBeDeleted, value); }
        }

        public bool CanAdd
        {
            get { return _canAdd; }
            set { this.RaiseAndSetIfChanged(ref _canAdd, value); }
        }
        public bool CanUpdate
        {
            get { return _canUpdate; }
            set { this.RaiseAndSetIfChanged(ref _canUpdate, value); }
        }
        public bool IsEditEnabled
        {
            get { return _isEditEnabled; }
            set { this.RaiseAndSetIfChanged(ref _isEditEnabled, value); }
        }
        bool _canAdd;
        bool _canUpdate;
        bool _isEditEnabled;
        bool _canBeDeleted;


        public ModelLohnEinstellungenOnboardingPersonalakte()
        {
           

            _zugriffsrechte = new MyZugriffsrechte();

            // WhenAny follows the nested path, so the flags update both when the settings object
            // is replaced and when its sequence number changes. Example: 0 gives add only; 1 gives
            // edit and update but no delete; 2 or more also allows delete.
            this.WhenAny(x => x.AktMandantEinstellungen.BridalorOnboardingMandantLfdNr, a => a).Subscribe(p =>
            {
                IsEditEnabled = p.Value > 0;
                CanAdd = p.Value < 1;
                CanBeDeleted = p.Value > 1;
                CanUpdate = p.Value > 0;
            });

            // Null settings give no value, so create and reset have no usable condition until a
            // load has set them; both also need IsBusy to be false.
            var canLoad = this.WhenAnyValue(x => x.AktMandantEinstellungen, x => x.IsBusy).Where(a => a.Property1 != null).Select(a => a.Property1.BridalorOnboardingMandantLfdNr < 1 && a.Property2 == false);
            var canUpdate = this.WhenAnyValue(x => x.AktMandantEinstellungen, x => x.IsBusy).Where(a => a.Property1 != null).Select(a => a.Property1.BridalorOnboardingMandantLfdNr > 0 && a.Property2 == false);
            // Update is gated only by CanUpdate and not by IsBusy, unlike create and reset.
            var x5 = this.WhenAnyValue(x => x.CanUpdate);

            CommandLoad = ReactiveCommand.CreateFromObservable(LoadAsync);
            CommandAnlegen = ReactiveCommand.CreateFromObservable(ExecuteAnlegen, canLoad);
            CommandUpdate = ReactiveCommand.CreateFromObservable(ExecuteUpdate, x5);
            CommandReset = ReactiveCommand.CreateFromTask(ExecuteReset, canUpdate);

            // Runs on the main thread because it replaces bound properties and clears and refills
            // the bound row collection in place rather than swapping the instance.
            CommandLoad.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(lr =>
            {
                AktMandantEinstellungen = lr.BridalorOnboardingMandant;
                _zugriffsrechte.Init(lr);
                BridalorOnboardingPersonalakteMitarbeiter.Clear();
                BridalorOnboardingPersonalakteMitarbeiter.AddRange(lr.BridalorOnboardingPersonalakteMitarbeiter);

            });


            // The LohnResult of a create is not read; only the change timestamp is refreshed.
            CommandAnlegen.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(lohnResult =>
            {
                UIChangeTriggerDate = DateTime.Now;

            });

            // The IsAdding and IsUpdating getters null-check their helpers because this
            // subscription reads them before those helpers are assigned on the next two lines.
            _isBusy = this.WhenAnyValue(x => x.IsAdding, x => x.IsUpdating, (b1, b2) => b1 || b2).ObserveOn(RxSchedulers.MainThreadScheduler).ToProperty(this, x => x.IsBusy);
            CommandAnlegen.IsExecuting.ToProperty(this, x => x.IsAdding, out _isAdding);
            CommandUpdate.IsExecuting.ToProperty(this, x => x.IsUpdating, out _isUpdating);
            CommandChooseDirectory = ReactiveCommand.Create((object o) =>
            {
                // Without an import path there is no folder to browse from, so the user gets an
                // alert and nothing changes.
                if (string.IsNullOrEmpty(AktMandantEinstellungen.PersonalakteDatenpfadImport))
                {
                    MyRadWindow.AlertBridalorStyle(MyGlobal.GetTranslation("GlobalHeader-MsgPersonalakteDatenpfadImportLeer"));
                    return;
                }


                // The parameter is the grid row; any other object makes the command do nothing.
                DataBridalorOnboardingPersonalakteMitarbeiterClient row = o as DataBridalorOnboardingPersonalakteMitarbeiterClient;
                if (row != null)
                {
                    Telerik.Windows.Controls.RadOpenFolderDialog openFolderDialog = new Telerik.Windows.Controls.RadOpenFolderDialog();
                    openFolderDialog.InitialDirectory = AktMandantEinstellungen.PersonalakteDatenpfadImport;
                    var message = openFolderDialog.ShowDialog();
                    if (message.HasValue && message.Value)
                    {

                        // Only the last segment of the chosen path is stored, so Verzeichnis stays
                        // relative to the import path.
                        row.Verzeichnis = new DirectoryInfo(openFolderDialog.FileName).Name;

                    }
                }
            });

            CommandChooseDirectoryAuto = ReactiveCommand.Create(() =>
            {
                if (AktMandantEinstellungen != null && !string.IsNullOrEmpty(AktMandantEinstellungen.PersonalakteDatenpfadImport) && Directory.Exists(AktMandantEinstellungen.PersonalakteDatenpfadImport))
                {
                    foreach (var row in BridalorOnboardingPersonalakteMitarbeiter)
                    {
                        // Rows that already have a directory are left untouched.
                        if (string.IsNullOrEmpty(row.Verzeichnis))
                        {

                            // Each full subdirectory path is searched case-insensitively for both
                            // the first and the last name. Example: for Anna Berg, folders
                            // "Berg_Anna" and "Anna Bergmann" both match.
                            var matchingVerzeichnis = Directory.GetDirectories(AktMandantEinstellungen.PersonalakteDatenpfadImport).Where(a => a.IndexOf(row.Vorname, StringComparison.CurrentCultureIgnoreCase) > -1 && a.IndexOf(row.Nachname, StringComparison.CurrentCultureIgnoreCase) > -1);
                            // Exactly one match is required, so the two-match example above leaves
                            // the row empty.
                            if (matchingVerzeichnis.Count() == 1)
                            {
                                row.Verzeichnis = new DirectoryInfo(matchingVerzeichnis.First()).Name;
                            }
                        }
                    }
                }
            });

            // The selectable import sources come from a static table on
            // DataBridalorOnboardingMandant.
            TableHerkunft = new RadObservableCollection<object>(DataBridalorOnboardingMandant.TablePersonalakteImport);


            // Execute returns a lazy observable; the Subscribe is what actually starts the initial
            // load.
            this.CommandLoad.Execute().Subscribe();
        }


        /// <summary>
        /// Sends an empty request; the server result carries both the settings and the employee
        /// rows consumed by the CommandLoad subscriber.
        /// </summary>
        private IObservable<LohnResult> LoadAsync()
        {
            return Signal.Start<LohnResult>(() =>
            {
                LohnRequest request = new LohnRequest();

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectOnboardingPersonalakte, request);

            });
        }
        /// <summary>
        /// Asks for confirmation first; declining completes with no server call. The remove call's
        /// result is not read and the local data is not reloaded here.
        /// </summary>
        private Task<RxVoid> ExecuteReset()
        {
            if (!MyRadWindow.Confirm("GlobalHeader-MsgEinstellungenDatenImportZuruecksetzen"))
            {
                return Task.FromResult(RxVoid.Default);

            }


            // With null settings the lifted comparison is false, so execution continues and the
            // request carries a null settings object.
            if (AktMandantEinstellungen?.BridalorOnboardingMandantLfdNr < 1) { return null; }

            LohnRequest request = new LohnRequest();
            request.BridalorOnboardingMandant = AktMandantEinstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveOnboardingPersonalakte, request);

            UIChangeTriggerDate = DateTime.Now;

            return Task.FromResult(RxVoid.Default);

        }
        /// <summary>
        /// Sends the settings together with a list copy of the current rows, so later edits to the
        /// collection do not alter the request.
        /// </summary>
        private IObservable<RxVoid> ExecuteUpdate()
        {
            return Signal.Start<RxVoid>(() =>
            {


                // As in reset, null settings pass this check and are sent as null.
                if (AktMandantEinstellungen?.BridalorOnboardingMandantLfdNr < 1) { return RxVoid.Default; }

                LohnRequest request = new LohnRequest();
                request.BridalorOnboardingMandant = AktMandantEinstellungen;
                request.ListeBridalorOnboardingPersonalakteMitarbeiter = BridalorOnboardingPersonalakteMitarbeiter.ToList();
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateOnboardingPersonalakte, request);

                UIChangeTriggerDate = DateTime.Now;

                return RxVoid.Default;
            });
        }


       

        /// <summary>
        /// Creating is refused once a sequence number above 0 exists; the null result then reaches
        /// the subscriber, which ignores the value.
        /// </summary>
        private IObservable<LohnResult> ExecuteAnlegen()
        {
            return Signal.Start<LohnResult>(() =>
            {


                if (AktMandantEinstellungen?.BridalorOnboardingMandantLfdNr > 0) { return null; }

                LohnRequest request = new LohnRequest();
                request.BridalorOnboardingMandant = AktMandantEinstellungen;

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertOnboardingPersonalakte, request);
            });

        }

        /// <summary>
        /// Saves the rows when the page is left; being async void, the caller cannot await or
        /// observe errors.
        /// </summary>
        internal async void OnPageExit()
        {
            await CommandUpdate.Execute();
        }

        /// <summary>
        /// CommandChooseDirectory takes the grid row as an untyped parameter; the others take no
        /// input.
        /// </summary>
        public ReactiveCommand<object, RxVoid> CommandChooseDirectory { get; }
        public ReactiveCommand<RxVoid, RxVoid> CommandChooseDirectoryAuto { get; }
        public ReactiveCommand<RxVoid, LohnResult> CommandAnlegen { get; }
        public ReactiveCommand<RxVoid, LohnResult> CommandLoad { get; }
        public ReactiveCommand<RxVoid, RxVoid> CommandUpdate { get; }
        public ReactiveCommand<RxVoid, RxVoid> CommandReset { get; }




        public RadObservableCollection<object> TableHerkunft { get; }

        public RadObservableCollection<DataBridalorOnboardingPersonalakteMitarbeiterClient> BridalorOnboardingPersonalakteMitarbeiter
        {
            // Created lazily on first access and never replaced, so bindings always see the same
            // instance.
            get { return _bridalorOnboardingPersonalakteMitarbeiter ?? (_bridalorOnboardingPersonalakteMitarbeiter = new RadObservableCollection<DataBridalorOnboardingPersonalakteMitarbeiterClient>()); }
        }


        public PageLohnEinstellungenOnboardingPersonalakte ParentPage { get; internal set; }

        public DataBridalorOnboardingMandant AktMandantEinstellungen
        {
            get { return _aktMandantEinstellungen; }
            set { this.RaiseAndSetIfChanged(ref _aktMandantEinstellungen, value); }
        }


        public bool IsBusy
        {
            // False while the helper is still unassigned during construction.
            get { return _isBusy?.Value == true; }
        }
        readonly ObservableAsPropertyHelper<bool> _isBusy;


        public bool IsAdding
        {
            get { return _isAdding?.Value == true; }
        }
        readonly ObservableAsPropertyHelper<bool> _isAdding;

        public bool IsUpdating
        {
            get { return _isUpdating?.Value == true; }
        }
        readonly ObservableAsPropertyHelper<bool> _isUpdating;

        /// <summary>
        /// Created in the constructor and filled from each load result.
        /// </summary>
        MyZugriffsrechte _zugriffsrechte;
        DataBridalorOnboardingMandant _aktMandantEinstellungen;

        RadObservableCollection<DataBridalorOnboardingPersonalakteMitarbeiterClient> _bridalorOnboardingPersonalakteMitarbeiter;
    }
}
