/*
 * Drives a page for recording an incapacity-to-work case: it loads the case's lines, absence keys,
 * an employee list and extra info through WebApiLohn, and turns the chosen certificate kind into
 * field visibility, an upload requirement and step-bar marks. Server calls run in BeginRefresh on
 * the background worker, and EndRefresh then applies the results to bindable collections on the
 * calling side. The fields _result1, _request1 and _request2 carry data from one phase to the
 * other, so BeginRefresh must finish before the matching EndRefresh. Choosing a kind through
 * CommandSelectAUArt and any refresh both end in UpdateUI, which recomputes the dependent flags
 * from SelectedMenuArt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn.Fehlzeiten;
using drateTro.LohnPersonalaktePages;
using Telerik.Windows.Controls;
using drateTro.WebApi;
using privoRo.Lohn;
using drateTro.UserControls;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.DragDrop;
using Telerik.Windows.Controls.Primitives;
using System.Runtime.CompilerServices;
using drateTro.GlobalPages;
using privoRo;
using MyGlobal = drateTro.Global.MyGlobal;
using DlgMitarbeiterAuswaehlen = drateTro.LohnPersonalaktePages.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteArbeitsunfaehigkeitNeuEdit : ModelPersonalakteBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// Result of the last call made in BeginRefresh, read by EndRefresh; it is cleared at the
        /// start of every BeginRefresh.
        /// </summary>
        private LohnResult _result1;
        /// <summary>
        /// Prepared request that BeginRefresh sends for ChangeLine and RemoveLine, using the
        /// command stored in the request itself.
        /// </summary>
        private LohnRequest _request1;
        /// <summary>
        /// Single-line request built by InitSelectZeile; it stays null when no usable line was
        /// given, and then ChangeLine sends nothing extra.
        /// </summary>
        private LohnRequest _request2;

        private bool _isReadOnly;
        private bool _isVertretungAbfragen;
        private bool _isGrundAbfragen;
        private bool _isKategorieAbfragen;
        private bool _isArtAbfragen;
        private bool _isGenehmigungArbeitnehmerAbfragen;
        private bool _datumVonIstVisible;
        private bool _datumBisIstVisible;
        private bool _datumSollVisible;
        private bool _datumGesundAmVisible;
        private bool _isComboboxArbeitsunfaehig;
        private bool _isComboboxKindKrank;
        private bool _isComboboxAlleAuArten;
        private string _bezeichnungDatumVon;
        private string _bezeichnungDatumBis;
        private DateTime _datumVon;
        private DateTime _datumBis;
        private RadObservableCollection<AUArt> _AUArtAuswahl;
        private RadObservableCollection<DataFehlzeitenStammAusfallschluessel> _tableAusfallschluesselAlle;
        private RadObservableCollection<BridalorStepProgressBarItem> _steps;
        private AUArt _selectedAUArt;
        private DelegateCommand _commandSelectAUArt;
        private DelegateCommand _commandUploadFile;
        private bool _isDatumBlockVisible;
        private string _bemerkung;
        private bool _isAusfallschluesselAbfragen;

        /// <summary>
        /// Sets the defaults a new, empty case starts with: all lists empty, no question blocks
        /// shown, the from/to date pickers visible and both dates set to today.
        /// </summary>
        public ModelPersonalakteArbeitsunfaehigkeitNeuEdit()
        {
            TableMitarbeiterliste = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
            TableArbeitsunfaehigZeilen = new RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient>();
            TableAusfallschluesselAlle = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            TableAusfallschluesselKindKrank = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            TableAusfallschluesselArbeitsunfaehig = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();

            // Copies the shared reason list into this model's own collection, then drops the
            // Unbekannt entry so it cannot be offered as a choice; only the first such entry is
            // removed.
            TableGrundAbfragen.AddRange(DataFehlzeitenArbeitsunfaehigZeile.TableGrundAbfrage);
            if (TableGrundAbfragen.Any(a => a.Wert == DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage.Unbekannt))
            {
                TableGrundAbfragen.Remove(TableGrundAbfragen.FirstOrDefault(a => a.Wert == DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage.Unbekannt));
            }

            IsReadOnly = false;

            IsGrundAbfragen = false;
            IsKategorieAbfragen = false;
            IsVertretungAbfragen = false;
            IsArtAbfragen = false;
            IsGenehmigungArbeitnehmerAbfragen = false;

            IsComboboxArbeitsunfaehig = true;
            IsComboboxKindKrank = false;
            IsComboboxAlleAuArten = false;

            DatumSollVisible = false;
            DatumVonIstVisible = true;
            DatumBisIstVisible = true;
            DatumGesundAmVisible = false;

            #region Zusatzinfo
            AktZusatzinfo = new DataFehlzeitenArbeitsunfaehigZusatzinfo();
            #endregion

            // A fresh case object, so BeginRefresh always has an object to stamp the session's ids
            // onto.
            AktArbeitsunfaehigkeit = new DataFehlzeitenArbeitsunfaehigClient();
            AktDocumentLohn = null;

            _result1 = null;

            MenuAUArtAuswahl.Add(new AUArt() { Auswahl = 1, Title = MyGlobal.GetTranslation("GlobalHeader-OhneAUBescheinigung"), IsEnabled = true });
            MenuAUArtAuswahl.Add(new AUArt() { Auswahl = 2, Title = MyGlobal.GetTranslation("GlobalHeader-MitAUBescheinigungPapier"), IsEnabled = true });
            // The electronic option is enabled only when the extra info allows retrieval. After the
            // extra info is loaded, EndRefresh replaces this entry when the value differs.
            MenuAUArtAuswahl.Add(new AUArt() { Auswahl = 3, Title = MyGlobal.GetTranslation("GlobalHeader-MitAUBescheinigungEAU"), IsEnabled = AktZusatzinfo.IsElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar });

            // Only the date part of the current local time is kept, so both pickers start at
            // midnight of today.
            DatumVon = DateTime.Now.Date;
            DatumBis = DateTime.Now.Date;
            // Listens to this model's own notifications so that a change of IsDatumBlockVisible
            // re-runs UpdateUI.
            PropertyChanged += ModelPersonalakteArbeitsunfaehigkeitNeuEdit_PropertyChanged;
        }

        /// <summary>
        /// Reacts only to IsDatumBlockVisible; UpdateUI itself sets that property, so a
        /// notification it raises also leads back here.
        /// </summary>
        private void ModelPersonalakteArbeitsunfaehigkeitNeuEdit_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsDatumBlockVisible))
            {
                UpdateUI();
            }
        }

        /// <summary>
        /// Translated captions for the three certificate kinds, read statically; they use the same
        /// keys as the menu entries built in the constructor.
        /// </summary>
        public static string GlobalHeaderOhneAUBescheinigung => MyGlobal.GetTranslation("GlobalHeader-OhneAUBescheinigung");
        public static string GlobalHeaderMitAUBescheinigungPapier => MyGlobal.GetTranslation("GlobalHeader-MitAUBescheinigungPapier");
        public static string GlobalHeaderMitAUBescheinigungEAU => MyGlobal.GetTranslation("GlobalHeader-MitAUBescheinigungEAU");


        /// <summary>
        /// Runs the server calls for one worker action; each branch tests its action on its own,
        /// and RefreshDocument may return early.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so that an action which makes no call leaves EndRefresh with no stale
            // result.
            _result1 = null;

            if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request1;

                request1 = new LohnRequest();

                request1.FehlzeitenArbeitsunfaehig = AktArbeitsunfaehigkeit;
                // The request carries AktArbeitsunfaehigkeit, and the tenant and employee numbers
                // of the current session are written onto it before the lines are fetched.
                request1.FehlzeitenArbeitsunfaehig.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
                request1.FehlzeitenArbeitsunfaehig.FkInternetMandantMitarbeiterLfdNr = Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                _result1 = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllPersonalakteArbeitsunfaehigkeitZeilen, request1);
            }

            // Sends the prepared request with its own command and keeps that result; the
            // single-line request goes out only for a positive tenant number, and its result is
            // not stored.
            if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.ChangeLine)
            {
                if (_request1 != null)
                {
                    _result1 = WebApiLohn.Execute(_request1.Command, _request1);
                }

                if (_request2 != null && _request2.FehlzeitenArbeitsunfaehigZeileClient.FkMandantLfdNr > 0)
                {
                    WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectPersonalakteArbeitsunfaehigkeitZeile, _request2);
                }
            }

            if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RemoveLine)
            {
                if (_request1 != null)
                {
                    _result1 = WebApiLohn.Execute(_request1.Command, _request1);
                }
            }

            // Loads the current document through the cache; with no document set, nothing is
            // fetched.
            if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshDocument)
            {
                if (AktDocumentLohn == null)
                    return;

                MyDocumentCache.GetDocument(AktDocumentLohn);
            }
        }

        /// <summary>
        /// Applies what BeginRefresh loaded; only RefreshDetails touches the collections, but
        /// UpdateUI runs after every action.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                ParentPage?.MyViewer.ClearDocument();

                TableArbeitsunfaehigZeilen.Replace(_result1?.FehlzeitenArbeitsunfaehigZeileClient);

                // The absence keys are filled only while the full list is empty, so later
                // refreshes keep the first list and the two category subsets stay in line with it.
                if (TableAusfallschluesselAlle.Count < 1)
                {
                    TableAusfallschluesselAlle.Replace(_result1?.FehlzeitenStammAusfallschluessel);
                    // Splits the same key list by category: one subset for a sick child, one for
                    // the employee's own incapacity.
                    TableAusfallschluesselKindKrank.Replace(_result1?.FehlzeitenStammAusfallschluessel?.Where(a => a.FilterKategorie == DataFehlzeitenStammAusfallschluessel.eKategorie.KindKrank));
                    TableAusfallschluesselArbeitsunfaehig.Replace(_result1?.FehlzeitenStammAusfallschluessel?.Where(a => a.FilterKategorie == DataFehlzeitenStammAusfallschluessel.eKategorie.Arbeitsunfaehigkeit));
                }

                TableMitarbeiterliste.Replace(_result1?.MitarbeiterlisteEnterprise);

                #region Zusatzinfo
                // The electronic entry is swapped for a new object instead of being changed in
                // place. AUArt sends no change notifications, so replacing the item in the
                // observable collection is what makes bound controls show the new state. Example:
                // if the entry holds IsEnabled false and the loaded info says true, a new AUArt
                // with Auswahl 3, the same Title and IsEnabled true is put at the same index.
                AktZusatzinfo.CopyFrom(_result1?.FehlzeitenArbeitsunfaehigZusatzinfo);
                var eauArt = MenuAUArtAuswahl.FirstOrDefault(a => a.Auswahl == 3);
                if (eauArt != null && eauArt.IsEnabled != AktZusatzinfo.IsElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar)
                {
                    var eauNeu = new AUArt() { Auswahl = eauArt.Auswahl, Title = eauArt.Title, IsEnabled = AktZusatzinfo.IsElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar };
                    MenuAUArtAuswahl[MenuAUArtAuswahl.IndexOf(eauArt)] = eauNeu;
                    // Keeps the selection on the live entry; without this it would still point at
                    // the object that was just removed from the menu.
                    if (SelectedMenuArt == eauArt)
                        SelectedMenuArt = eauNeu;
                }
                #endregion
            }

            UpdateUI();
        }

        /// <summary>
        /// Describes to the file viewer how content for a line is saved: the read-only flag, the
        /// owning employee number, and the insert and update commands for line content.
        /// </summary>
        public DataMySingleFileViewerLohn OnSaveFile()
        {
            return new DataMySingleFileViewerLohn
            {
                IsReadOnly = _isReadOnly,
                FkMandantMitarbeiterLfdNr = AktArbeitsunfaehigkeit.FkInternetMandantMitarbeiterLfdNr,
                CmdInsert = LohnRequestXamarin.eCommand.InsertPersonalakteArbeitsunfaehigkeitZeileContent,
                CmdUpdate = LohnRequestXamarin.eCommand.UpdatePersonalakteArbeitsunfaehigkeitZeileContent,
            };
        }

        /// <summary>
        /// Opens the employee picker modally over TableMitarbeiterliste; that list is only filled
        /// by a RefreshDetails, so it is empty before the first refresh.
        /// </summary>
        public void MitarbeiterAuswaehlen()
        {
            var dlg = new DlgMitarbeiterAuswaehlen(TableMitarbeiterliste, "GlobalHeader-VertretungAuswaehlen");
            dlg.ShowDialog();

            _ = dlg.Auswahl;
        }

        /// <summary>
        /// Prepares the line request for the next ChangeLine; a null line or a tenant number of 0
        /// leaves _request2 null.
        /// </summary>
        public void InitSelectZeile(DataFehlzeitenArbeitsunfaehigZeileClient data)
        {
            _request2 = null;

            if (data == null || data.FkMandantLfdNr == 0)
                return;

            _request2 = new LohnRequest();
            _request2.FehlzeitenArbeitsunfaehigZeileClient = data;
        }

        public void InitSpeichern(DataFehlzeitenArbeitsunfaehigZeileClient data)
        {
        }

        public void NewArbeitsunfaehigkeit()
        {
        }

        /// <summary>
        /// Creates a line under the current case by copying its tenant, employee and case keys. It
        /// then calls the server directly on the calling thread, not through the background worker,
        /// and copies the returned line back into the local object.
        /// </summary>
        private void InsertArbeitsunfaehigkeitZeile()
        {
            DataFehlzeitenArbeitsunfaehigZeileClient arbeitsunfaehigZeile;
            LohnRequest request1;
            LohnResult result1;

            arbeitsunfaehigZeile = new DataFehlzeitenArbeitsunfaehigZeileClient();
            arbeitsunfaehigZeile.FkMandantLfdNr = AktArbeitsunfaehigkeit.FkMandantLfdNr;
            arbeitsunfaehigZeile.FkInternetMandantMitarbeiterLfdNr = AktArbeitsunfaehigkeit.FkInternetMandantMitarbeiterLfdNr;
            arbeitsunfaehigZeile.FkFehlzeitenArbeitsunfaehigLfdNr = AktArbeitsunfaehigkeit.FehlzeitenArbeitsunfaehigLfdNr;

            request1 = new LohnRequest();
            request1.FehlzeitenArbeitsunfaehigZeileClient = arbeitsunfaehigZeile;

            result1 = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteArbeitsunfaehigkeitZeile, request1);

            arbeitsunfaehigZeile.CopyFrom(result1.FehlzeitenArbeitsunfaehigZeileClient, true);
        }

        public void RemoveArbeitsunfaehigkeit(DataFehlzeitenArbeitsunfaehigZeileClient data)
        {
        }

        /// <summary>
        /// Moves a line's status one step around a fixed cycle on each click; null or fixed lines
        /// are left untouched.
        /// </summary>
        public void OnFeldStatusClick(DataFehlzeitenArbeitsunfaehigZeileClient arbeitsunfaehig)
        {
            if (arbeitsunfaehig == null)
                return;

            if (arbeitsunfaehig.IsFestgeschrieben)
                return;

            // Users with the tenant marker cycle Unbekannt to NichtFreigegeben, then Fehlerhaft,
            // then Freigegeben, then back to NichtFreigegeben; Verarbeitet has no case here and
            // stays as it is. Any value other than true takes the second cycle.
            if (Session.MySession.IsUserMandantenkennung is true)
            {
                switch (arbeitsunfaehig.FeldStatus)
                {
                    case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Unbekannt:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Freigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                        break;
                }
            }
            else
            {
                // Second cycle: Freigegeben goes on to Verarbeitet and from there back to
                // NichtFreigegeben, so these users can reach the processed state. Unbekannt enters
                // the cycle at NichtFreigegeben.
                switch (arbeitsunfaehig.FeldStatus)
                {
                    case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Unbekannt:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Freigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Verarbeitet;
                        break;
                    case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                        break;
                    case MyGlobalEnums.eFeldStatus.Verarbeitet:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                }
            }

            // Only a line that already has a positive line number is sent to the server; a line
            // not yet stored changes only locally.
            if (arbeitsunfaehig.FehlzeitenArbeitsunfaehigZeileLfdNr > 0)
            {
                LohnRequest request1;

                request1 = new LohnRequest();
                request1.FehlzeitenArbeitsunfaehigZeileClient = arbeitsunfaehig;

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteArbeitsunfaehigkeitZeileStatus, request1);
            }
        }

        public void CheckFelder()
        {
        }

        public override void OnPageExit()
        {
        }

        internal void Init()
        {
        }

        /// <summary>
        /// IsReadWrite is computed from the same field, and its name is passed to SetPropertyEx
        /// together with the change.
        /// </summary>
        public bool IsReadOnly
        {
            get => _isReadOnly;

            set => SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite));
        }
        public bool IsReadWrite => !_isReadOnly;

        public bool IsGrundAbfragen
        {
            get => _isGrundAbfragen;

            set => SetProperty(ref _isGrundAbfragen, value);
        }
        public bool IsAusfallschluesselAbfragen
        {
            get => _isAusfallschluesselAbfragen;

            set => SetProperty(ref _isAusfallschluesselAbfragen, value);
        }
        public bool IsKategorieAbfragen
        {
            get => _isKategorieAbfragen;

            set => SetProperty(ref _isKategorieAbfragen, value);
        }
        public bool IsArtAbfragen
        {
            get => _isArtAbfragen;

            set => SetProperty(ref _isArtAbfragen, value);
        }
        public bool IsVertretungAbfragen
        {
            get => _isVertretungAbfragen;

            set => SetProperty(ref _isVertretungAbfragen, value);
        }
        public bool IsGenehmigungArbeitnehmerAbfragen
        {
            get => _isGenehmigungArbeitnehmerAbfragen;

            set => SetProperty(ref _isGenehmigungArbeitnehmerAbfragen, value);
        }

        public bool IsComboboxKindKrank
        {
            get => _isComboboxKindKrank;
            set => SetProperty(ref _isComboboxKindKrank, value);
        }

        public bool IsComboboxArbeitsunfaehig
        {
            get => _isComboboxArbeitsunfaehig;
            set => SetProperty(ref _isComboboxArbeitsunfaehig, value);
        }
        public bool IsComboboxAlleAuArten
        {
            get => _isComboboxAlleAuArten;
            set => SetProperty(ref _isComboboxAlleAuArten, value);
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

        public bool DatumGesundAmVisible
        {
            get => _datumGesundAmVisible;
            set => SetProperty(ref _datumGesundAmVisible, value);
        }

        public string BezeichnungDatumVon
        {
            get => _bezeichnungDatumVon;
            set => SetProperty(ref _bezeichnungDatumVon, value);
        }
        public string BezeichnungDatumBis
        {
            get => _bezeichnungDatumBis;
            set => SetProperty(ref _bezeichnungDatumBis, value);
        }

        public bool IsDatumBlockVisible
        {
            get => _isDatumBlockVisible;
            set => SetProperty(ref _isDatumBlockVisible, value);
        }

        private bool _isNeedUpload;

        public bool IsNeedUpload
        {
            get => _isNeedUpload;
            set => SetProperty(ref _isNeedUpload, value);
        }

        /// <summary>
        /// Recomputes upload need, the offered absence keys, the question flags, the date block and
        /// the last step-bar mark from the selected certificate kind.
        /// </summary>
        private void UpdateUI()
        {
            // Reset before the null check, so with nothing selected no upload is asked for and the
            // other flags keep their previous values.
            IsNeedUpload = false;

            if (SelectedMenuArt == null)
                return;

            // The offered keys are rebuilt from the full list on every call; each of the three
            // kinds loads the same full list, not a category subset.
            TableAusfallschluesselAuswahl.Clear();
            IsGrundAbfragen = false;
            IsAusfallschluesselAbfragen = false;

            switch (SelectedMenuArt.Auswahl)
            {
                // Kind 1 asks for an absence key; kind 2 does the same and also requires an
                // uploaded paper certificate; kind 3 asks for a reason instead of a key.
                case 1: //ohne AU
                    TableAusfallschluesselAuswahl.AddRange(TableAusfallschluesselAlle.ToList());
                    IsAusfallschluesselAbfragen = true;
                    break;
                case 2: //mit AU     
                    IsNeedUpload = true;                    
                    TableAusfallschluesselAuswahl.AddRange(TableAusfallschluesselAlle.ToList());
                    IsAusfallschluesselAbfragen = true;
                    break;
                case 3: //mit eAU     
                    TableAusfallschluesselAuswahl.AddRange(TableAusfallschluesselAlle.ToList());
                    IsAusfallschluesselAbfragen = false;
                    IsGrundAbfragen = true;
                    break;
            }

            // Execution gets here only with a selection, so this sets the date block to visible.
            IsDatumBlockVisible = SelectedMenuArt != null;

            // First clears every step's last mark, so after the backward pass at most one step
            // carries it.
            var items = ParentPage?.StepProgressBar.Items;
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i] as BridalorStepProgressBarItem;
                if (item != null)
                    item.IsLastItem = false;
            }

            // Walks backwards and stops at the first step-bar entry that is a
            // BridalorStepProgressBarItem, marking it as the last step only if it is visible. Index
            // 0 is never checked, so a single step is never marked last.
            for (int i = items.Count - 1; i > 0; i--)
            {
                var item = items[i] as BridalorStepProgressBarItem;
                if (item != null)
                {
                    if (item.IsVisible == false)
                        break;

                    item.IsLastItem = true;
                    break;
                }
            }
        }

        public DateTime DatumVon
        {
            get => _datumVon;
            set => SetProperty(ref _datumVon, value);
        }
        public DateTime DatumBis
        {
            get => _datumBis;
            set => SetProperty(ref _datumBis, value);
        }

        public string Bemerkung
        {
            get => _bemerkung; set => SetProperty(ref _bemerkung, value);
        }
        public bool IsNeu
        {
            get;
            set;
        }

        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiterliste
        {
            get;
            set;
        }

        public RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient> TableArbeitsunfaehigZeilen
        {
            get;
            set;
        }

        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluesselAlle
        {
            get;
            set;
        }
        /// <summary>
        /// Lazily created on first read and stored in _tableAusfallschluesselAlle, a field separate
        /// from the TableAusfallschluesselAlle auto-property; UpdateUI refills it from that full
        /// list.
        /// </summary>
        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluesselAuswahl { get => _tableAusfallschluesselAlle ?? (_tableAusfallschluesselAlle = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>()); }
        /// <summary>
        /// Reason choices, created on first read and filled once by the constructor without the
        /// Unbekannt entry.
        /// </summary>
        public RadObservableCollection<DataCombobox<DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage>> TableGrundAbfragen { get => _tableGrundAbfragen ?? (_tableGrundAbfragen = new RadObservableCollection<DataCombobox<DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage>>()); }
        private RadObservableCollection<DataCombobox<DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage>> _tableGrundAbfragen;

        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluesselKindKrank { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluesselArbeitsunfaehig { get; set; }

        public DataFehlzeitenArbeitsunfaehigZusatzinfo AktZusatzinfo { get; set; }

        public DataFehlzeitenArbeitsunfaehigClient AktArbeitsunfaehigkeit { get; set; }
        public DataDmsDocumentLohn AktDocumentLohn { get; set; }

        /// <summary>
        /// Host page, set from outside; EndRefresh, UpdateUI and the upload command reach its
        /// viewer and step bar through it.
        /// </summary>
        public PageLohnPersonalakteFehlzeitNeu ParentPage { get; set; }

        /// <summary>
        /// Certificate-kind menu, created on first read; the constructor adds kinds 1 to 3 in that
        /// order, and EndRefresh may replace kind 3.
        /// </summary>
        public RadObservableCollection<AUArt> MenuAUArtAuswahl { get => _AUArtAuswahl ?? (_AUArtAuswahl = new RadObservableCollection<AUArt>()); }

        public RadObservableCollection<BridalorStepProgressBarItem> Steps { get => _steps ?? (_steps = new RadObservableCollection<BridalorStepProgressBarItem>()); }

        /// <summary>
        /// gewählter Menüpunkt
        /// </summary>
        public AUArt SelectedMenuArt
        {
            get => _selectedAUArt;
            set => SetProperty(ref _selectedAUArt, value);
        }

        /// <summary>
        /// Menu entry for one certificate kind; Auswahl is the number UpdateUI switches on, and
        /// IsEnabled can only be set within this assembly.
        /// </summary>
        public class AUArt
        {
            public string Title { get; set; }
            public int Auswahl { get; set; }
            public bool IsEnabled { get; internal set; }
        }

        /// <summary>
        /// Command-Instanz zum Auswählen des Menüpunktes
        /// </summary>
        public DelegateCommand CommandSelectAUArt { get => _commandSelectAUArt ?? (_commandSelectAUArt = new DelegateCommand(ExecuteSelectAUArt)); }
        /// <summary>
        /// Created on first read, so every binding gets the same command instance.
        /// </summary>
        public DelegateCommand CommandUploadFile { get => _commandUploadFile ?? (_commandUploadFile = new DelegateCommand(ExecuteUploadFile)); }

        /// <summary>
        /// Forwards to the viewer's file dialog; if the viewer or its model is missing, nothing
        /// happens.
        /// </summary>
        private void ExecuteUploadFile(object obj)
        {
            ParentPage.MyViewer?._model?.OpenFile();
        }

        /// <summary>
        /// An argument that is not an AUArt is ignored; otherwise the new kind is stored and the
        /// dependent flags are recomputed at once.
        /// </summary>
        private void ExecuteSelectAUArt(object obj)
        {
            if (obj is AUArt newMenu)
            {
                SelectedMenuArt = newMenu;
                UpdateUI();
            }
        }
    }
}
