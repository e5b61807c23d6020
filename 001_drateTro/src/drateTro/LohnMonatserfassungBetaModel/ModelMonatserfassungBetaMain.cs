/*
 * Model for the monthly-entry navigation page. CommandLoad fetches the month periods and the
 * folder templates from the payroll web API. On the main thread it initialises access rights,
 * selects the first period and rebuilds the function list, one entry per template.
 * CommandStartFunction opens the modal dialog that matches a function's ArtMappe, passing the
 * current period and, for some kinds, the template number. CommandMonatWechseln lets the user pick
 * another month. A load is triggered by BeginRefresh only when the background action is
 * RefreshMandant.
 */
using System;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using Telerik.Windows.Data;

namespace drateTro.LohnMonatserfassungBetaModel
{
    /// <summary>
    /// Das ist das Model für die Navigationsseite mit den verschiedenen Unterprozessen für die Monatserfassung
    /// </summary>
    public class ModelMonatserfassungBetaMain : BindableBase
        , IMyBackgroundModel
    {
        /// <summary>
        /// Seite mit der die Monatserfassung Navigiert wird
        /// </summary>
        public IMyPageLohnMonatsdaten AktPage;

        /// <summary>
        /// Nav-Seite der Monatserfassung
        /// </summary>
        public PageLohnMonatserfassungBetaMain Parent { get; set; }

        /// <summary>
        /// Zugriffsrechte des angemeldeten Users
        /// </summary>
        public MyZugriffsrechte Zugriffsrechte;
        /// <summary>
        /// Funktionen die von einer angemeldeten Firma ausgeführt werden können
        /// </summary>
        public class MyFunction
        {
            /// <summary>
            /// Der Funktionsname in der UI
            /// </summary>
            public string Title { get; set; }

            /// <summary>
            /// Copied from the template's LohnMonatsdatenVorerfassungMappeTemplateLfdNr. Only the
            /// dialog kinds that take a template number receive it, so two templates of the same
            /// kind can open differently configured dialogs.
            /// </summary>
            public int TemplateLfdNr { get; set; }
            /// <summary>
            /// Die Beschreibung der Funktion
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// Welche Mappenart ausgeführt werden soll
            /// </summary>
            public DataLohnMonatsdatenVorerfassungMappe.eArtMappe ArtMappe { get; internal set; }
        }

        private RadObservableCollection<MyFunction> _funktionen;

        public RadObservableCollection<MyFunction> Funktionen
        {
            // The collection is created lazily, so the load callback can Clear and Add without a
            // null check. This first creation raises no change notification; only the setter does.
            get => _funktionen ?? (_funktionen = new RadObservableCollection<MyFunction>());
            set => SetProperty(ref _funktionen, value);
        }

        public ReactiveCommand<MyFunction, RxVoid> CommandStartFunction { get; }
        public ReactiveCommand<RxVoid, LohnResult> CommandLoad { get; }
        /// <summary>
        /// Anzeige der selektierten Monatserfassung ändern
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> CommandMonatWechseln { get; }

        /// <summary>
        /// Aktion für die Background-Seite welche im Hintergrund gestartet werden soll
        /// </summary>
        public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }

        public ModelMonatserfassungBetaMain()
        {
            // The period stays null until the first successful load or a month selection; dialogs
            // opened before then receive null.
            AktZeitraum = null;
            AktPage = null;
            Zugriffsrechte = new MyZugriffsrechte();

            CommandMonatWechseln = ReactiveCommand.Create(OnCalendar12Click);
            CommandStartFunction = ReactiveCommand.Create<MyFunction>(OnClickFunction);
            // CreateFromObservable calls MonatsdatenLiesDefaultMonatszeitraum anew on each
            // execution, so every load issues a fresh server request.
            CommandLoad = ReactiveCommand.CreateFromObservable(MonatsdatenLiesDefaultMonatszeitraum);
            
            // The result is handled on the main thread because it updates bound properties and the
            // Funktionen collection shown in the UI.
            CommandLoad
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe(result =>
                {
                    // A null result leaves the rights, the period and the function list as they
                    // were.
                    if (result == null)
                        return;

                    Zugriffsrechte.Init(result);

                    // If the server returns three periods, the first is selected. An empty or null
                    // list sets null. Each load therefore replaces a month the user may have
                    // picked earlier.
                    AktZeitraum = result.LohnMonatsdatenVorerfassungMainShort?.Count > 0 ? result.LohnMonatsdatenVorerfassungMainShort.First() : null;

                    // The function list is rebuilt on each load, so only the templates of the
                    // current result are listed.
                    Funktionen.Clear();
                    // Functions keep the template order. Title and Description both take
                    // BezeichnungGlobal.
                    if (result?.LohnMonatsdatenVorerfassungMappeTemplate.Count > 0)
                    {
                        foreach (var template in result.LohnMonatsdatenVorerfassungMappeTemplate)
                        {
                            Funktionen.Add(new MyFunction()
                            {
                                Title = template.BezeichnungGlobal, Description = template.BezeichnungGlobal, ArtMappe = template.ArtMappe,
                                TemplateLfdNr = template.LohnMonatsdatenVorerfassungMappeTemplateLfdNr
                            });
                        }
                    }

                    return;
                });
        }

        /// <summary>
        /// Liest die Monatszeiträume und die Mappen-Vorlagen der Monatserfassung vom Server
        /// </summary>
        private IObservable<LohnResult> MonatsdatenLiesDefaultMonatszeitraum()
        {
            // The web API call is wrapped in an observable that yields its LohnResult, which
            // CommandLoad passes to its subscribers.
            var obs = Signal.Start(() =>
            {
                // The request carries no parameters; the command alone determines what is
                // selected.
                var request = new LohnRequest();
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonastserfassungCustomMappen, request);
            });

