/*
 * Provides the dialog for editing an employee's master data, with all data and page logic held in
 * a ModelLohnMitarbeiterStammdatenMain that serves as the binding context. The constructor keeps
 * the two data objects it is given, and Loaded passes them to the model's Go. Switching tabs
 * empties the tab being left and asks the model to fill the newly selected one. Save sets
 * IsSpeichern, lets the model write its changes and closes, while cancel only closes.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnModel;
using privoRo.Lohn;
using Telerik.Windows.Controls;

namespace drateTro.LohnPages
{
    public partial class DlgLohnMitarbeiterStammdatenMain : MyRadWindowBase
    {
        private readonly ModelLohnMitarbeiterStammdatenMain _model;

        public bool IsSpeichern;
        public bool IsFestgeschrieben;
        public int MandantMitarbeiterLfdNr;
        public int LohnMonatsdatenVorerfassungMainLfdNr;
        private DataLohnMitarbeiterstammdatenAuswahl _lohnMitarbeiterstammdatenAuswahl;
        private DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten _lohnMonatsdatenVorerfassungMitarbeiterStammdaten;

        public DlgLohnMitarbeiterStammdatenMain(DataLohnMitarbeiterstammdatenAuswahl lohnMitarbeiterstammdatenAuswahl, DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten lohnMonatsdatenVorerfassungMitarbeiterStammdaten)
        {
            _lohnMitarbeiterstammdatenAuswahl = lohnMitarbeiterstammdatenAuswahl;
            _lohnMonatsdatenVorerfassungMitarbeiterStammdaten = lohnMonatsdatenVorerfassungMitarbeiterStammdaten;
        
            // Making the application's main window the owner ties this dialog to it, so it stays
            // in front of that window and is minimized with it.
            Owner = Application.Current.MainWindow;

            // The model is created before InitializeComponent and becomes the DataContext right
            // after it, so every XAML binding resolves against this model.
            _model = new ModelLohnMitarbeiterStammdatenMain();
            InitializeComponent();
            DataContext = _model;

            IsSpeichern = false;
            IsFestgeschrieben = false;
            // Gives the model a back-reference to the window that hosts it.
            _model.Parent = this;
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Mitarbeiterstammdaten.Ändern");
            // The model gets its input in Loaded rather than in the constructor, so the window and
            // its controls already exist when it starts working.
            _model.Go(_lohnMitarbeiterstammdatenAuswahl, _lohnMonatsdatenVorerfassungMitarbeiterStammdaten);
        }
        private void TabMain_SelectionChanged(object sender, RadSelectionChangedEventArgs e)
        {
            foreach (var z in e.RemovedItems)
            {
                if (z is RadTabItem item)
                {
                    // Only the selected tab keeps its content, because each tab left behind is
                    // emptied here and is rebuilt by the model when it is selected again.
                    item.Content = null;
                }
            }

            foreach (var z in e.AddedItems)
            {
                if (z is RadTabItem item)
                {
                    // The tab's Tag tells the model which page to build for that tab item.
                    _model.OnSelectPage(item.Tag, item);
                }
            }
        }
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // The flag is set before Update and Close, so it already reads true while the dialog
            // closes.
            IsSpeichern = true;
            _model.Update();
            Close();
        }
    }
}
