/*
 * View model for a dialog that creates a new settings record for a chosen template. The user picks
 * a template from the list given to the constructor and, for some templates, a sub-template.
 * CommandErstellen then sends an insert request for that template to WebApiLohn. Picking a
 * template refills SubTemplates and sets IsSubTemplateVisible, and the same two selections decide
 * whether the command can run. When a result arrives, the matching section is copied into
 * LohnEinstellungenBase on the main thread and ParentPage, if set, is closed; IsBusy mirrors the
 * command's execution state.
 */
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static privoRo.Global.MyGlobalEnums;
using DataLohnAuswertungEinstellungenBase = privoRo.Lohn.Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenBase;

namespace drateTro.LohnAuswertungenNeu
{
    /// <summary>
    /// All behaviour is wired in the constructor through reactive pipelines on its own properties,
    /// so those properties must be changed through their setters for the pipelines to notice.
    /// </summary>
    public class ModelLohnAuswertungEinstellungErstellen : BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// Part of IMyModelBackgroundWorker; this model does no work when a background refresh
        /// begins.
        /// </summary>
        public void BeginRefresh(eAction action)
        {
        }

        /// <summary>
        /// Part of IMyModelBackgroundWorker; this model does no work when a background refresh
        /// ends.
        /// </summary>
        public void EndRefresh(eAction action)
        {
        }