            return obs;
        }

        /// <summary>
        /// Funktionsbutton wurde gedrückt
        /// </summary>
        private void OnClickFunction(MyFunction f)
        {
            // A command parameter of null is ignored.
            if (f == null)
                return;

            // Each known kind opens its dialog modally with AktZeitraum. ShowDialog blocks until
            // that dialog closes, so only one function runs at a time.
            switch (f.ArtMappe)
            {
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.ImportFenbelio:
                    new DlgLohnMonatserfassungBetaFenbelio(AktZeitraum).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.ImportAlsarel:
                    new DlgLohnMonatserfassungBetaPelmeMex(AktZeitraum).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.ImportDrareVo:
                    new DlgLohnMonatserfassungBetaDrareVo(AktZeitraum).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.ImportPelrevex:
                    // Kinds like this one also get TemplateLfdNr, because the dialog depends on
                    // the specific template and not just on the kind.
                    new DlgLohnMonatserfassungBetaImportPelrevex(AktZeitraum, f.TemplateLfdNr).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.BradetecJahresplanung:
                    new DlgLohnMonatserfassungBetaBradetecJahresplanung(AktZeitraum, f.TemplateLfdNr).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.MelvonorPlanIstVergleich:
                    new DlgLohnMonatserfassungBetaMelvonorPlanIstVergleich(AktZeitraum, f.TemplateLfdNr).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.ImportCalvolix:
                    new DlgLohnMonatserfassungBetaCalvoLix(AktZeitraum).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.ImportBradetec:
                    new DlgLohnMonatserfassungBetaBradetec(AktZeitraum).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.ImportLohnartWert:
                    new DlgLohnMonatserfassungBetaLohnartWert(AktZeitraum, f.TemplateLfdNr).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.ExportHinweistexte:
                    new DlgLohnMonatserfassungBetaExportHinweistexte(AktZeitraum).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.ImportZeiterfassungZeilenweise:
                    new DlgLohnMonatserfassungBetaImportZeiterfassungZeilenweise(AktZeitraum, f.TemplateLfdNr).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.ImportWerteZeilenweise:
                    new DlgLohnMonatserfassungBetaImportWerteZeilenweise(AktZeitraum, f.TemplateLfdNr).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.ImportZeitkarten:
                    new DlgLohnMonatserfassungBetaImportZeitkarte(AktZeitraum, f.TemplateLfdNr).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.UeberstundenCalvolix:
                    new DlgLohnMonatserfassungBetaCalvoLixUeberstunden(AktZeitraum).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.LohnUndGehaltImport:
                    new DlgLohnMonatserfassungBetaImportLuGImport(AktZeitraum, f.TemplateLfdNr).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.TelvibexKurzarbeit:
                    new DlgLohnMonatserfassungBetaTelvibexKurzarbeit(AktZeitraum, f.TemplateLfdNr).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.StundenloehneSollarbeitszeiten:
                    new DlgLohnMonatserfassungBetaStundenloehneSollarbeitszeiten(AktZeitraum, f.TemplateLfdNr).ShowDialog();
                    break;
                case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.Zeiterfassungskalender:
                    new DlgLohnMonatserfassungBetaZeiterfassungskalender(AktZeitraum, f.TemplateLfdNr).ShowDialog();
                    break;
                default:
                    // Kinds without a case here only show a message, so a template of a new kind
                    // appears in the list but opens nothing.
                    MyRadWindow.AlertBridalorStyle("Funktion nicht implementiert");
                    break;
            }
        }

        public void BeginRefresh()
        {
            // Other background actions do nothing here. Subscribe is needed because the observable
            // returned by Execute only runs once it is subscribed.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
            {
                CommandLoad.Execute().Subscribe();
            }
        }

        /// <summary>
        /// Nothing to finish: results arrive through the CommandLoad subscription set up in the
        /// constructor.
        /// </summary>
        public void EndRefresh()
        {
        }

        /// <summary>
        /// Monat für die Anzeige selektieren
        /// </summary>
        public void OnCalendar12Click()
        {
            // The picker starts at the current period's month, or at today when no period is
            // selected yet.
            var dlg = new DlgLohnMonatsdatenVorerfassungMonatWechseln(AktZeitraum?.Zeitraum ?? DateTime.Now)
            {
                Owner = System.Windows.Application.Current.MainWindow
            };
            dlg.ShowDialog();
            // A null Auswahl, for example after cancelling, keeps the current month.
            if (dlg.Auswahl != null)
                AktZeitraum = dlg.Auswahl;
        }

        /// <summary>
        /// Navigation beendet
        /// </summary>
        public void OnExitChildPage()
        {
            // The child model is notified before the reference is dropped. Thanks to the null
            // checks, a second call does nothing.
            _childPage?.Model?.OnPageExit();
            _childPage = null;
        }

        /// <summary>
        /// Child-Seite
        /// </summary>
        private MyMonatserfassungBasePage _childPage;

        public void OnPageExit()
        {
            // Leaving this page also ends any open child page.
            OnExitChildPage();
        }

        #region Model-Properties

        /// <summary>
        /// Der momentan im Kalenderbutton angezeigte Monat, Auswahl im Telerik-Dialog änderbar
        /// </summary>
        private DataLohnMonatsdatenVorerfassungMainShort _aktZeitraum;
        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum
        {
            get => _aktZeitraum;
            // SetProperty raises the change notification, so the calendar button bound to this
            // property shows the new month.
            set => SetProperty(ref _aktZeitraum, value);
        }

        #endregion
    }
}
