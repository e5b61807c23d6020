/*
 * Asks the user which settlement type to use: an advance (Abschlag) or one of three call-offs
 * (Abruf 1 to 3). The caller creates and shows the window, then reads Auswahl after it closes.
 * Auswählen sets Auswahl from whichever radio button is checked. Abbrechen, or closing with none
 * checked, leaves it at Unbekannt. The window also carries several option flags exposed through
 * DataContext, which the constructor sets to false for every new instance.
 */
using drateTro.Global;
using privoRo.Global;
using Telerik.Windows.Controls;

namespace drateTro.LohnPages
{
    #region Class-Documentation
    /// <summary>
    /// Auswahl der Abrechnungsart (Abschlag, Abruf 1 bis 3)
    /// </summary>
    #endregion
    public partial class DlgLohnMonatsdatenVorerfassungArtAbruf : GlobalPages.MyRadWindowBase
    {
        #region Felder
        #region IsAbschlag --- Abschlag 
        /// <summary>
        /// Abschlag 
        /// </summary>
        private bool _isAbschlag;
        #endregion
        #region IsAbruf1 --- Abruf 1 
        /// <summary>
        /// Abruf 1 
        /// </summary>
        private bool _isAbruf1;
        #endregion
        #region IsAbruf2 --- Abruf 2 
        /// <summary>
        /// Abruf 2 
        /// </summary>
        private bool _isAbruf2;
        #endregion
        #region IsAbruf3 --- Abruf 3 
        /// <summary>
        /// Abruf 3 
        /// </summary>
        private bool _isAbruf3;
        #endregion
        #region IsExportKalender --- IsExportKalender 
        /// <summary>
        /// IsExportKalender 
        /// </summary>
        private bool _IsExportKalender;
        #endregion
        #region IsUseBewegungsdaten2024 --- IsUseBewegungsdaten2024 
        /// <summary>
        /// IsUseBewegungsdaten2024 
        /// </summary>
        private bool _isUseBewegungsdaten2024;
        #endregion
        #region IsUseKalenderbuchungen2024 --- IsUseKalenderbuchungen2024 
        /// <summary>
        /// IsUseKalenderbuchungen2024 
        /// </summary>
        private bool _isUseKalenderbuchungen2024;
        #endregion
        #region IsUseBetaStammdaten --- IsUseBetaStammdaten 
        /// <summary>
        /// IsUseBetaStammdaten 
        /// </summary>
        private bool _isUseBetaStammdaten;
        #endregion
        #region IsExportHinweistexte --- IsExportHinweistexte 
        /// <summary>
        /// IsExportHinweistexte 
        /// </summary>
        private bool _isExportHinweistexte;
        #endregion
        #region Auswahl --- Auswahl 
        /// <summary>
        /// Auswahl 
        /// </summary>
        private MyGlobalEnums.eAbrechnungsart _auswahl;
        #endregion
        #endregion
        #region Konstruktor / Destruktor
        #region DlgLohnMonatsdatenVorerfassungArtAbruf() --- Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DlgLohnMonatsdatenVorerfassungArtAbruf(privoRo.Global.DataGlobalEinstellungen.DataEinstellungenLohn einstellungen)
        {
            // InitializeComponent has to run first, because the radio buttons read by
            // OnAuswaehlenClick exist only after it.
            InitializeComponent();
            // Binding to the window itself exposes the flags and Auswahl to the markup; the option
            // flags set below all start false on each new window.
            DataContext = this;
            //Init
            IsUseBetaStammdaten = false;
            IsUseBewegungsdaten2024 = false;
            IsUseKalenderbuchungen2024 = false;
            IsExportKalender = false;
            IsExportHinweistexte = false;
        }
        #endregion
        #endregion