        /// <summary>
        /// The passed list is the only source of template choices. The owner assigns ParentPage
        /// after construction if the dialog should close once the command returns.
        /// </summary>
        public ModelLohnAuswertungEinstellungErstellen(List<DataCombobox<eAuswertungTemplate>> listTemplatesWriteAccess)
        {
            Templates = new Telerik.Windows.Data.RadObservableCollection<DataCombobox<eAuswertungTemplate>>(listTemplatesWriteAccess);

            SubTemplates = new Telerik.Windows.Data.RadObservableCollection<DataCombobox<eAuswertungSubTemplate>>();

            // Starts with an empty instance so the view has something to bind before the first
            // create; later results are copied into this same instance by CopyFrom rather than
            // replacing it.
            LohnEinstellungenBase = new DataLohnAuswertungEinstellungenBase();

            // Null selections are filtered out, so clearing the template leaves the previous
            // sub-template list and visibility as they were. ObserveOn keeps the collection
            // changes on the main thread.
            this.WhenAnyValue(x => x.SelectedTemplate).Where(x => x != null).ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(x =>
            {
                // Cleared first so entries from the previously selected template never mix with
                // the new list.
                SubTemplates.Clear();
                // Only Reisekosten, Statistikliste, Lohnentwicklung and Buchungsliste get a
                // sub-template list. Every other template hides the picker and leaves the list
                // empty, including MitarbeiterlisteMaui and LohnwerteInZeilen, which fall to
                // default.
                switch (x?.Wert)
                {
                    case eAuswertungTemplate.Reisekosten:
                        IsSubTemplateVisible = true;
                        SubTemplates.AddRange(TableAuswertungSubTemplateReisekosten);
                        break;
                    case eAuswertungTemplate.Statistikliste:
                        IsSubTemplateVisible = true;
                        SubTemplates.AddRange(TableAuswertungSubTemplateStatistikliste);
                        break;
                    case eAuswertungTemplate.Lohnentwicklung:
                        IsSubTemplateVisible = true;
                        SubTemplates.AddRange(TableAuswertungSubTemplateLohnentwicklung);
                        break;
                    case eAuswertungTemplate.BetrieblicheAltersvorsorge:
                        IsSubTemplateVisible = false;
                        break;
                    case eAuswertungTemplate.Arbeitsmittel:
                        IsSubTemplateVisible = false;
                        break;
                    case eAuswertungTemplate.Buchungsliste:
                        SubTemplates.AddRange(TableAuswertungSubTemplateBuchungsliste);
                        IsSubTemplateVisible = true;

                        break;
                    default:
                        IsSubTemplateVisible = false;
                        break;
                }
            });


            // Produces the enabled state of CommandErstellen from both selections. Templates that
            // show a sub-template list also need a sub-template; MitarbeiterlisteMaui,
            // LohnwerteInZeilen, BetrieblicheAltersvorsorge and Arbeitsmittel need only the
            // template. Example: Statistikliste with no sub-template yields false, so the command
            // stays disabled until one is picked.
            var canExecute = this.WhenAnyValue(x => x.SelectedTemplate, x => x.SelectedSubTemplate, (auswertungTemplate, auswertungSubTemplate) =>
            {
                if (auswertungTemplate == null)
                    return false;

                switch (auswertungTemplate.Wert)
                {
                    case eAuswertungTemplate.MitarbeiterlisteMaui:
                        return true;

                    case eAuswertungTemplate.Lohnentwicklung:
                        return auswertungSubTemplate != null;

                    case eAuswertungTemplate.LohnwerteInZeilen:
                        return true;

                    case eAuswertungTemplate.Statistikliste:
                        return auswertungSubTemplate != null;

                    case eAuswertungTemplate.Reisekosten:
                        return auswertungSubTemplate != null;

                    case eAuswertungTemplate.BetrieblicheAltersvorsorge:
                        return true;

                    case eAuswertungTemplate.Arbeitsmittel:
                        return true;

                    case eAuswertungTemplate.Buchungsliste:
                        return auswertungSubTemplate != null;


                    // Any template not named above can never be created.
                    default:
                        return false;
                }
            });

            // Builds a LohnRequest with exactly one settings section filled for the selected
            // template. Each section carries the template and MySession.AktMandant.MandantLfdNr.
            // The request is sent with the insert command that matches that section, and the web
            // API reply becomes the command's output.
            CommandErstellen = ReactiveCommand.CreateFromObservable<RxVoid, LohnResult>(_ => Signal.Start(() =>
            {
                var lohnRequest = new LohnRequest();
                var lohnResult = new LohnResult();

                // With no template, or a template none of the cases handle, the web API is not
                // called and an empty LohnResult is returned.
                if (SelectedTemplate != null)
                {
                    switch (SelectedTemplate.Wert)
                    {
                        case eAuswertungTemplate.MitarbeiterlisteMaui:
                            lohnRequest.LohnAuswertungEinstellungenMitarbeiterlisteMaui = new DataLohnAuswertungEinstellungenMitarbeiterlisteMaui
                            {
                                Auswertung = SelectedTemplate.Wert,
                                FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                            };
                            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenMitarbeiterlisteMaui, lohnRequest);

                        // A null sub-template is sent as eAuswertungSubTemplate.Standard, here and
                        // in every later case that sets AuswertungUntertyp.
                        case eAuswertungTemplate.Lohnentwicklung:
                            lohnRequest.LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung = new DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung
                            {
                                Auswertung = SelectedTemplate.Wert,
                                AuswertungUntertyp = SelectedSubTemplate == null ? eAuswertungSubTemplate.Standard : SelectedSubTemplate.Wert,
                                FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                            };
                            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenLohnentwicklung, lohnRequest);

                        case eAuswertungTemplate.LohnwerteInZeilen:
                            lohnRequest.LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen = new DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen
                            {
                                Auswertung = SelectedTemplate.Wert,
                                FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                            };
                            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenLohnwerteInZeilen, lohnRequest);

                        case eAuswertungTemplate.Statistikliste:
                            lohnRequest.LohnAuswertungEinstellungenStatistikliste = new DataLohnAuswertungEinstellungenStatistikliste
                            {
                                Auswertung = SelectedTemplate.Wert,
                                AuswertungUntertyp = SelectedSubTemplate == null ? eAuswertungSubTemplate.Standard : SelectedSubTemplate.Wert,
                                FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                            };
                            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenStatistikliste, lohnRequest);
                        case eAuswertungTemplate.Reisekosten:
                            lohnRequest.LohnAuswertungEinstellungenReisekosten = new DataLohnAuswertungEinstellungenReisekosten
                            {
                                Auswertung = SelectedTemplate.Wert,
                                AuswertungUntertyp = SelectedSubTemplate == null ? eAuswertungSubTemplate.Standard : SelectedSubTemplate.Wert,
                                FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                            };
                            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenReisekosten, lohnRequest);
                        // BetrieblicheAltersvorsorge and Arbeitsmittel have no sub-template list,
                        // yet they still send AuswertungUntertyp, taken from SelectedSubTemplate
                        // or Standard when it is null.
                        case eAuswertungTemplate.BetrieblicheAltersvorsorge:
                            lohnRequest.LohnAuswertungEinstellungenBetrieblicheAltersvorsorge = new DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge
                            {
                                Auswertung = SelectedTemplate.Wert,
                                AuswertungUntertyp = SelectedSubTemplate == null ? eAuswertungSubTemplate.Standard : SelectedSubTemplate.Wert,
                                FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                            };
                            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenBetrieblicheAltersvorsorge, lohnRequest);
                        case eAuswertungTemplate.Arbeitsmittel:
                            lohnRequest.LohnAuswertungEinstellungenArbeitsmittel = new DataLohnAuswertungEinstellungenArbeitsmittel
                            {
                                Auswertung = SelectedTemplate.Wert,
                                AuswertungUntertyp = SelectedSubTemplate == null ? eAuswertungSubTemplate.Standard : SelectedSubTemplate.Wert,
                                FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                            };
                            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenArbeitsmittel, lohnRequest);

                        case eAuswertungTemplate.Buchungsliste:
                            lohnRequest.LohnAuswertungEinstellungenBuchungsliste = new DataLohnAuswertungEinstellungenBuchungsliste
                            {
                                Auswertung = SelectedTemplate.Wert,
                                AuswertungUntertyp = SelectedSubTemplate == null ? eAuswertungSubTemplate.Standard : SelectedSubTemplate.Wert,
                                FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                            };
                            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenBuchungsliste, lohnRequest);

                    }
                }
                return new LohnResult();
            }), canExecute);



                        // Runs on the main thread for each command result. The section to read is
                        // chosen by SelectedTemplate at the moment the result arrives, so it has
                        // to match the section the request case filled. lohnResult?. passes null
                        // along when the whole result is null.
                        CommandErstellen.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(lohnResult =>
                        {
                            switch (SelectedTemplate?.Wert)
                            {
                                case eAuswertungTemplate.MitarbeiterlisteMaui:
                                    LohnEinstellungenBase.CopyFrom(lohnResult?.LohnAuswertungEinstellungenMitarbeiterlisteMaui);
                                    break;

                                case eAuswertungTemplate.Lohnentwicklung:
                                    LohnEinstellungenBase.CopyFrom(lohnResult?.LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung);
                                    break;

                                case eAuswertungTemplate.LohnwerteInZeilen:
                                    LohnEinstellungenBase.CopyFrom(lohnResult?.LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen);
                                    break;

                                case eAuswertungTemplate.Statistikliste:
                                    LohnEinstellungenBase.CopyFrom(lohnResult?.LohnAuswertungEinstellungenStatistikliste);
                                    break;
                                case eAuswertungTemplate.Reisekosten:
                                    LohnEinstellungenBase.CopyFrom(lohnResult?.LohnAuswertungEinstellungenReisekosten);
                                    break;
                                case eAuswertungTemplate.BetrieblicheAltersvorsorge:
                                    LohnEinstellungenBase.CopyFrom(lohnResult?.LohnAuswertungEinstellungenBetrieblicheAltersvorsorge);
                                    break;
                                case eAuswertungTemplate.Arbeitsmittel:
                                    LohnEinstellungenBase.CopyFrom(lohnResult?.LohnAuswertungEinstellungenArbeitsmittel);
                                    break;
                                case eAuswertungTemplate.Buchungsliste:
                                    LohnEinstellungenBase.CopyFrom(lohnResult?.LohnAuswertungEinstellungenBuchungsliste);
                                    break;


                            }
                // Closes after every result, including the empty one returned when no case
                // matched; without ParentPage the dialog stays open.
                if(ParentPage != null)
                            ParentPage.Close();

                        });
            // IsExecuting is true from the start of a run until it completes, so IsBusy lets the
            // view show progress for the whole web call.
            CommandErstellen.IsExecuting.Subscribe(b => IsBusy = b);
        }


        #region Properties

        Telerik.Windows.Data.RadObservableCollection<DataCombobox<eAuswertungTemplate>> _templates;
        public Telerik.Windows.Data.RadObservableCollection<DataCombobox<eAuswertungTemplate>> Templates
        {
            get { return _templates; }
            set { SetProperty(ref _templates, value); }
        }

        /// <summary>
        /// Observed by both constructor pipelines. Changing it refills SubTemplates, re-evaluates
        /// whether the command can run, and later decides which result section is copied.
        /// </summary>
        DataCombobox<eAuswertungTemplate> _selectedTemplate;
        public DataCombobox<eAuswertungTemplate> SelectedTemplate
        {
            get { return _selectedTemplate; }
            set { SetProperty(ref _selectedTemplate, value); }
        }

        /// <summary>
        /// Receives the settings returned by the last create. It is non-null from the constructor
        /// onward unless replaced through this setter.
        /// </summary>
        DataLohnAuswertungEinstellungenBase _lohnEinstellungenBase;
        public DataLohnAuswertungEinstellungenBase LohnEinstellungenBase
        {
            get { return _lohnEinstellungenBase; }
            set { SetProperty(ref _lohnEinstellungenBase, value); }
        }
        /// <summary>
        /// Required by the command's enable check for templates that show a sub-template list; when
        /// null, Standard is sent.
        /// </summary>
        DataCombobox<eAuswertungSubTemplate> _selectedSubTemplate;
        public DataCombobox<eAuswertungSubTemplate> SelectedSubTemplate
        {
            get { return _selectedSubTemplate; }
            set { SetProperty(ref _selectedSubTemplate, value); }
        }

        /// <summary>
        /// Set by the SelectedTemplate pipeline; true exactly for the four templates that fill
        /// SubTemplates.
        /// </summary>
        bool _isSubTemplateVisible;
        public bool IsSubTemplateVisible
        {
            get { return _isSubTemplateVisible; }
            set { SetProperty(ref _isSubTemplateVisible, value); }
        }
        /// <summary>
        /// The constructor creates one instance and the template pipeline clears and refills it, so
        /// bindings to this collection keep seeing the current list.
        /// </summary>
        Telerik.Windows.Data.RadObservableCollection<DataCombobox<eAuswertungSubTemplate>> _subTemplates;
        public Telerik.Windows.Data.RadObservableCollection<DataCombobox<eAuswertungSubTemplate>> SubTemplates
        {
            get { return _subTemplates; }
            set { SetProperty(ref _subTemplates, value); }
        }


        /// <summary>
        /// Driven only by CommandErstellen.IsExecuting.
        /// </summary>
        bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set { SetProperty(ref _isBusy, value); }
        }
        #endregion Properties

        #region Methods

        #endregion Methods


        #region Commands

        /// <summary>
        /// Takes no input and emits the LohnResult from the web API. It is enabled only while the
        /// constructor's enable check yields true.
        /// </summary>
        public ReactiveCommand<RxVoid, LohnResult> CommandErstellen { get; }


        #endregion Commands
        /// <summary>
        /// Page hosting this model, assigned by the owner and closed after each command result. It
        /// may stay null, in which case nothing is closed.
        /// </summary>
        public PageLohnAuswertungEinstellungErstellen ParentPage { get; set; }

    }
}
