/*
 * Serves as the view model for managing an employee's children: the children list, the selected
 * child, its deviating maternity-protection dates and five parental-leave sections, plus document
 * commands and lookup tables. Setting SelectedStammKind copies the child's dates into the model's
 * own date properties, then re-validates and, depending on TabControlIndex, calls a request hook.
 * Every change to one of the twelve date properties runs InvalidateForm, which clears all date
 * errors and re-adds them, reported through INotifyDataErrorInfo. The request and dialog methods
 * have empty virtual bodies here, so loading and saving happen in overriding classes. UpdateUI
 * fills the lookup tables from _result and sets write access, which HasKindWriteAccess and
 * IsKindEigenschaftenEnabled then expose to the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using drateTro.LohnPersonalaktePages;

namespace drateTro.LohnPersonalakteModel
{
    /// <summary>
    /// Acts as the base for a page model that overrides the virtual request hooks.
    /// DateTime.MinValue stands for "not set" in every date property and every validation rule.
    /// </summary>
    public class ModelPersonalakteKinderVerwaltenBase : BindableBase, IMyModelBackgroundWorker, INotifyDataErrorInfo
    {
        /// <summary>
        /// Raised once per property name whenever that property's error list gains a message or is
        /// removed.
        /// </summary>
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        /// <summary>
        /// UpdateUI fills the lookup tables from this field; its own result argument is passed only
        /// to Zugriffsrechte.Init.
        /// </summary>
        public LohnResult _result;
        /// <summary>
        /// Maps a property name to its validation messages. A key is only present while it holds at
        /// least one message: AddError always adds to a new list, and ClearErrors removes the whole
        /// key.
        /// </summary>
        private readonly Dictionary<string, List<string>> _errorsByPropertyName = new Dictionary<string, List<string>>();

        /// <summary>
        /// TableKinder is created lazily on first access instead of here. The self-subscription
        /// makes date edits from the view re-run validation.
        /// </summary>
        public ModelPersonalakteKinderVerwaltenBase()
        {
            TableDokumente = new RadObservableCollection<DataDmsDocumentLohn>();
            TableGeschlecht = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableKindArt = new RadObservableCollection<DataComboboxAuswahl<int>>();
            TableMutterschutzGrund = new RadObservableCollection<DataComboboxAuswahl<int>>();
            PropertyChanged += ModelPersonalakteKinderVerwaltenBase_PropertyChanged;
        }

        /// <summary>
        /// Only the twelve date properties trigger validation; every other property change is
        /// ignored. LoadKindData assigns all twelve, so each assignment that raises PropertyChanged
        /// runs a full validation pass.
        /// </summary>
        private void ModelPersonalakteKinderVerwaltenBase_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(AbwMutterschutzBeginn):
                case nameof(AbwMutterschutzEnde):
                case nameof(ElternzeitAbschnitt1Beginn):
                case nameof(ElternzeitAbschnitt2Beginn):
                case nameof(ElternzeitAbschnitt3Beginn):
                case nameof(ElternzeitAbschnitt4Beginn):
                case nameof(ElternzeitAbschnitt5Beginn):
                case nameof(ElternzeitAbschnitt1Ende):
                case nameof(ElternzeitAbschnitt2Ende):
                case nameof(ElternzeitAbschnitt3Ende):
                case nameof(ElternzeitAbschnitt4Ende):
                case nameof(ElternzeitAbschnitt5Ende):
                    InvalidateForm();
                    break;
            }
        }

        /// <summary>
        /// Clears the errors of all twelve date properties first, so that a rule that no longer
        /// fails leaves no stale message, then evaluates every rule again from scratch.
        /// </summary>
        private void InvalidateForm()
        {
            ClearErrors(nameof(AbwMutterschutzBeginn));
            ClearErrors(nameof(AbwMutterschutzEnde));
            ClearErrors(nameof(ElternzeitAbschnitt1Beginn));
            ClearErrors(nameof(ElternzeitAbschnitt1Ende));
            ClearErrors(nameof(ElternzeitAbschnitt2Beginn));
            ClearErrors(nameof(ElternzeitAbschnitt2Ende));
            ClearErrors(nameof(ElternzeitAbschnitt3Beginn));
            ClearErrors(nameof(ElternzeitAbschnitt3Ende));
            ClearErrors(nameof(ElternzeitAbschnitt4Beginn));
            ClearErrors(nameof(ElternzeitAbschnitt4Ende));
            ClearErrors(nameof(ElternzeitAbschnitt5Beginn));
            ClearErrors(nameof(ElternzeitAbschnitt5Ende));

            if (SelectedStammKind != null)
            {
                // Uses the deviating maternity end if one is set, otherwise the child's own
                // MutterschutzEnde.
                DateTime mutterschutzEnde = AbwMutterschutzEnde == DateTime.MinValue
                    ? SelectedStammKind.MutterschutzEnde
                    : AbwMutterschutzEnde;

                // Section 1 may not start before the effective maternity end. For example, an end
                // on day 10 and a start on day 5 marks both section 1 fields. An unset start is
                // skipped.
                if (mutterschutzEnde > ElternzeitAbschnitt1Beginn && ElternzeitAbschnitt1Beginn != DateTime.MinValue)
                {
                    AddError(nameof(ElternzeitAbschnitt1Ende), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-ElternzeitMussGroesserMutterschutz"));
                    AddError(nameof(ElternzeitAbschnitt1Beginn), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-ElternzeitMussGroesserMutterschutz"));
                }
            }

            // Each later section must start no earlier than the previous one ends; a start on the
            // same day as that end passes because the comparison is strict. An unset start is
            // skipped, and an unset previous end (MinValue) can never be greater than a start.
            if (ElternzeitAbschnitt2Beginn != DateTime.MinValue && ElternzeitAbschnitt2Beginn < ElternzeitAbschnitt1Ende)
            {
                AddError(nameof(ElternzeitAbschnitt2Beginn), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-ZeitraumUeberschneidung"));
            }

            if (ElternzeitAbschnitt3Beginn != DateTime.MinValue && ElternzeitAbschnitt3Beginn < ElternzeitAbschnitt2Ende)
            {
                AddError(nameof(ElternzeitAbschnitt3Beginn), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-ZeitraumUeberschneidung"));
            }

            if (ElternzeitAbschnitt4Beginn != DateTime.MinValue && ElternzeitAbschnitt4Beginn < ElternzeitAbschnitt3Ende)
            {
                AddError(nameof(ElternzeitAbschnitt4Beginn), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-ZeitraumUeberschneidung"));
            }
    
            if (ElternzeitAbschnitt5Beginn != DateTime.MinValue && ElternzeitAbschnitt5Beginn < ElternzeitAbschnitt4Ende)
            {
                AddError(nameof(ElternzeitAbschnitt5Beginn), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-ZeitraumUeberschneidung"));
            }

            // Compares against the child's MutterschutzEnde even when a deviating end is set.
            // Without a deviating end this overlaps the first rule, so section 1 start can carry
            // two different messages.
            if (SelectedStammKind != null && ElternzeitAbschnitt1Beginn != DateTime.MinValue && ElternzeitAbschnitt1Beginn < SelectedStammKind.MutterschutzEnde)
            {
                AddError(nameof(ElternzeitAbschnitt1Beginn), drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ElternzeitNachMutterschutz"));
            }

            // Also fires when a beginning is set but its end is still MinValue, because any set
            // date is greater. When both are unset they are equal and pass.
            if (AbwMutterschutzBeginn > AbwMutterschutzEnde)
            {
                AddError(nameof(AbwMutterschutzEnde), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-DatumMussGroesserAlsBeginnDatum"));
            }

            // The same beginning-after-end rule applies to each of the five sections, with the
            // message placed on the end field.
            if (ElternzeitAbschnitt1Beginn > ElternzeitAbschnitt1Ende)
            {
                AddError(nameof(ElternzeitAbschnitt1Ende), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-DatumMussGroesserAlsBeginnDatum"));
            }

            if (ElternzeitAbschnitt2Beginn > ElternzeitAbschnitt2Ende)
            {
                AddError(nameof(ElternzeitAbschnitt2Ende), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-DatumMussGroesserAlsBeginnDatum"));
            }

            if (ElternzeitAbschnitt3Beginn > ElternzeitAbschnitt3Ende)
            {
                AddError(nameof(ElternzeitAbschnitt3Ende), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-DatumMussGroesserAlsBeginnDatum"));
            }

            if (ElternzeitAbschnitt4Beginn > ElternzeitAbschnitt4Ende)
            {
                AddError(nameof(ElternzeitAbschnitt4Ende), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-DatumMussGroesserAlsBeginnDatum"));
            }

            if (ElternzeitAbschnitt5Beginn > ElternzeitAbschnitt5Ende)
            {
                AddError(nameof(ElternzeitAbschnitt5Ende), drateTro.Global.MyGlobal.GetTranslation("GlobalValidierung-DatumMussGroesserAlsBeginnDatum"));
            }
        }

        /// <summary>
        /// Shows the child creation dialog modally with the current gender and child type lookups.
        /// It returns whatever the dialog's Kind holds after it closes; adding that child anywhere
        /// is left to the caller.
        /// </summary>
        public DataLohnMandantMitarbeiterStammKind? OpenAddKindDialog()
        {
            DlgKindErstellen dlg = new DlgKindErstellen(this.TableGeschlecht, this.TableKindArt);
            dlg.ShowDialog();
            return dlg.Kind;
        }
        /// <summary>
        /// The virtual hooks below have empty bodies here and do nothing unless a subclass
        /// overrides them.
        /// </summary>
        public virtual void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
        public virtual void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }
        public virtual void RefreshKinderRequest()
        {
        }
        public virtual void RefreshDocumentRequest()
        {
        }
        public virtual void AddKindRequest(DataLohnMandantMitarbeiterStammKind kind)
        {
        }
        public virtual void RemoveKindRequest(DataLohnMandantMitarbeiterStammKind kind)
        {
        }
        public virtual void UpdateKindRequest(DataLohnMandantMitarbeiterStammKind kind)
        {
        }
        public virtual void DeleteKindDocumentRequest(DataLohnMandantMitarbeiterStammKind kind, DataDmsDocumentLohn document)
        {
        }
        public virtual void OpenDocumentUpload()
        {

        }
        public virtual void EditDocumentDialog(DataDmsDocumentLohn document)
        {

        }
        /// <summary>
        /// Initialises access rights from the given result, then refreshes the three lookup tables
        /// from _result. Only the child type list has an empty-list fallback when the lists are
        /// missing. Write access is read from the rights entry for writing children on the family
        /// data page.
        /// </summary>
        internal void UpdateUI(LohnResult result)
        {
            this.Zugriffsrechte.Init(result);


            this.TableKindArt.Replace(this._result?.MandantMitarbeiterStammClient?.ListeKinderart ?? new List<DataComboboxAuswahl<int>>());
            this.TableGeschlecht.Replace(this._result?.MandantMitarbeiterStammClient?.ListeGeschlecht);
            this.TableMutterschutzGrund.Replace(this._result?.MandantMitarbeiterStammClient?.ListeAbwMutterschutzGrund);
            this.HasKindWriteAccess = this.Zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenSeiteFamilie#Kinder#Schreiben");
        }
        /// <summary>
        /// A missing selection or a running number below 1 resets all twelve dates to MinValue. The
        /// running number is below 1 for a child that has no stored record yet. Otherwise the
        /// child's stored dates are copied into the model's properties.
        /// </summary>
        private void LoadKindData()
        {
            if(_selectedStammKind == null || _selectedStammKind.InternetMandantMitarbeiterStammKindLfdNr < 1)
            {
                AbwMutterschutzBeginn = DateTime.MinValue;
                AbwMutterschutzEnde = DateTime.MinValue;
                ElternzeitAbschnitt1Beginn = DateTime.MinValue;
                ElternzeitAbschnitt1Ende = DateTime.MinValue;
                ElternzeitAbschnitt2Beginn = DateTime.MinValue;
                ElternzeitAbschnitt2Ende = DateTime.MinValue;
                ElternzeitAbschnitt3Beginn = DateTime.MinValue;
                ElternzeitAbschnitt3Ende = DateTime.MinValue;
                ElternzeitAbschnitt4Beginn = DateTime.MinValue;
                ElternzeitAbschnitt4Ende = DateTime.MinValue;
                ElternzeitAbschnitt5Beginn = DateTime.MinValue;
                ElternzeitAbschnitt5Ende = DateTime.MinValue;

                return;
            }

            AbwMutterschutzBeginn = _selectedStammKind.AbwMutterschutzBeginn;
            AbwMutterschutzEnde = _selectedStammKind.AbwMutterschutzEnde;
            ElternzeitAbschnitt1Beginn = _selectedStammKind.ElternzeitAbschnitt1Beginn;
            ElternzeitAbschnitt1Ende = _selectedStammKind.ElternzeitAbschnitt1Ende;
            ElternzeitAbschnitt2Beginn = _selectedStammKind.ElternzeitAbschnitt2Beginn;
            ElternzeitAbschnitt2Ende = _selectedStammKind.ElternzeitAbschnitt2Ende;
            ElternzeitAbschnitt3Beginn = _selectedStammKind.ElternzeitAbschnitt3Beginn;
            ElternzeitAbschnitt3Ende = _selectedStammKind.ElternzeitAbschnitt3Ende;
            ElternzeitAbschnitt4Beginn = _selectedStammKind.ElternzeitAbschnitt4Beginn;
            ElternzeitAbschnitt4Ende = _selectedStammKind.ElternzeitAbschnitt4Ende;
            ElternzeitAbschnitt5Beginn = _selectedStammKind.ElternzeitAbschnitt5Beginn;
            ElternzeitAbschnitt5Ende = _selectedStammKind.ElternzeitAbschnitt5Ende;
        }
        /// <summary>
        /// hasWriteAccess can only grant access: passing false leaves the value that UpdateUI
        /// derived from the rights.
        /// </summary>
        internal void UpdateUI(LohnResult result, bool hasWriteAccess)
        {
            this.UpdateUI(result);

            if (hasWriteAccess)
            {
                this.HasKindWriteAccess = hasWriteAccess;
            }
        }
        /// <summary>
        /// Selection-dependent controls are enabled exactly when a child is selected.
        /// </summary>
        public void CheckButtons()
        {
            this.IsAuswahlEnabled = this.SelectedStammKind != null;
        }
        /// <summary>
        /// A null list empties the table. Clear is then called on the selected child object itself;
        /// SelectedStammKind is not set to null, so none of its setter logic runs.
        /// </summary>
        public void RefreshTableKinder(List<DataLohnMandantMitarbeiterStammKind>? lohnMandantMitarbeiterStammKind)
        {
            TableKinder.Replace(lohnMandantMitarbeiterStammKind ?? new List<DataLohnMandantMitarbeiterStammKind>());
            this.SelectedStammKind?.Clear();
        }
        public RadObservableCollection<DataLohnMandantMitarbeiterStammKind> TableKinder => _tableKinder ??= new RadObservableCollection<DataLohnMandantMitarbeiterStammKind>();
        public MyZugriffsrechte Zugriffsrechte => this._zugriffsrechte ?? (this._zugriffsrechte = new MyZugriffsrechte());
        public drateTro.LohnAufgabenPages.UXPersonalakteKinder? UXPersonalakteKinder { get; internal set; }
        /// <summary>
        /// The setter runs its whole sequence on every assignment. It stores the child, loads its
        /// dates (each may re-validate), refreshes IsKindEigenschaftenEnabled and the buttons, and
        /// finally validates again and issues the request for the current tab.
        /// </summary>
        public DataLohnMandantMitarbeiterStammKind? SelectedStammKind
        {
            get
            {
                return _selectedStammKind;
            }
            set
            {
                SetProperty(ref _selectedStammKind, value);
                LoadKindData();
                OnPropertyChanged(nameof(IsKindEigenschaftenEnabled));
                CheckButtons();
                HandleTabControlChange();
            }
        }
        /// <summary>
        /// ErrorsChanged is only raised when the property actually had errors.
        /// </summary>
        private void ClearErrors(string propertyName)
        {
            if (_errorsByPropertyName.ContainsKey(propertyName))
            {
                _errorsByPropertyName.Remove(propertyName);
                OnErrorsChanged(propertyName);
            }
        }
        /// <summary>
        /// Each header prefixes the section number to a translated text and is recomputed on every
        /// read.
        /// </summary>
        public string HeaderZeitraum1Beginn => "1. " + drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ElternzeitAbschnittBeginn");
        public string HeaderZeitraum1Ende => "1. " + drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ElternzeitAbschnittEnde");

        public string HeaderZeitraum2Beginn => "2. " + drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ElternzeitAbschnittBeginn");
        public string HeaderZeitraum2Ende => "2. " + drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ElternzeitAbschnittEnde");

        public string HeaderZeitraum3Beginn => "3. " + drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ElternzeitAbschnittBeginn");
        public string HeaderZeitraum3Ende => "3. " + drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ElternzeitAbschnittEnde");

        public string HeaderZeitraum4Beginn => "4. " + drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ElternzeitAbschnittBeginn");
        public string HeaderZeitraum4Ende => "4. " + drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ElternzeitAbschnittEnde");
        public string HeaderZeitraum5Beginn => "5. " + drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ElternzeitAbschnittBeginn");
        public string HeaderZeitraum5Ende => "5. " + drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-ElternzeitAbschnittEnde");
        /// <summary>
        /// The command parameter is ignored; the work is delegated to the overridable
        /// OpenDocumentUpload.
        /// </summary>
        private void ExecuteAddDokument(object obj)
        {
            this.OpenDocumentUpload();
        }
        /// <summary>
        /// The setter also raises a change for IsKindEigenschaftenEnabled, because that value is
        /// derived from write access.
        /// </summary>
        public bool HasKindWriteAccess
        {
            get
            {
                return this._hasKindWriteAccess;
            }
            set
            {
                this.SetProperty(ref this._hasKindWriteAccess, value);
                OnPropertyChanged(nameof(IsKindEigenschaftenEnabled));
            }
        }
        /// <summary>
        /// Does nothing without a selected child. Tabs 0 to 2 send UpdateKindRequest for the
        /// selected child, tab 3 refreshes its documents, and any other index only re-validates. It
        /// runs after both a selection change and a tab change.
        /// </summary>
        private void HandleTabControlChange()
        {
            if (SelectedStammKind == null)
                return;

            InvalidateForm();

            switch (this.TabControlIndex)
            {
                case 0:
                case 1:
                case 2:
                    this.UpdateKindRequest(SelectedStammKind);
                    break;
                case 3:
                    this.RefreshDocumentRequest();
                    break;
            }
        }
        /// <summary>
        /// Every assignment triggers HandleTabControlChange, so switching tabs issues a request for
        /// the selected child.
        /// </summary>
        public int TabControlIndex
        {
            get
            {
                return this._tabControlIndex;
            }
            set
            {
                this.SetProperty(ref this._tabControlIndex, value);
                this.HandleTabControlChange();
            }
        }
        /// <summary>
        /// Holds a deviating maternity-protection beginning. Like the other date setters, a change
        /// re-validates through the PropertyChanged handler.
        /// </summary>
        public DateTime AbwMutterschutzBeginn {
            get => _abwMutterschutzBeginn;
            set => SetProperty(ref _abwMutterschutzBeginn, value);
        }

        public DateTime AbwMutterschutzEnde {
            get => _abwMutterschutzEnde;
            set => SetProperty(ref _abwMutterschutzEnde, value);
        }

        public DateTime ElternzeitAbschnitt1Beginn {
            get => _elternzeitAbschnitt1Beginn;
            set => SetProperty(ref _elternzeitAbschnitt1Beginn, value);
        }

        public DateTime ElternzeitAbschnitt1Ende {
            get => _elternzeitAbschnitt1Ende;
            set => SetProperty(ref _elternzeitAbschnitt1Ende, value);
        }

        public DateTime ElternzeitAbschnitt2Beginn {
            get => _elternzeitAbschnitt2Beginn;
            set => SetProperty(ref _elternzeitAbschnitt2Beginn, value);
        }

        public DateTime ElternzeitAbschnitt2Ende {
            get => _elternzeitAbschnitt2Ende;
            set => SetProperty(ref _elternzeitAbschnitt2Ende, value);
        }

        public DateTime ElternzeitAbschnitt3Beginn {
            get => _elternzeitAbschnitt3Beginn;
            set => SetProperty(ref _elternzeitAbschnitt3Beginn, value);
        }

        public DateTime ElternzeitAbschnitt3Ende {
            get => _elternzeitAbschnitt3Ende;
            set => SetProperty(ref _elternzeitAbschnitt3Ende, value);
        }

        public DateTime ElternzeitAbschnitt4Beginn {
            get => _elternzeitAbschnitt4Beginn;
            set => SetProperty(ref _elternzeitAbschnitt4Beginn, value);
        }

        public DateTime ElternzeitAbschnitt4Ende {
            get => _elternzeitAbschnitt4Ende;
            set => SetProperty(ref _elternzeitAbschnitt4Ende, value);
        }

        public DateTime ElternzeitAbschnitt5Beginn {
            get => _elternzeitAbschnitt5Beginn;
            set => SetProperty(ref _elternzeitAbschnitt5Beginn, value);
        }

        public DateTime ElternzeitAbschnitt5Ende {
            get => _elternzeitAbschnitt5Ende;
            set => SetProperty(ref _elternzeitAbschnitt5Ende, value);
        }

        /// <summary>
        /// Backs the enabled state of controls that need a selected child; it is kept current by
        /// CheckButtons.
        /// </summary>
        public bool IsAuswahlEnabled
        {
            get
            {
                return this._isAuswahlEnabled;
            }
            set
            {
                this.SetProperty(ref this._isAuswahlEnabled, value);
            }
        }
        /// <summary>
        /// Returns false only when the child has no running number above 0 and also an empty first
        /// name. A null selection meets both conditions, giving false. A new child with a first
        /// name already entered is editable if write access is granted.
        /// </summary>
        public bool IsKindEigenschaftenEnabled
        {
            get
            {
                if (!(this.SelectedStammKind?.InternetMandantMitarbeiterStammKindLfdNr > 0) && string.IsNullOrEmpty(this.SelectedStammKind?.Vorname))
                {
                    return false;
                }
                return this.HasKindWriteAccess;
            }
        }

        /// <summary>
        /// Asks for confirmation before deleting. A parameter that is not a DataDmsDocumentLohn
        /// deletes nothing, and the request goes to the overridable DeleteKindDocumentRequest.
        /// </summary>
        private void ExecuteRemoveDokument(object obj)
        {
            if (!MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen", false, null))
                return;

            DataDmsDocumentLohn? document = obj as DataDmsDocumentLohn;
            if(document != null)
                this.DeleteKindDocumentRequest(this.SelectedStammKind, document);
        }
        /// <summary>
        /// Holds the document list of the selected child; it is filled outside this class.
        /// </summary>
        public RadObservableCollection<DataDmsDocumentLohn> TableDokumente { get; set; }
        public RadObservableCollection<DataComboboxAuswahl<int>> TableGeschlecht { get; set; }
        public RadObservableCollection<DataComboboxAuswahl<int>> TableKindArt { get; set; }
        public RadObservableCollection<DataComboboxAuswahl<int>> TableMutterschutzGrund { get; set; }
        /// <summary>
        /// Both commands are created lazily on first access and then reused.
        /// </summary>
        public DelegateCommand CommandRemoveDokument => _commandRemoveDokument ??= new DelegateCommand(ExecuteRemoveDokument);
        public DelegateCommand CommandAddDokument => _commandAddDokument ??= new DelegateCommand(ExecuteAddDokument);
        private RadObservableCollection<DataLohnMandantMitarbeiterStammKind> _tableKinder;
        private MyZugriffsrechte _zugriffsrechte;
        private DataLohnMandantMitarbeiterStammKind? _selectedStammKind;
        private DelegateCommand _commandRemoveDokument;
        private DelegateCommand _commandAddDokument;
        private bool _hasKindWriteAccess;
        private int _tabControlIndex;
        private DateTime _abwMutterschutzBeginn;
        private DateTime _abwMutterschutzEnde;
        private DateTime _elternzeitAbschnitt1Beginn;
        private DateTime _elternzeitAbschnitt1Ende;
        private DateTime _elternzeitAbschnitt2Beginn;
        private DateTime _elternzeitAbschnitt2Ende;
        private DateTime _elternzeitAbschnitt3Beginn;
        private DateTime _elternzeitAbschnitt3Ende;
        private DateTime _elternzeitAbschnitt5Beginn;
        private DateTime _elternzeitAbschnitt5Ende;
        private DateTime _elternzeitAbschnitt4Beginn;
        private DateTime _elternzeitAbschnitt4Ende;
        private bool _isAuswahlEnabled;
        /// <summary>
        /// Is true while any property holds an error, because keys only exist when they have
        /// messages.
        /// </summary>
        public bool HasErrors => _errorsByPropertyName.Any();
        public drateTro.LohnAufgabenPages.UXPersonalakteKinder ParentPage { get; set; }

        /// <summary>
        /// Returns null, not an empty sequence, for an empty name, for no errors at all, or for a
        /// property without errors. Otherwise it returns the stored list itself.
        /// </summary>
        public IEnumerable GetErrors(string? propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) || !HasErrors)
                return null;

            if (!_errorsByPropertyName.ContainsKey(propertyName))
                return null;

            return _errorsByPropertyName[propertyName];
        }
        private void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Ignores a message the property already has, so re-running a rule adds no duplicates, and
        /// raises ErrorsChanged only when a message is really added.
        /// </summary>
        private void AddError(string propertyName, string error)
        {
            if (!_errorsByPropertyName.ContainsKey(propertyName))
                _errorsByPropertyName[propertyName] = new List<string>();

            if (!_errorsByPropertyName[propertyName].Contains(error))
            {
                _errorsByPropertyName[propertyName].Add(error);
                OnErrorsChanged(propertyName);
            }
        }
    }
}
