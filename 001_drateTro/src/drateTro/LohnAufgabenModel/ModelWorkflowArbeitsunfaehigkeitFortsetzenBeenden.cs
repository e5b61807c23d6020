/*
 * Backs a payroll task in which an ongoing incapacity for work is either extended or ended. For
 * LoadAufgabe, BeginRefresh fetches the incapacity details and their line items from the web API
 * into _result, and EndRefresh copies them into the bound objects and builds the display title.
 * The certificate checkboxes drive two paths. The paper and child flags set NeedsUpload and let
 * the upload command open a document dialog, while the electronic flags rebuild EAUViewModel. Both
 * paths take their start date from AktArbeitsunfaehigkeitZusatzinfo.ArbeitsunfaehigSeit and fall
 * back to today while it is still unset.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.UserControls;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.LohnMitarbeiterportalPages;
using privoRo.Global;

namespace drateTro.LohnAufgabenModel
{
    /// <summary>
    /// Holds the checkbox state and the loaded incapacity data for one task; the inherited
    /// AktAufgabe is sent with the load request and refreshed from its response.
    /// </summary>
    public class ModelWorkflowArbeitsunfaehigkeitFortsetzenBeenden : ModelLohnAufgabenBase
    {
        /// <summary>
        /// Created once in the constructor and filled in place by CopyFrom, so LoadEAUViewModel and
        /// ExecuteClickUpload always read the same instance; an ArbeitsunfaehigSeit of
        /// DateTime.MinValue is treated as unset and makes both fall back to today.
        /// </summary>
        private DataFehlzeitenArbeitsunfaehigZusatzinfo _aktArbeitsunfaehigkeitZusatzinfo;
        public DataFehlzeitenArbeitsunfaehigZusatzinfo AktArbeitsunfaehigkeitZusatzinfo
        {
            get => _aktArbeitsunfaehigkeitZusatzinfo;
            set => SetProperty(ref _aktArbeitsunfaehigkeitZusatzinfo, value);
        }
        /// <summary>
        /// Not loaded from the server here; the constructor prepares it as an end entry dated
        /// yesterday, and DatumGesundAm reads its DatumVonSoll.
        /// </summary>
        public DataFehlzeitenArbeitsunfaehigZeileClient AktArbeitsunfaehigkeitZeile { get; set; }
        /// <summary>
        /// Filled by Replace in EndRefresh with the lines from the response, keeping the same
        /// collection instance.
        /// </summary>
        public RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient> TableArbeitsunfaehigZeilen { get; set; }
        /// <summary>
        /// These two flags only store their value with change notification; unlike the certificate
        /// flags below they do not call OnCheckboxChanged.
        /// </summary>
        public bool IsCheckedAUVerlaengern
        {
            get => _isCheckedAUVerlaengern;
            set => SetProperty(ref _isCheckedAUVerlaengern, value);
        }
        public bool IsCheckedAUBeenden
        {
            get => _isCheckedAUBeenden;
            set => SetProperty(ref _isCheckedAUBeenden, value);
        }
        /// <summary>
        /// Each certificate flag stores its value first and then calls OnCheckboxChanged, so
        /// NeedsUpload and EAUViewModel are recomputed from the new value; the call runs on every
        /// set, even when the value did not change.
        /// </summary>
        public bool IsAUBescheinigung
        {
            get => _isAUBescheinigung;
            set
            {
                SetProperty(ref _isAUBescheinigung, value);
                OnCheckboxChanged();
            }
        }

        public bool IsAUKindBescheinigung
        {
            get => _isAUKindBescheinigung;
            set
            {
                SetProperty(ref _isAUKindBescheinigung, value);
                OnCheckboxChanged();
            }
        }

        /// <summary>
        /// Derived in OnCheckboxChanged; a value set directly is overwritten the next time any
        /// certificate flag is set.
        /// </summary>
        public bool NeedsUpload
        {
            get => _needsUpload;
            set => SetProperty(ref _needsUpload, value);
        }
        public bool IsEAU
        {
            get => _isEAU;
            set
            {
                SetProperty(ref _isEAU, value);
                OnCheckboxChanged();
            }
        }
        public bool IsEAUKH
        {
            get => _isEAUKH;
            set
            {
                SetProperty(ref _isEAUKH, value);
                OnCheckboxChanged();
            }
        }

        public bool IsEAUArbeitsunfall
        {
            get => _isEAUArbeitsunfall;
            set
            {
                SetProperty(ref _isEAUArbeitsunfall,value);
                OnCheckboxChanged();
            }
        }

        private MySingleFileViewerLohn _currentViewer;

        /// <summary>
        /// Created on first read and reused afterwards; no save handler or extra viewer options are
        /// set on it here.
        /// </summary>
        public MySingleFileViewerLohn CurrentViewer
        {
            get
            {
                if (_currentViewer == null)
                {
                    _currentViewer = new MySingleFileViewerLohn();
                }

                return _currentViewer;

            }
        }

        private ModelMitarbeiterportalArbeitsunfaehigOhneDokument _eauViewModel;

        /// <summary>
        /// The getter fills a null backing field directly, bypassing SetProperty; LoadEAUViewModel
        /// replaces the instance through the setter instead.
        /// </summary>
        public ModelMitarbeiterportalArbeitsunfaehigOhneDokument EAUViewModel
        {
            get => _eauViewModel??=new ModelMitarbeiterportalArbeitsunfaehigOhneDokument();
            set=>SetProperty(ref _eauViewModel, value);
        }

        private DelegateCommand _cmdClickUpload;

        /// <summary>
        /// Built on first access and cached, so every read returns the same command bound to
        /// ExecuteClickUpload.
        /// </summary>
        public DelegateCommand CmdClickUpload
        {
            get
            {
                return _cmdClickUpload ?? (_cmdClickUpload = new DelegateCommand(ExecuteClickUpload));
            }
        }

        /// <summary>
        /// DatumBisIst becomes midnight of the day before the current local date, so a task opened
        /// at any hour today proposes yesterday as the end date. BezeichnungArbeitsunfaehigkeit
        /// stays empty until EndRefresh builds it.
        /// </summary>
        public ModelWorkflowArbeitsunfaehigkeitFortsetzenBeenden(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            AktArbeitsunfaehigkeitZusatzinfo = new DataFehlzeitenArbeitsunfaehigZusatzinfo();
            AktArbeitsunfaehigkeitZeile=new DataFehlzeitenArbeitsunfaehigZeileClient();
            AktArbeitsunfaehigkeitZeile.DatumBisIst=DateTime.Now.AddDays(-1).Date;
            AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile =
                DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.Ende;
            TableArbeitsunfaehigZeilen=new RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient>();
            
            BezeichnungArbeitsunfaehigkeit = "";
        }


        public override void OnConfirm()
        {
            base.OnConfirm();
        }

        /// <summary>
        /// Carries the web API response from BeginRefresh to EndRefresh and holds whatever the last
        /// LoadAufgabe request returned.
        /// </summary>
        private LohnResult _result;

        /// <summary>
        /// Only LoadAufgabe issues a request here; the response is stored in _result but not
        /// applied until EndRefresh.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                var request = new LohnRequest
                {
                    WorkflowAufgabe = AktAufgabe,
                };
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowArbeitsunfaehigkeitsbescheinigungFortsetzenBeenden, request);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                // Copies into the existing objects rather than replacing them; the title is built
                // afterwards because it reads the dates just copied in.
                AktArbeitsunfaehigkeitZusatzinfo.CopyFrom(_result?.FehlzeitenArbeitsunfaehigZusatzinfo);
                TableArbeitsunfaehigZeilen.Replace(_result?.FehlzeitenArbeitsunfaehigZeileClient);
                // The parts are joined by single spaces: translated "KrankVom" text, start date,
                // translated "bis" text, end date, each date in the current culture's short date
                // pattern; an unset date prints as DateTime.MinValue in that pattern.
                BezeichnungArbeitsunfaehigkeit = drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-KrankVom")+" " + 
                                                 AktArbeitsunfaehigkeitZusatzinfo.ArbeitsunfaehigSeit.ToString("d") + 
                                                 " "+Global.MyGlobal.GetTranslation("GlobalHeader-bis")+" "+
                                                 AktArbeitsunfaehigkeitZusatzinfo.ArbeitsunfaehigBis.ToString("d");
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
            }
        }
        public void Select()
        {
        }

        private string _bezeichnungArbeitsunfaehigkeit;
        private int _selectedIndex;
        private bool _isCheckedAUBeenden;
        private bool _isCheckedAUVerlaengern;
        private bool _isAUBescheinigung;
        private bool _isAUKindBescheinigung;
        private bool _needsUpload;
        private bool _isEAU;
        private bool _isEAUKH;
        private bool _isEAUArbeitsunfall;

        public int SelectedIndex
        {
            get => _selectedIndex;
            set => SetProperty(ref _selectedIndex, value);
        }

        public string BezeichnungArbeitsunfaehigkeit
        {
            get => _bezeichnungArbeitsunfaehigkeit;
            set
            {
                SetProperty(ref _bezeichnungArbeitsunfaehigkeit,value);
            }

        }

        private DateTime _datumGesundAm;

        /// <summary>
        /// The first read while unset derives a default: one day before DatumVonSoll if that is set
        /// (a DatumVonSoll on the 12th gives the 11th), otherwise the current local time including
        /// its time of day. The default goes straight into the backing field without notification,
        /// and once set it no longer follows DatumVonSoll.
        /// </summary>
        public DateTime DatumGesundAm
        {
            get
            {
                if (_datumGesundAm == DateTime.MinValue && AktArbeitsunfaehigkeitZeile.DatumVonSoll != DateTime.MinValue)
                {
                    _datumGesundAm = AktArbeitsunfaehigkeitZeile.DatumVonSoll.AddDays(-1);
                }
                else if (_datumGesundAm == DateTime.MinValue)
                {
                    _datumGesundAm = DateTime.Now;
                }
                return _datumGesundAm;
            }
            set => SetProperty(ref _datumGesundAm, value);
        }

        /// <summary>
        /// The paper certificate wins when both paper flags are set, and nothing opens if neither
        /// is. The dialog is modal, and nothing from it is read back into this model afterwards.
        /// </summary>
        private void ExecuteClickUpload(object obj)
        {
            if (IsAUBescheinigung)
            {
                // The nested initializer sets members on the line that the new model already holds
                // rather than creating a new line; it proposes a first certificate from
                // ArbeitsunfaehigSeit, or today if that is unset, up to today's date.
                var vm = new ModelMitarbeiterportalArbeitsunfaehigMitDokument()
                {
                    AktArbeitsunfaehigkeitZeile =
                    {
                        DatumVonIst = AktArbeitsunfaehigkeitZusatzinfo.ArbeitsunfaehigSeit == DateTime.MinValue
                            ? DateTime.Now.Date
                            : AktArbeitsunfaehigkeitZusatzinfo.ArbeitsunfaehigSeit,
                        DatumBisIst = DateTime.Now.Date,
                        ArtArbeitsunfaehigkeitZeile=DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.Arbeitsunfaehigkeitsbescheinigung,
                        ArtBescheinigung = DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung.Erstbescheinigung,
                    }
                };
                new DlgMitarbeiterportalArbeitsunfaehigkeitMitDokument(vm).ShowDialog();

            }
            else if(IsAUKindBescheinigung)
            {
                // Same proposal as the paper branch, except that the line type is
                // KrankmeldungKindKrank.
                var vm = new ModelMitarbeiterportalArbeitsunfaehigMitDokument()
                {
                    AktArbeitsunfaehigkeitZeile =
                    {
                        DatumVonIst = AktArbeitsunfaehigkeitZusatzinfo.ArbeitsunfaehigSeit == DateTime.MinValue
                            ? DateTime.Now.Date
                            : AktArbeitsunfaehigkeitZusatzinfo.ArbeitsunfaehigSeit,
                        DatumBisIst = DateTime.Now.Date,
                        ArtArbeitsunfaehigkeitZeile =
                            DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile
                                .KrankmeldungKindKrank,
                        ArtBescheinigung =
                            DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung.Erstbescheinigung,
                    }
                };
                new DlgMitarbeiterportalArbeitsunfaehigkeitMitDokument(vm).ShowDialog();
            }
        }

        /// <summary>
        /// An upload is needed only for the paper or child certificate flags; the electronic flags
        /// are handled by LoadEAUViewModel instead.
        /// </summary>
        private void OnCheckboxChanged()
        {
            // Example: clearing IsAUBescheinigung while IsAUKindBescheinigung is still set keeps
            // NeedsUpload true.
            if (IsAUBescheinigung || IsAUKindBescheinigung)
            {
                NeedsUpload = true;
            }
            else
            {
                NeedsUpload=false;
            }

            // Runs for every flag change, electronic or not, so EAUViewModel is rebuilt even when
            // only a paper flag toggles while an electronic flag stays set.
            LoadEAUViewModel();
        }

        /// <summary>
        /// Each call with any electronic flag set discards the previous EAUViewModel and the values
        /// entered in it and builds a new one; with none set, the previous instance, header
        /// included, is left unchanged.
        /// </summary>
        public void LoadEAUViewModel()
        {
            if (IsEAU || IsEAUKH || IsEAUArbeitsunfall)
            {
                EAUViewModel = new ModelMitarbeiterportalArbeitsunfaehigOhneDokument();
                // The planned range runs from ArbeitsunfaehigSeit, or today if unset, to today; an
                // incapacity known since three days ago gives a range starting three days back and
                // ending today.
                EAUViewModel.AktArbeitsunfaehigkeitZeile.DatumVonSoll =
                    AktArbeitsunfaehigkeitZusatzinfo.ArbeitsunfaehigSeit == DateTime.MinValue
                        ? DateTime.Now.Date
                        : AktArbeitsunfaehigkeitZusatzinfo.ArbeitsunfaehigSeit;
                EAUViewModel.AktArbeitsunfaehigkeitZeile.DatumBisSoll = DateTime.Now.Date;
                EAUViewModel.AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile =
                    DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile
                        .ElektronischeArbeitsunfaehigkeitsbescheinigung;
                // The first set flag decides header and request reason.
                if (IsEAU)
                {
                    EAUViewModel.Header = Global.MyGlobal.GetTranslation("GlobalHeader-ElektronischeArbeitsunfaehigkeitsbescheinigung");
                    EAUViewModel.AktArbeitsunfaehigkeitZeile.GrundAbfrage =
                        DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage
                            .KrankheitVertragsarztVertragszahnarzt;
                }
                else if (IsEAUKH)
                {
                    // Reached only when IsEAU is false, so with IsEAUKH and IsEAUArbeitsunfall
                    // both set, the GlobalHeader-BesuchHausarztElektronisch header and the
                    // StationaereKrankenhausbehandlung reason are used.
                    EAUViewModel.Header = Global.MyGlobal.GetTranslation("GlobalHeader-BesuchHausarztElektronisch");
                    EAUViewModel.AktArbeitsunfaehigkeitZeile.GrundAbfrage =
                        DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage
                            .StationaereKrankenhausbehandlung;
                }
                else if (IsEAUArbeitsunfall)
                {
                    EAUViewModel.Header = Global.MyGlobal.GetTranslation("GlobalHeader-ArztbesuchArbeitsunfallElektronisch");
                    EAUViewModel.AktArbeitsunfaehigkeitZeile.GrundAbfrage =
                        DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage
                            .ArbeitsunfallBerufskrankheit;
                }
            }
        }
    }
}