        #region Properties
        #region IsAbschlag --- Abschlag
        /// <summary>
        /// Abschlag
        /// </summary>
        public bool IsAbschlag
        {
            // Every flag property here follows the same pattern: a backing field read directly and
            // written through the base class's SetProperty.
            get { return _isAbschlag; }
            set{SetProperty(ref _isAbschlag, value);}
        }
        #endregion
        #region IsAbruf1 --- Abruf 1
        /// <summary>
        /// Abruf 1
        /// </summary>
        public bool IsAbruf1
        {
            get { return _isAbruf1; }
            set{SetProperty(ref _isAbruf1, value);}
        }
        #endregion
        #region IsAbruf2 --- Abruf 2
        /// <summary>
        /// Abruf 2
        /// </summary>
        public bool IsAbruf2
        {
            get { return _isAbruf2; }
            set{SetProperty(ref _isAbruf2, value);}
        }
        #endregion
        #region IsAbruf3 --- Abruf 3
        /// <summary>
        /// Abruf 3
        /// </summary>
        public bool IsAbruf3
        {
            get { return _isAbruf3; }
            set{SetProperty(ref _isAbruf3, value);}
        }
        #endregion
        #region IsExportKalender --- IsExportKalender
        /// <summary>
        /// IsExportKalender
        /// </summary>
        public bool IsExportKalender
        {
            get { return _IsExportKalender; }
            set{SetProperty(ref _IsExportKalender, value);}
        }
        #endregion
        #region IsUseBewegungsdaten2024 --- IsUseBewegungsdaten2024
        /// <summary>
        /// IsUseBewegungsdaten2024
        /// </summary>
        public bool IsUseBewegungsdaten2024
        {
            get { return _isUseBewegungsdaten2024; }
            set{SetProperty(ref _isUseBewegungsdaten2024, value);}
        }
        #endregion
        #region IsUseKalenderbuchungen2024 --- IsUseKalenderbuchungen2024
        /// <summary>
        /// IsUseKalenderbuchungen2024
        /// </summary>
        public bool IsUseKalenderbuchungen2024
        {
            get { return _isUseKalenderbuchungen2024; }
            set{SetProperty(ref _isUseKalenderbuchungen2024, value);}
        }
        #endregion
        #region IsUseBetaStammdaten --- IsUseBetaStammdaten
        /// <summary>
        /// IsUseBetaStammdaten
        /// </summary>
        public bool IsUseBetaStammdaten
        {
            get { return _isUseBetaStammdaten; }
            set{SetProperty(ref _isUseBetaStammdaten, value);}
        }
        #endregion
        #region IsExportHinweistexte --- IsExportHinweistexte
        /// <summary>
        /// IsExportHinweistexte
        /// </summary>
        public bool IsExportHinweistexte
        {
            get { return _isExportHinweistexte; }
            set{SetProperty(ref _isExportHinweistexte, value);}
        }
        #endregion
        #region Auswahl --- Auswahl
        /// <summary>
        /// Auswahl
        /// </summary>
        public MyGlobalEnums.eAbrechnungsart Auswahl
        {
            // This is the dialog's result. It is Unbekannt after a cancel or when no button was
            // checked, otherwise Abschlag or Abruf1 to Abruf3.
            get { return _auswahl; }
            set{SetProperty(ref _auswahl, value);}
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
            // Setting Unbekannt before closing tells the caller that nothing was chosen, even if
            // Auswahl held a value before.
            Auswahl = MyGlobalEnums.eAbrechnungsart.Unbekannt;
            Close();
        }
        #endregion
        #region OnAuswaehlenClick() --- Click-Events zum Auswaehlen verarbeiten
        /// <summary>
        /// Click-Events verarbeiten
        /// </summary>
        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Starting from Unbekannt means that confirming with no radio button checked still
            // reports no choice.
            Auswahl = MyGlobalEnums.eAbrechnungsart.Unbekannt;
            // IsChecked is a nullable bool, so comparing with true treats null the same as
            // unchecked.
            if (this.RbAbruf3.IsChecked==true)
            {
                Auswahl = MyGlobalEnums.eAbrechnungsart.Abruf3;
            }
            // The checks run from Abruf3 up to Abschlag, and each match overwrites the one before.
            // If several were checked, the later check wins, e.g. Abruf1 and Abschlag both checked
            // gives Abschlag.
            if (this.RbAbruf2.IsChecked == true)
            {
                Auswahl = MyGlobalEnums.eAbrechnungsart.Abruf2;
            }
            if (this.RbAbruf1.IsChecked == true)
            {
                Auswahl = MyGlobalEnums.eAbrechnungsart.Abruf1;
            }
            if (this.RbAbschlag.IsChecked == true)
            {
                Auswahl = MyGlobalEnums.eAbrechnungsart.Abschlag;
            }
            // Close comes last so that Auswahl is already set when the caller reads it after the
            // window closes.
            Close();
        }
        #endregion
        #endregion
    }
}
