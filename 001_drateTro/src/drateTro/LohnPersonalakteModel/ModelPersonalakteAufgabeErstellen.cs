/*
 * View model for a dialog that creates a free task for a personnel file. On construction it asks
 * the web API for the task settings and function matrix groups. The answer fills
 * TableEinstellungen, TableMyMatrixGruppen and TableThemen, and for the team follow-up type it
 * presets group, due date and title. Choosing a theme, or entering a title, which builds a new
 * theme, picks the matching setting and the default question text. The create command is enabled
 * only when the input fits the task type; it sends the current property values to the server and
 * closes ParentPage when the insert succeeds.
 */
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using drateTro.LohnPersonalaktePages;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteAufgabeErstellen : ReactiveObject
    {
        public string Frage1
        {
            get { return _frage1; }
            set { this.RaiseAndSetIfChanged(ref _frage1, value); }
        }


        /// <summary>
        /// Sends the task to the server; it can run only while the allowExecute rule in the
        /// constructor yields true, and its result goes to OnAufgabeErstellt.
        /// </summary>
        public ReactiveCommand<RxVoid, LohnResult> CommandCreateAufgabe { get; private set; }

        /// <summary>
        /// Loads settings and groups; it has no execute condition and is started once at the end of
        /// the constructor.
        /// </summary>
        public ReactiveCommand<RxVoid, LohnResult> CommandSelectPersonalakteFreieAufgabeParams { get; private set; }

        public List<DataLohnBridalorFunktionsmatrixGruppe> TableMatrixGruppen => _tableMatrixGruppen ?? (_tableMatrixGruppen = new List<DataLohnBridalorFunktionsmatrixGruppe>());

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableMyMatrixGruppen
        {
            get { return _tableMyMatrixGruppen; }
            set { this.RaiseAndSetIfChanged(ref _tableMyMatrixGruppen, value); }
        }

        public DataLohnBridalorFunktionsmatrixGruppe SelectedMatrixGruppe
        {
            get { return _selectedMatrixGruppe; }
            set { this.RaiseAndSetIfChanged(ref _selectedMatrixGruppe, value); }
        }

        /// <summary>
        /// Set by the caller after construction; it is closed only after a successful insert, and
        /// if it stays null the dialog is never closed from here.
        /// </summary>
        public DlgPersonalakteAufgabeErstellen ParentPage { get; internal set; }

        /// <summary>
        /// Created on first read and appended to, not replaced, when the load result arrives.
        /// </summary>
        public List<DataAufgabeThema> TableThemen => _tableThemen ?? (_tableThemen = new List<DataAufgabeThema>());

        public DataAufgabeThema SelectedThema
        {
            get { return _selectedThema; }
            set { this.RaiseAndSetIfChanged(ref _selectedThema, value); }
        }

        /// <summary>
        /// Starts as an empty list and is replaced as a whole by the load result; the theme
        /// subscriber searches it, so a theme chosen before the load finishes gets a null
        /// SelectedEinstellung.
        /// </summary>
        public List<DataBridalorAufgabenEinstellungen> TableEinstellungen { get; private set; }

        public DataBridalorFreieAufgabe.eArtFreieAufgabe ArtAufgabe
        {
            get { return _artAufgabe; }
            set { this.RaiseAndSetIfChanged(ref _artAufgabe, value); }
        }

        public DataBridalorAufgabenEinstellungen SelectedEinstellung
        {
            get { return _selectedEinstellung; }
            set { this.RaiseAndSetIfChanged(ref _selectedEinstellung, value); }
        }


        public DataDmsDocumentLohn Document
        {
            get { return _document; }
            set { this.RaiseAndSetIfChanged(ref _document, value); }
        }

        /// <summary>
        /// Stays DateTime.MinValue until the load result sets it to the current time; the execute
        /// rule treats MinValue as no due date.
        /// </summary>
        public DateTime FaelligAm
        {
            get { return _faelligAm; }
            set { this.RaiseAndSetIfChanged(ref _faelligAm, value); }
        }


        public string ThemaTitel
        {
            get { return _themaTitel; }
            set { this.RaiseAndSetIfChanged(ref _themaTitel, value); }
        }


        public string DialogHeader
        {
            get { return _dialogHeader; }
            set { this.RaiseAndSetIfChanged(ref _dialogHeader, value); }
        }

        private List<DataLohnBridalorFunktionsmatrixGruppe> _tableMatrixGruppen;

        private RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> _tableMyMatrixGruppen;

        private List<DataAufgabeThema> _tableThemen;

        private DataAufgabeThema _selectedThema;

        private DataBridalorAufgabenEinstellungen _selectedEinstellung;

        private DataLohnBridalorFunktionsmatrixGruppe _selectedMatrixGruppe;
        
        private string _frage1;

        private DataBridalorFreieAufgabe.eArtFreieAufgabe _artAufgabe;

        private DataDmsDocumentLohn _document;

        private DateTime _faelligAm;
        
        private string _themaTitel;

        private string _dialogHeader;


        public ModelPersonalakteAufgabeErstellen(string dialogTitle, DataBridalorFreieAufgabe.eArtFreieAufgabe artAufgabe, DataDmsDocumentLohn document = null)
        {
            DialogHeader = dialogTitle;

            TableEinstellungen = new List<DataBridalorAufgabenEinstellungen>();

            this.WhenAnyValue(x => x.SelectedThema).Subscribe(thema =>
            {
                if (thema == null)
                {
                    return;
                }

                // Takes the first setting, in list order, whose themes contain this theme's Id; if
                // no setting matches, SelectedEinstellung becomes null and the insert sends 0 for
                // it.
                var einstellungen = TableEinstellungen.Where(a => a.TableThemenFreieAufgaben.Any(b => b.Id.Equals(thema.Id)));
                SelectedEinstellung = einstellungen.FirstOrDefault();

                // Replaces whatever the user typed in Frage1 with the theme's default text, which
                // may be null and then blocks the create command.
                Frage1 = SelectedThema?.DefaultText;
            });

            this.WhenAnyValue(x => x.ThemaTitel).Subscribe(titel =>
            {
                if (titel == null)
                {
                    return;
                }

                // Every non-null title replaces the selected theme with a new object; the
                // assignment fires the theme subscriber before the title is set on the new theme,
                // so the setting lookup depends only on the Id the new object carries.
                SelectedThema = new DataAufgabeThema();
                SelectedThema.SetBezeichnungGlobal(MyGlobal.Sprache, ThemaTitel);

            });

            // Task types decide what is required: every type needs a non-empty Frage1; the
            // document-query type needs nothing more, the team follow-up type needs a document and
            // a due date, and all other types need a group with a positive
            // BridalorFunktionsmatrixGruppeLfdNr.
            var allowExecute = this.WhenAnyValue(x => x.SelectedEinstellung, x => x.SelectedThema, x => x.SelectedMatrixGruppe, x => x.Frage1, x => x.FaelligAm, (einstellung, thema, selectedMatrixGruppe, frage, faelligAm) =>
            {
                if (string.IsNullOrEmpty(frage))
                {
                    return false;
                }

                // ArtAufgabe and Document are read directly and are not among the observed values,
                // so changing only them does not re-run this rule until one of the five observed
                // properties changes.
                if (ArtAufgabe == DataBridalorFreieAufgabe.eArtFreieAufgabe.AufgabeVonTeamAnMitarbeiterMitAbfrageDokument)
                {
                    return true;
                }
                if (ArtAufgabe == DataBridalorFreieAufgabe.eArtFreieAufgabe.AufgabeWiedervorlageAnTeam)
                {
                    if (Document == null || faelligAm == DateTime.MinValue)
                    {
                        return false;
                    }

                    return true;
                }
                return selectedMatrixGruppe != null && selectedMatrixGruppe.BridalorFunktionsmatrixGruppeLfdNr > 0;
            });

            CommandCreateAufgabe = ReactiveCommand.CreateFromObservable(InsertPersonalakteFreieAufgabe, allowExecute);
            
            CommandSelectPersonalakteFreieAufgabeParams = ReactiveCommand.CreateFromObservable(SelectPersonalakteFreieAufgabeParams);
            CommandSelectPersonalakteFreieAufgabeParams.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(lohnResult =>
            {
                // If either list is missing, the whole result is ignored: tables stay empty and
                // nothing is preset.
                if (lohnResult.BridalorAufgabenEinstellungen == null || lohnResult.LohnBridalorFunktionsmatrixGruppe == null)
                {
                    return;
                }

                TableEinstellungen = lohnResult.BridalorAufgabenEinstellungen;
                TableMyMatrixGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>(lohnResult.LohnBridalorFunktionsmatrixGruppe);
                // Themes of all settings are flattened into one list; a theme listed in two
                // settings is added twice.
                TableThemen.AddRange(TableEinstellungen.SelectMany(a => a.TableThemenFreieAufgaben).ToList());

                if (ArtAufgabe == DataBridalorFreieAufgabe.eArtFreieAufgabe.AufgabeWiedervorlageAnTeam)
                {
                    // Follow-up tasks to the team preset the first group and a due date of now,
                    // then build the title from the document and the current employee's short
                    // name, such as "TextBlau | Kurzname". Setting ThemaTitel replaces
                    // SelectedThema through the title subscriber, which in turn overwrites Frage1.
                    SelectedMatrixGruppe = TableMyMatrixGruppen.FirstOrDefault();
                    FaelligAm            = DateTime.Now;
                    if (Document != null)
                    {
                        ThemaTitel = Document.TextBlau + " | " + MySession.AktMitarbeiter.GetKurzname();
                    }
                }
            });

            // The insert result is handled on the main thread because OnAufgabeErstellt may close
            // the window or show an alert.
            CommandCreateAufgabe.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(OnAufgabeErstellt);

            // Load failures only show an error dialog; the tables stay empty and the create
            // command stays blocked unless the type needs no group.
            CommandSelectPersonalakteFreieAufgabeParams.ThrownExceptions.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(ex =>
            {
                drateTro.GlobalPages.DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), ex);
            });
            // The load starts before ArtAufgabe and Document are set, but its result is observed
            // on the main thread, so the result subscriber above normally runs after the constructor
            // has finished and sees both values.
            CommandSelectPersonalakteFreieAufgabeParams.Execute().Subscribe(_ => { }, ex => { });

            // Assigned after all subscriptions exist; no subscriber watches ArtAufgabe itself, it
            // is read later by the execute rule and by the load result handler.
            ArtAufgabe = artAufgabe;
            SetDocument(document);
        }


        /// <summary>
        /// The request is built inside Signal.Start, so it holds the property values at the moment
        /// of execution, not at construction. With no theme or setting selected it sends Guid.Empty
        /// and 0.
        /// </summary>
        private IObservable<LohnResult> InsertPersonalakteFreieAufgabe()
        {
            return Signal.Start(() =>
            {
                var lohnRequest = new LohnRequest
                {
                    QueryParamString = Frage1,
                    BridalorFreieAufgabe = new DataBridalorFreieAufgabeClient
                    {
                        ArtFreieAufgabe                      = ArtAufgabe,
                        FaelligAm                            = FaelligAm,
                        FkMandantLfdNr                       = MySession.AktMandant.MandantLfdNr,
                        FkInternetMandantLohnMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                        GuidThema                        = SelectedThema == null ? Guid.Empty : SelectedThema.Id,
                        Thema                            = SelectedThema,
                        FkBridalorAufgabenEinstellungenLfdNr = SelectedEinstellung == null ? 0 : SelectedEinstellung.BridalorAufgabenEinstellungenLfdNr
                    },
                    LohnPersonalakteDatei = Document
                };

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteFreieAufgabe, lohnRequest);
            });
        }


        /// <summary>
        /// Only the current employee and client from the session identify which settings and groups
        /// the server returns.
        /// </summary>
        private IObservable<LohnResult> SelectPersonalakteFreieAufgabeParams()
        {
            return Signal.Start(() =>
            {
                var lohnRequest = new LohnRequest
                {
                    InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                    MandantLfdNr                    = MySession.AktMandant.MandantLfdNr,
                };

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteFreieAufgabeParams, lohnRequest);
            });
        }

        /// <summary>
        /// The dialog closes only when the server stored the task; otherwise an error is shown and
        /// the dialog stays open with the entered text.
        /// </summary>
        private void OnAufgabeErstellt(LohnResult insertResult)
        {
            // A null result also counts as a failure: null?.Fehlermeldung yields null, which is
            // not equal to KeinFehler.
            if (insertResult?.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                MyRadWindow.AlertAsync("GlobalMessage-FehlerDatenSpeichern");
                return;
            }
            ParentPage?.Close();
        }


        /// <summary>
        /// Only stores the document; it does not rebuild the title, which is built once when the
        /// load result arrives, and does not by itself re-run the execute rule.
        /// </summary>
        internal void SetDocument(DataDmsDocumentLohn document)
        {
            Document = document;
        }
    }
}
