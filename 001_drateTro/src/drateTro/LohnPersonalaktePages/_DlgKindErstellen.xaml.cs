/*
 * Collects the data for a new child. It starts from an empty Kind and binds itself as DataContext,
 * so the form fields and the Geschlecht and KindArt combo tables passed in by the caller are
 * reachable from XAML. CanSave becomes true once a first or last name is entered. Confirming keeps
 * Kind and sets DialogResult to true. Cancel sets Kind to null.
 */
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;


namespace drateTro.LohnPersonalaktePages
{
    // ================================================================================================
    // ================================================================================================


    /// <summary>
    /// Interaktionslogik für DlgKindErstellen.xaml
    /// </summary>
    public partial class DlgKindErstellen : MyRadWindowBase
    {
        /// <summary>
        /// Backing field for CanSave. It changes only through CheckButtons.
        /// </summary>
        private bool _canSave;

        public bool CanSave
        {
            get { return _canSave; }
            set { SetProperty(ref _canSave, value); }
        }

        // ============================================================================================

        public DataLohnMandantMitarbeiterStammKind Kind { get; set; }
        public RadObservableCollection<DataComboboxAuswahl<int>> TableGeschlecht { get; }
        public RadObservableCollection<DataComboboxAuswahl<int>> TableKindArt { get; }
        public RadObservableCollection<DataLohnMandantMitarbeiterStammKind> OriginalSource { get; }

        // ============================================================================================

        public DlgKindErstellen(RadObservableCollection<DataComboboxAuswahl<int>> tableGeschlecht, RadObservableCollection<DataComboboxAuswahl<int>> tableKindArt)
        {
            Kind = new DataLohnMandantMitarbeiterStammKind();
            // Subscribing before any input lets each name edit re-evaluate CanSave.
            Kind.PropertyChanged += Kind_PropertyChanged;

            TableGeschlecht = tableGeschlecht;
            TableKindArt = tableKindArt;

            Owner = (ContentControl)Application.Current.MainWindow;

            InitializeComponent();

            this.SetIsShadow();
            DataContext = this;
        }

        // ============================================================================================

        private void Kind_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only the two name properties influence CanSave, so other field changes are ignored
            // here.
            switch (e.PropertyName)
            {
                case nameof(Kind.Vorname):
                case nameof(Kind.Familienname):
                    CheckButtons();
                    break;
            }
        }
        public override void CheckButtons()
        {
            base.CheckButtons();

            // Either name is enough. For example, Vorname "Anna" with an empty Familienname gives
            // true, and both empty gives false. A null Kind gives false through the
            // null-conditional access.
            CanSave = !string.IsNullOrEmpty(Kind?.Vorname) || !string.IsNullOrEmpty(Kind?.Familienname);
        }

        // ============================================================================================

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Null tells the caller that no child is to be created.
            Kind = null;
            Close();
        }

        // ============================================================================================

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // Kind stays set, so the caller reads the entered data after DialogResult is true.
            DialogResult = true;

            Close();
        }
    }
}
