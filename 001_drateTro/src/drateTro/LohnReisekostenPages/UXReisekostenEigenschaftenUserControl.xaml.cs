/*
 * Lets the user view and edit the general properties of the trip held in a ModelReise. Init must
 * run first, because it binds the control, the trip-type combo box and the purpose autosuggest
 * list to the model, and every handler reads Model. Start and destination are picked in a modal
 * dialog and written back to Model.AktReise. The change button applies trip data through the model
 * and then raises RefreshDataEvent so the host can reload.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.LohnReisekostenModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Calendar;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;

namespace drateTro.LohnReisekostenPages
{
    /// <summary>
    /// Interaction logic for UXReisekostenEigenschaftenUserControl.xaml
    /// </summary>
    public partial class UXReisekostenEigenschaftenUserControl : UserControl
    {
        public ModelReise Model { get; set; }
        /// <summary>
        /// Raised by RefreshData after the change button has run, so subscribers can reload what
        /// they show.
        /// </summary>
        public event Action RefreshDataEvent;
  
        public UXReisekostenEigenschaftenUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before any handler fires, since each handler dereferences Model and would
        /// throw a NullReferenceException while it is unset.
        /// </summary>
        public void Init(ModelReise _model, DlgReiseBearbeiten dlgReiseBearbeiten)
        {
            // General
            this.DataContext = _model;
            Model = _model;
            CbReiseart.ItemsSource = Model.TableReisearten;
            EdtReisezweck.ItemsSource = Model.TableAutosuggestReisezweck;
        }

        private void OnBearbeitungshinweisLoeschen(object sender, RoutedEventArgs e)
        {
            Model.AktReise.BearbeitungshinweisKontrolle = "";
        }

        private void OnZielortClick(object sender, RoutedEventArgs e)
        {
            // The dialog opens on the stored destination key, and ShowDialog blocks until it
            // closes; a null Auswahl leaves the trip unchanged.
            DlgReisezielAuswaehlen dlg = new DlgReisezielAuswaehlen(Model, Model.AktReise.FkReisekostenStammReisezielZielortLfdNr);
            dlg.Owner = Model.ParentWindow;
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                // Key and short name are written together so the stored reference and the
                // displayed name stay in step.
                Model.AktReise.FkReisekostenStammReisezielZielortLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
                Model.AktReise.Zielort = dlg.Auswahl.Kurzname;
            }
        }

        private void OnStartortClick(object sender, RoutedEventArgs e)
        {
            DlgReisezielAuswaehlen dlg = new DlgReisezielAuswaehlen(Model, Model.AktReise.FkReisekostenStammReisezielStartortLfdNr);
            dlg.Owner = Model.ParentWindow;
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                Model.AktReise.FkReisekostenStammReisezielStartortLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
                Model.AktReise.Startort = dlg.Auswahl.Kurzname;
            }
        }

        private void BtnAendern_Click(object sender, RoutedEventArgs e)
        {
            Model.ReisedatenAendern();
            RefreshData();
        }

        private void OnReisezweckDelete_Click(object sender, RoutedEventArgs e)
        {
            // Acts only when the button's DataContext is an autosuggest entry, which is the entry
            // removed from the model; other senders are ignored.
            if (sender is System.Windows.Controls.Button btn)
            {
                if (btn.DataContext is privoRo.Lohn.DataLohnAutosuggest go)
                {
                    Model.RemoveAutosuggestReisezweck(go);
                }
            }
        }

        public void RefreshData()
        {
            // The null-conditional invoke makes this a no-op when nothing is subscribed.
            RefreshDataEvent?.Invoke();
        }
        
    }

}
