/*
 * Edits the list filter of the ModelLohnMonatsdatenVorerfassungMitarbeiter it is given. That
 * covers which settlement type to show (all, Abschlag, Abruf 1 to 3), which group of employees to
 * list, and a keyword filter picked from the model's TableFilter. The constructor turns the
 * model's current settings into one boolean per radio button, which the markup binds through
 * DataContext. OK writes the checked buttons straight back into the model, passes AktFilter to the
 * model's filter via CopyFrom, and sets IsOk. Abbrechen closes without touching the model, so
 * callers read IsOk after closing to learn whether anything changed.
 */
using drateTro.GlobalPages;
using drateTro.LohnModel;
using privoRo.Global;
using privoRo.Lohn.Dokumenttyp;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPages
{
    #region Class-Documentation
    /// <summary>
    /// Vorerfassung der Monatsdaten für die Lohnberechnung
    /// </summary>
    #endregion
    public partial class DlgLohnMonatsdatenVorerfassungFilter : MyRadWindowBase
    {
        /// <summary>
        /// Tabelle der Stichwortfilter
        /// </summary>
        public RadObservableCollection<DataBridalorStichwortFilter> TableFilter;
        /// <summary>
        /// The model is kept so OnOkClick can write the chosen settings back into it; nowhere else
        /// in this file is the model changed.
        /// </summary>
        private readonly ModelLohnMonatsdatenVorerfassungMitarbeiter _mitarbeiterModel;
        #region IsAlles --- IsAlles 
        /// <summary>
        /// IsAlles 
        /// </summary>
        private bool _isAlles;
        #endregion
        #region IsAbschlag --- IsAbschlag 
        /// <summary>
        /// IsAbschlag 
        /// </summary>
        private bool _isAbschlag;
        #endregion
        #region IsAbruf1 --- IsAbruf1 
        /// <summary>
        /// IsAbruf1 
        /// </summary>
        private bool _isAbruf1;
        #endregion
        #region IsAbruf2 --- IsAbruf2 
        /// <summary>
        /// IsAbruf2 
        /// </summary>
        private bool _isAbruf2;
        #endregion
        #region IsAbruf3 --- IsAbruf3 
        /// <summary>
        /// IsAbruf3 
        /// </summary>
        private bool _isAbruf3;
        #endregion
        #region IsAlleMitarbeiter --- Alle 
        /// <summary>
        /// Alle 
        /// </summary>
        private bool _isAlleMitarbeiter;
        #endregion
        #region IsAktiveMitarbeiter --- Aktive 
        /// <summary>
        /// Aktive 
        /// </summary>
        private bool _isAktiveMitarbeiter;
        #endregion
        #region IsMitarbeiterMitWerten --- MitWerten 
        /// <summary>
        /// MitWerten 
        /// </summary>
        private bool _isMitarbeiterMitWerten;
        #endregion
        #region IsMitarbeiterUnerledigteWerte --- UnerledigteWerte 
        /// <summary>
        /// UnerledigteWerte 
        /// </summary>
        private bool _isMitarbeiterUnerledigteWerte;
        #endregion
        #region IsMitarbeiterOhneWerte --- MitarbeiterOhneWerte 
        /// <summary>
        /// MitarbeiterOhneWerte 
        /// </summary>
        private bool _isMitarbeiterOhneWerte;
        #endregion
        #region IsOk --- IsOk 
        /// <summary>
        /// IsOk 
        /// </summary>
        private bool _isOk;
        #endregion
        #region AktFilter --- AktFilter 
        /// <summary>
        /// AktFilter 
        /// </summary>
        private DataBridalorStichwortFilter _aktFilter;
        #endregion
        #region Konstruktor / Destruktor
        #region DlgLohnMonatsdatenVorerfassungFilter() --- Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DlgLohnMonatsdatenVorerfassungFilter(ModelLohnMonatsdatenVorerfassungMitarbeiter mitarbeiterModel)
        {
            // The model and TableFilter are taken before InitializeComponent. TableFilter is the
            // model's own collection rather than a copy, so the combo box lists the same entries
            // the model holds.
            _mitarbeiterModel = mitarbeiterModel;
            TableFilter = mitarbeiterModel.TableFilter;
            InitializeComponent();
            // AktFilter starts as a newly constructed object separate from the model's filter, so
            // editing it in the dialog cannot alter the model before OK is pressed.
            AktFilter = new DataBridalorStichwortFilter();
            DataContext = this;
            //Init
            IsOk = false;
            // Each flag is true exactly when the model's current value equals its case. For
            // example, FilterAbrechnungsart Abruf2 gives IsAbruf2 true and the other four false,
            // and a value matching none of the five leaves all of them false.
            IsAlles = _mitarbeiterModel.FilterAbrechnungsart == MyGlobalEnums.eAbrechnungsart.Alle;
            IsAbschlag = _mitarbeiterModel.FilterAbrechnungsart == MyGlobalEnums.eAbrechnungsart.Abschlag;
            IsAbruf1 =_mitarbeiterModel.FilterAbrechnungsart== MyGlobalEnums.eAbrechnungsart.Abruf1;
            IsAbruf2 = _mitarbeiterModel.FilterAbrechnungsart == MyGlobalEnums.eAbrechnungsart.Abruf2;
            IsAbruf3 = _mitarbeiterModel.FilterAbrechnungsart == MyGlobalEnums.eAbrechnungsart.Abruf3;
            // The employee flags mirror FilterMitarbeiter the same way, so at most one of these
            // five is true.
            IsAlleMitarbeiter = _mitarbeiterModel.FilterMitarbeiter == ModelLohnMonatsdatenVorerfassungMitarbeiter.eFilterMitarbeiter.AlleMitarbeiter;
            IsAktiveMitarbeiter = _mitarbeiterModel.FilterMitarbeiter == ModelLohnMonatsdatenVorerfassungMitarbeiter.eFilterMitarbeiter.AktiveMitarbeiter;
            IsMitarbeiterMitWerten = _mitarbeiterModel.FilterMitarbeiter == ModelLohnMonatsdatenVorerfassungMitarbeiter.eFilterMitarbeiter.MitarbeiterMitWerten;
            IsMitarbeiterOhneWerte = _mitarbeiterModel.FilterMitarbeiter == ModelLohnMonatsdatenVorerfassungMitarbeiter.eFilterMitarbeiter.MitarbeiterOhneWerte;
            IsMitarbeiterUnerledigteWerte = _mitarbeiterModel.FilterMitarbeiter == ModelLohnMonatsdatenVorerfassungMitarbeiter.eFilterMitarbeiter.MitarbeiterUnerledigteWerte;
            // CbFilter exists only after InitializeComponent, so its item source is assigned at
            // the end of the constructor.
            CbFilter.ItemsSource = TableFilter;
        }
        #endregion
        #endregion

        #region Properties
        #region IsAlles --- IsAlles
        /// <summary>
        /// IsAlles
        /// </summary>
        public bool IsAlles
        {
            get { return _isAlles; }
            set{SetProperty(ref _isAlles, value);}
        }
        #endregion
        #region IsAbschlag --- IsAbschlag
        /// <summary>
        /// IsAbschlag
        /// </summary>
        public bool IsAbschlag
        {
            get { return _isAbschlag; }
            set{SetProperty(ref _isAbschlag, value);}
        }
        #endregion
        #region IsAbruf1 --- IsAbruf1
        /// <summary>
        /// IsAbruf1
        /// </summary>
        public bool IsAbruf1
        {
            get { return _isAbruf1; }
            set{SetProperty(ref _isAbruf1, value);}
        }
        #endregion
        #region IsAbruf2 --- IsAbruf2
        /// <summary>
        /// IsAbruf2
        /// </summary>
        public bool IsAbruf2
        {
            get { return _isAbruf2; }
            set{SetProperty(ref _isAbruf2, value);}
        }
        #endregion
        #region IsAbruf3 --- IsAbruf3
        /// <summary>
        /// IsAbruf3
        /// </summary>
        public bool IsAbruf3
        {
            get { return _isAbruf3; }
            set{SetProperty(ref _isAbruf3, value);}
        }
        #endregion
        #region IsAlleMitarbeiter --- Alle
        /// <summary>
        /// Alle
        /// </summary>
        public bool IsAlleMitarbeiter
        {
            get { return _isAlleMitarbeiter; }
            set{SetProperty(ref _isAlleMitarbeiter, value);}
        }
        #endregion
        #region IsAktiveMitarbeiter --- Aktive
        /// <summary>
        /// Aktive
        /// </summary>
        public bool IsAktiveMitarbeiter
        {
            get { return _isAktiveMitarbeiter; }
            set{SetProperty(ref _isAktiveMitarbeiter, value);}
        }
        #endregion
        #region IsMitarbeiterMitWerten --- MitWerten
        /// <summary>
        /// MitWerten
        /// </summary>
        public bool IsMitarbeiterMitWerten
        {
            get { return _isMitarbeiterMitWerten; }
            set{SetProperty(ref _isMitarbeiterMitWerten, value);}
        }
        #endregion
        #region IsMitarbeiterUnerledigteWerte --- UnerledigteWerte
        /// <summary>
        /// UnerledigteWerte
        /// </summary>
        public bool IsMitarbeiterUnerledigteWerte
        {
            get { return _isMitarbeiterUnerledigteWerte; }
            set{SetProperty(ref _isMitarbeiterUnerledigteWerte, value);}
        }
        #endregion
        #region IsMitarbeiterOhneWerte --- MitarbeiterOhneWerte
        /// <summary>
        /// MitarbeiterOhneWerte
        /// </summary>
        public bool IsMitarbeiterOhneWerte
        {
            get { return _isMitarbeiterOhneWerte; }
            set{SetProperty(ref _isMitarbeiterOhneWerte, value);}
        }
        #endregion
        #region IsOk --- IsOk
        /// <summary>
        /// IsOk
        /// </summary>
        public bool IsOk
        {
            // This is the caller's result flag. The constructor sets it to false, and only
            // OnOkClick sets it to true, just before closing.
            get { return _isOk; }
            set{SetProperty(ref _isOk, value);}
        }
        #endregion
        #region AktFilter --- AktFilter
        /// <summary>
        /// AktFilter
        /// </summary>
        public DataBridalorStichwortFilter AktFilter
        {
            // Holds the keyword filter being edited in the dialog; its contents reach the model
            // only through CopyFrom on OK.
            get { return _aktFilter; }
            set{SetProperty(ref _aktFilter, value);}
        }
        #endregion
        #endregion

        #region Events
        #region OnAbbrechenClick() --- Click-Events zum Abbrechen verarbeiten
        /// <summary>
        /// Click-Events verarbeiten
        /// </summary>
        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancelling leaves both the model and IsOk unchanged, so the caller sees false and
            // keeps the previous filter.
            Close();
        }
        #endregion
        #region OnOkClick() --- Click-Events zum OK verarbeiten
        /// <summary>
        /// Click-Events verarbeiten
        /// </summary>
        private void OnOkClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Within each group the checks run in order, and a later match overwrites an earlier
            // one, so Alles wins over the Abruf and Abschlag buttons if several were checked. When
            // none is checked, FilterAbrechnungsart keeps its previous value.
            if (this.RbAbruf3.IsChecked == true)
            {
                this._mitarbeiterModel.FilterAbrechnungsart = MyGlobalEnums.eAbrechnungsart.Abruf3;
            }
            if (this.RbAbruf2.IsChecked == true)
            {
                this._mitarbeiterModel.FilterAbrechnungsart = MyGlobalEnums.eAbrechnungsart.Abruf2;
            }
            if (this.RbAbruf1.IsChecked == true)
            {
                this._mitarbeiterModel.FilterAbrechnungsart = MyGlobalEnums.eAbrechnungsart.Abruf1;
            }
            if (this.RbAbschlag.IsChecked == true)
            {
                this._mitarbeiterModel.FilterAbrechnungsart = MyGlobalEnums.eAbrechnungsart.Abschlag;
            }
            if (this.RbAlles.IsChecked == true)
            {
                this._mitarbeiterModel.FilterAbrechnungsart = MyGlobalEnums.eAbrechnungsart.Alle;
            }
            // The employee group follows the same rule. The order is Alle, Aktive,
            // UnerledigteWerte, MitWerten, OhneWerte, so OhneWerte takes precedence, and no
            // checked button leaves FilterMitarbeiter as it was.
            if (this.RbAlleMitarbeiter.IsChecked == true)
            {
                this._mitarbeiterModel.FilterMitarbeiter = ModelLohnMonatsdatenVorerfassungMitarbeiter.eFilterMitarbeiter.AlleMitarbeiter;
            }
            if (this.RbAktiveMitarbeiter.IsChecked == true)
            {
                this._mitarbeiterModel.FilterMitarbeiter = ModelLohnMonatsdatenVorerfassungMitarbeiter.eFilterMitarbeiter.AktiveMitarbeiter;
            }
            if (this.RbMitarbeiterUnerledigteWerte.IsChecked == true)
            {
                this._mitarbeiterModel.FilterMitarbeiter = ModelLohnMonatsdatenVorerfassungMitarbeiter.eFilterMitarbeiter.MitarbeiterUnerledigteWerte;
            }
            if (this.RbMitarbeiterMitWerten.IsChecked == true)
            {
                this._mitarbeiterModel.FilterMitarbeiter = ModelLohnMonatsdatenVorerfassungMitarbeiter.eFilterMitarbeiter.MitarbeiterMitWerten;
            }
            if (this.RbMitarbeiterOhneWerte.IsChecked == true)
            {
                this._mitarbeiterModel.FilterMitarbeiter = ModelLohnMonatsdatenVorerfassungMitarbeiter.eFilterMitarbeiter.MitarbeiterOhneWerte;
            }
            // The model keeps its own AktFilter instance; the dialog's filter is handed to that
            // instance's CopyFrom instead of replacing the reference.
            this._mitarbeiterModel.AktFilter.CopyFrom(AktFilter);
            // IsOk is set before Close so it is already true when the caller inspects it after the
            // window closes.
            IsOk = true;
            Close();
        }
        #endregion
        #endregion
    }
}
