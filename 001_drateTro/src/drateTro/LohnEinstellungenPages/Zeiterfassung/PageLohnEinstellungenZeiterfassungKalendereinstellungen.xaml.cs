/*
 * Page for editing calendar settings, bound to a
 * ModelLohnEinstellungenZeiterfassungKalendereinstellungen that holds the current record in
 * AktKalenderEinstellungen. Its seven Lohnart labels and its Ausfallschluessel grid are not bound
 * in XAML. They are filled in code from AktKalenderEinstellungen, so they must be rebuilt whenever
 * that record changes: after a refresh, after a choice in the selection dialog, and after a
 * Lohnart edit. Data loading goes through BeginRefresh and EndRefresh, which hand off to the
 * model.
 */
using drateTro.GlobalPages;
using Telerik.Windows.Controls;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using privoRo.Lohn.Zeiterfassung;
using drateTro.Global;
using System.Collections.Generic;


namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
	/// <summary>
	/// Interaktionslogik für PageLohnEinstellungenZeiterfassungKalendereinstellungen.xaml
	/// </summary>
	public partial class PageLohnEinstellungenZeiterfassungKalendereinstellungen : MyPageEinstellungen
    {
        public PageLohnEinstellungenZeiterfassungKalendereinstellungen()
        {
            // The model is created before InitializeComponent, so it already exists while the XAML
            // is loaded; Parent and DataContext are set afterwards.
            _model = new ModelLohnEinstellungenZeiterfassungKalendereinstellungen();
            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;
		}

        void OnAuswahlClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The current record is saved before the dialog opens, because the dialog works on the
            // same model and may replace AktKalenderEinstellungen.
            _model.SaveAktEinstellungen(_model.AktKalenderEinstellungen);
            DlgKalenderEinstellungenEdit dlg = new DlgKalenderEinstellungenEdit(_model);
            dlg.ShowDialog();
            if (dlg.DialogResult == true)
            {
                // Only a confirmed dialog changes the current record. It becomes the row selected
                // in the dialog's grid, and the labels and grid are then rebuilt from it.
                _model.AktKalenderEinstellungen = dlg.GridKalenderEinstellungen.SelectedItem as DataZeiterfassungStammKalender;

                UpdateLohnartLabels();
                UpdateAusfallschluesselGrid();
            }
        }

        void OnLohnartClick(object sender, System.Windows.RoutedEventArgs e)
        {
            RadButton button = sender as RadButton;
            // The button's Tag names the Lohnart field to edit. A button without a string Tag does
            // nothing.
            string tag = button?.Tag as string;
            if (tag == null)
                return;
            _model.OnLohnartClick(tag);
            UpdateLohnartLabels();
        }

        void UpdateLohnartLabels()
        {
            // Each label gets the model's text for one Lohnart field of the current record. Note
            // that TxtFahrtzeitLohnart reads the FahrzeitLohnart property.
            TxtArbeitszeitLohnart.Content = _model.GetLohnartText(_model.AktKalenderEinstellungen.ArbeitszeitLohnart);
            TxtUeberstundenLohnart.Content = _model.GetLohnartText(_model.AktKalenderEinstellungen.UeberstundenLohnart);
            TxtVerpflegungLohnart.Content = _model.GetLohnartText(_model.AktKalenderEinstellungen.VerpflegungLohnart);
            TxtSchlechtwetterLohnart.Content = _model.GetLohnartText(_model.AktKalenderEinstellungen.SchlechtwetterLohnart);
            TxtKurzarbeitLohnart.Content = _model.GetLohnartText(_model.AktKalenderEinstellungen.KurzarbeitLohnart);
            TxtArbeitszeitkontoLohnart.Content = _model.GetLohnartText(_model.AktKalenderEinstellungen.ArbeitszeitkontoLohnart);
            TxtFahrtzeitLohnart.Content = _model.GetLohnartText(_model.AktKalenderEinstellungen.FahrzeitLohnart);
        }

        void OnNewAusfallschluesselClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Neuen Eintrag erstellen und direkt zur Tabelle hinzufügen
            DataZeiterfassungStammKalender.DataAusfallschluesselLohnart neuerEintrag = new DataZeiterfassungStammKalender.DataAusfallschluesselLohnart();
            // The new entry goes straight into the current record's list, so it is saved with that
            // record rather than on its own.
            _model.AktKalenderEinstellungen.AusfallschluesselLohnarten.Add(neuerEintrag);

            // Grid neu binden, damit die Änderungen sichtbar werden
            GridAusfallschluesselLohnarten.ItemsSource = null;
            GridAusfallschluesselLohnarten.ItemsSource = _model.AktKalenderEinstellungen.AusfallschluesselLohnarten;

            // Neuen Eintrag auswählen
            GridAusfallschluesselLohnarten.SelectedItem = neuerEintrag;
        }
        
        void OnRemoveAusfallschluesselClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only the first entry in AddedItems is removed, and an entry of another type is
            // ignored.
            if (e.AddedItems.Count > 0)
            {
                DataZeiterfassungStammKalender.DataAusfallschluesselLohnart selectedItem = e.AddedItems[0] as DataZeiterfassungStammKalender.DataAusfallschluesselLohnart;

                if (selectedItem != null)
                {
                    _model.AktKalenderEinstellungen.AusfallschluesselLohnarten.Remove(selectedItem);
                    // Grid aktualisieren
                    GridAusfallschluesselLohnarten.Items.Refresh();
                }
            }
        }
        
        // Event-Handler für den Lohnart Browse Button in der Tabelle
        void OnAusfallschluesselLohnartClick(object sender, System.Windows.RoutedEventArgs e)
        {
            RadButton button = sender as RadButton;
            if (button == null) return;
                        
            // Das zugehörige Item aus dem DataContext des Buttons holen
            DataZeiterfassungStammKalender.DataAusfallschluesselLohnart ausfallschluessel = button.DataContext as DataZeiterfassungStammKalender.DataAusfallschluesselLohnart;
                        
            if (ausfallschluessel == null) return;
            
            // Model-Methode aufrufen
            _model.OnAusfallschluesselLohnartClick(ausfallschluessel);
            
            // Grid aktualisieren um die Änderung zu zeigen
            GridAusfallschluesselLohnarten.Items.Refresh();
        }
        
        private void GridAusfallschluesselLohnarten_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
        }
        
        // Methode zum Aktualisieren des DataGrids für Ausfallschlüssel
        void UpdateAusfallschluesselGrid()
        {
            // If there is no current record, the grid source becomes null and the grid shows
            // nothing.
            GridAusfallschluesselLohnarten.ItemsSource = _model.AktKalenderEinstellungen?.AusfallschluesselLohnarten;
            GridAusfallschluesselLohnarten.Items.Refresh();
        }

        #region MyPageBackgroundWorker

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
            // Once the model has loaded its data, the labels and grid are rebuilt from the new
            // AktKalenderEinstellungen.
            UpdateLohnartLabels();
            UpdateAusfallschluesselGrid();
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
        #endregion

        #region MyNotifyPropertyChanged
        ModelLohnEinstellungenZeiterfassungKalendereinstellungen _model;
        #endregion


    }
}
