/*
 * Dialog for entering or editing a time-correction request. The constructor binds the window to a
 * caller-supplied model and fills the request-type combo box from the model's correction master
 * table. Choosing a type turns the four time pickers on or off from that entry's flags. Saving
 * inserts the current request if its running number is 0 and updates it otherwise, then closes.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalPages
{
    public partial class DlgLohnMitarbeiterportalGfosAntragZeitkorrektur : MyRadWindowBase
    {
        public DlgLohnMitarbeiterportalGfosAntragZeitkorrektur(ModelMitarbeiterportalGfosAntraege model)
        {
            // Owner is set before InitializeComponent, so the main window owns the dialog from the
            // start.
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            Model = model;
            DataContext = Model;
            CbArtAntrag.ItemsSource = model.TableStammZeitkorrektur;
        }
        public ModelMitarbeiterportalGfosAntraege Model { get; set; }
        private void CbArtAntrag_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The typed loop variable casts every added item to the correction master type. When
            // nothing new is selected, AddedItems is empty and the pickers keep their last state.
            foreach (privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammZeitkorrektur item in e.AddedItems)
            {
                if (item != null)
                {
                    // Each picker mirrors one flag of the chosen type: for a type with only
                    // IsUhrzeitNeu set, only TpUhrzeitNeu stays enabled.
                    TpUhrzeitKommen.IsEnabled = item.IsUhrzeitKommen;
                    TpUhrzeitGehen.IsEnabled = item.IsUhrzeitGehen;
                    TpUhrzeitAlt.IsEnabled = item.IsUhrzeitAlt;
                    TpUhrzeitNeu.IsEnabled = item.IsUhrzeitNeu;
                }
            }
        }
        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        private void OnSpeichernClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // DialogResult is set to true before the model call, so the caller sees a save result.
            DialogResult = true;
            // A running number of 0 marks a request that has no stored record yet, so it is
            // inserted. Any other value, such as 17, updates the existing record.
            if (Model.AktAntrag.ZeiterfassungAntragBuchungLfdNr == 0)
            {
                Model.InsertAntragZeitkorrektur();
            }
            else
            {
                Model.UpdateAntragZeitkorrektur();
            }
            Close();
        }
    }
}
