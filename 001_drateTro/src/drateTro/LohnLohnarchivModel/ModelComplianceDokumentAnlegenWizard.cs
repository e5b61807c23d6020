/*
 * Runs a wizard that loads the lookup data for a compliance master document and then saves and
 * activates that document through the Lohn web API. Initialize sends one request, and its result
 * is applied on the main thread to the shared tables, to Step1's document-type list and to Step2's
 * employee list. Complete gathers the uploaded file, the signature box, the push message and the
 * selected employees from Step1 and Step2 into AktDokument and the request, inserts the document,
 * and then activates it. AktDokument is the shared state: Initialize copies a loaded document into
 * it and Complete changes it in place before each send.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using privoRo.Lohn;
using privoRo.Lohn.Compliance;
using privoRo.Lohn.Dokumentvorlagen;
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelComplianceDokumentAnlegenWizard : BindableBase
    {
        /// <summary>
        /// The collections are created once here and later filled only through Replace, because the
        /// properties are get-only and views bound to them keep the same instances.
        /// </summary>
        public ModelComplianceDokumentAnlegenWizard()
        {
            AktDokument = new DataComplianceStammDokument();
            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
            TableMandantenAlle = new RadObservableCollection<DataLohnMandant>();
            TableMandantenSelected = new RadObservableCollection<DataComplianceStammDokumentMandant>();
            TableArtUnterschrift = new RadObservableCollection<DataCombobox<DataComplianceStammDokument.eArtUnterschrift>>(DataComplianceStammDokument.TableArtUnterschrift);

            // Keeps four of the enum values, in the order Enum.GetValues yields them; the result
            // is a lazy Where query and is evaluated again on each enumeration.
            TableArtVorlagen = new List<DataComplianceStammDokument.eArtVorlage>(((DataComplianceStammDokument.eArtVorlage[])Enum.GetValues(typeof(DataComplianceStammDokument.eArtVorlage))))
                .Where(a => a == DataComplianceStammDokument.eArtVorlage.Rahmenvorlage || a == DataComplianceStammDokument.eArtVorlage.Einzelvorlage ||
                            a == DataComplianceStammDokument.eArtVorlage.Kündigungsvorlage_Datenschutz || a == DataComplianceStammDokument.eArtVorlage.Entsperrvorlage);
            TableSonderfunktionen = DataComplianceStammDokument.TableSonderfunktionen;

            Step1 = new ModelComplianceDokumentStep1();
            Step2 = new ModelComplianceDokumentStep2();
            Step3 = new ModelComplianceDokumentStep3();

            CommandInitialize = ReactiveCommand.CreateFromObservable(Initialize);
            CommandComplete = ReactiveCommand.CreateFromObservable(Complete);

            // Results are moved to the main-thread scheduler before they touch the bound
            // collections and step models.
            CommandInitialize.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                // A null result leaves every table, Step1, Step2 and AktDokument unchanged.
                if (result == null) return;

                // A missing list becomes an empty sequence, so Replace clears the table instead of
                // keeping stale rows.
                TableMitarbeiter.Replace(result.MitarbeiterlisteEnterprise ?? Enumerable.Empty<DataLohnMitarbeiterlisteEnterprise>());
                TableMandantenAlle.Replace(result.LohnMandantenliste ?? Enumerable.Empty<DataLohnMandant>());

                if (result.BridalorDokumenttypen != null)
                {
                    // The whole Step1 list is replaced; when no document types come back, the
                    // previous list is kept.
                    Step1.TableDokumenttypAuswahl = result.BridalorDokumenttypen.Select(d => new DataComboboxAuswahl<int>()
                    {
                        Wert = d.BridalorDokumenttypLfdNr, Bezeichnung = d.BezeichnungGlobal
                    }).ToList();
                }

                // Only the first returned document is used, and it is copied into the existing
                // instance, so AktDokument keeps pointing at the same object.
                if (result.ComplianceStammDokument?.Count > 0)
                {
                    DataComplianceStammDokument dokument = result.ComplianceStammDokument.First();
                    AktDokument.CopyFrom(dokument);
                }

                if (result.ComplianceStammDokumentMandanten != null)
                {
                    TableMandantenSelected.Replace(result.ComplianceStammDokumentMandanten);
                }

                // TableVorlagen keeps its previous value when the result has no templates.
                if (result.Dokumentvorlagen != null) TableVorlagen = result.Dokumentvorlagen;

                // Step2 starts with an empty compliance list and the full enterprise employee
                // list; the employee list falls back to empty like the table above.
                Step2.SetMitarbeiter(Enumerable.Empty<DataLohnMitarbeiterlisteCompliance>(),
                    result.MitarbeiterlisteEnterprise ?? Enumerable.Empty<DataLohnMitarbeiterlisteEnterprise>());
            });

            // Both commands write the same flag, so the latest execution state emitted by either
            // command decides IsBusy.
            CommandInitialize.IsExecuting.Subscribe(isBusy => { IsBusy = isBusy; });
            CommandComplete.IsExecuting.Subscribe(isBusy => { IsBusy = isBusy; });
        }

        private IObservable<LohnResult?> Initialize()
        {
            return Signal.Start(() =>
            {
                // The select request carries a new, empty document and sets QueryParamBool1; the
                // server decides what these mean.
                LohnRequest request = new LohnRequest
                {
                    ComplianceStammDokument = new DataComplianceStammDokument(),
                    QueryParamBool1 = true
                };

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectComplianceStammDokumente, request);
            });
        }

        private IObservable<LohnResult?> Complete()
        {
            return Signal.Start(() =>
                {
                    // The request holds the same object as AktDokument, so the signature and
                    // push-message changes made further down still reach the insert.
                    LohnRequest request = new LohnRequest
                    {
                        ComplianceStammDokument = AktDokument
                    };

                    // The group number comes from the client in the current session.
                    request.ComplianceStammDokument.FkBridalorMandantGruppeLfdNr = MySession.AktMandant
                    .BridalorMandantGruppeLfdNr;

                    // Only the first file is sent. With no files, Content and the file entry stay
                    // unset.
                    if (Step1.Files?.Count > 0)
                    {
                        ComplianceFileItem file = Step1.Files.First();
                        request.Content = file.Content;
                        request.LohnPersonalakteDatei = new DataDmsDocumentLohn {Dateiname = file.FileName};
                    }

                    if (Step1.IsSignaturePlaced)
                    {
                        // Step1 counts pages from zero and the document from one, so index 0 is
                        // stored as page 1. The int casts truncate, for example an X of 12.7
                        // becomes 12.
                        AktDokument.SignaturePage = Step1.SignaturePageIndex + 1;
                        AktDokument.SignatureLocationX = (int)Step1.SignatureRect.X;
                        AktDokument.SignatureLocationY = (int)Step1.SignatureRect.Y;
                        AktDokument.SignatureLocationWidth = (int)Step1.SignatureRect.Width;
                        AktDokument.SignatureLocationHeight = (int)Step1.SignatureRect.Height;
                    }

                    // Without a push message the text is cleared, so no text copied in during
                    // Initialize is sent.
                    if (Step1.SendPushNachricht)
                    {
                        AktDokument.PushNachricht.BezeichnungDeutsch = Step1.PushNachrichtText;
                    }
                    else
                    {
                        AktDokument.PushNachricht.ClearBezeichnung();
                    }

                    // An empty selection sends an empty list of employee numbers.
                    request.InternetMandantMitarbeiterListeLfdNr = Step2.SelectedMitarbeiter.Select(m => m.InternetMandantLohnMitarbeiterLfdNr)
                    .ToList();
                    

                    request.ComplianceStammDokument.FkBridalorMandantGruppeLfdNr = MySession.AktMandant
                    .BridalorMandantGruppeLfdNr;

                    LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertComplianceStammDokument, request);

                    // Zero stands for "no number returned", whether the result, its list or its
                    // first item is missing. In that case no activation is sent and the insert
                    // result is returned to the caller.
                    int dokumentLfdNr = result?.ComplianceStammDokument?.FirstOrDefault()?.ComplianceStammDokumentLfdNr ?? 0;
                    if (dokumentLfdNr > 0)
                    {
                        // Storing the new number lets the activation request refer to the document
                        // that was just inserted.
                        AktDokument.ComplianceStammDokumentLfdNr = dokumentLfdNr;
                    }
                    else
                    {
                        return result;
                    }

                    // Activation sends the updated document together with the session's client
                    // number.
                    LohnRequest activateRequest = new LohnRequest
                    {
                        ComplianceStammDokument = AktDokument,
                        MandantLfdNr = MySession.AktMandant.MandantLfdNr
                    };

                    // After a successful insert, the caller sees only the activation result.
                    return WebApiLohn.Execute(LohnRequestXamarin.eCommand.ActivateComplianceStammDokument, activateRequest);
                });
        }

        //---------------------
        //Properties
        //---------------------

        public ModelComplianceDokumentStep1 Step1 { get; }
        public ModelComplianceDokumentStep2 Step2 { get; }
        public ModelComplianceDokumentStep3 Step3 { get; }

        public DataComplianceStammDokument AktDokument
        {
            get => _aktDokument;
            set => SetProperty(ref _aktDokument, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; }
        
        public RadObservableCollection<DataLohnMandant> TableMandantenAlle { get; }

        public RadObservableCollection<DataComplianceStammDokumentMandant> TableMandantenSelected { get; }

        public RadObservableCollection<DataCombobox<DataComplianceStammDokument.eArtUnterschrift>>
            TableArtUnterschrift { get; }

        public IEnumerable<DataComplianceStammDokument.eArtVorlage> TableArtVorlagen { get; }

        public ObservableCollection<DataCombobox<DataComplianceStammDokument.eSonderFilter>> TableSonderfunktionen
        {
            get;
        }
        
        /// <summary>
        /// Stays null until Initialize returns templates.
        /// </summary>
        public List<DataDokumentvorlage>? TableVorlagen
        {
            get => _tableVorlagen;
            set => SetProperty(ref _tableVorlagen, value);
        }

        /// <summary>
        /// Both commands take no input and emit the server result, which can be null; the result
        /// handling for Initialize is set up in the constructor.
        /// </summary>
        public ReactiveCommand<RxVoid, LohnResult?> CommandInitialize { get; }
        public ReactiveCommand<RxVoid, LohnResult?> CommandComplete { get; }

        //---------------------
        //Variables
        //---------------------
        private DataComplianceStammDokument _aktDokument;
        private bool _isBusy;
        
        private List<DataDokumentvorlage>? _tableVorlagen;
    }
}
