/*
 * A dialog lists the model's salary plans in a grid, shows the details of the selected plan and
 * lets the user make one plan the active plan. Edits to a row are written back through Speichern
 * in three cases: when the selection leaves that row, when the row is picked, and when the dialog
 * is cancelled. CheckButtons rebuilds the button state, panel visibility, read-only state and
 * detail texts from the current selection, and it runs after every selection or list change.
 * Picking a plan saves it, copies it into the model's AktGehaltsplanung and closes the dialog.
 */
using combit.Reporting;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.LohnPlanungModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Gehaltsplanung;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.TileView;

namespace drateTro.LohnPlanungPages
{
    public partial class DlgGehaltsplanungAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// Used by CheckButtons to turn the selected plan's Stichtag into display text with the
        /// global culture.
        /// </summary>
        private Formatter.MyDateFormatter _dateFormatter = new();

        /// <summary>
        /// ItemsSource must be set before SelectedItem so the lookup by BridalorGehaltsplanungLfdNr
        /// can match a row; if none matches, nothing is selected and the empty panel shows.
        /// </summary>
        public DlgGehaltsplanungAuswaehlen(ModelLohnGehaltsplanung model)
        {
            InitializeComponent();
            _model = model;
            DataContext = _model;
            GridGehaltsplanung.ItemsSource = _model.TableGehaltsplanung;
            GridGehaltsplanung.RowActivated += GridGehaltsplanung_RowActivated;
            GridGehaltsplanung.SelectionChanged += GridGehaltsplanung_SelectionChanged;
            GridGehaltsplanung.SelectedItem = _model.TableGehaltsplanung.FirstOrDefault(a => a.BridalorGehaltsplanungLfdNr == _model.AktGehaltsplanung.BridalorGehaltsplanungLfdNr);
            // Called explicitly so the panels and buttons are correct even when no row matched the
            // active plan.
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            // Every control state below is derived from the grid selection alone. A null selection
            // disables the select button, shows the empty panel, makes the name read-only and
            // blanks both detail texts.
            DataBridalorGehaltsplanung auswahl = (GridGehaltsplanung.SelectedItem as DataBridalorGehaltsplanung);
            BtnAuswaehlen.IsEnabled = (auswahl != null);
            PanelDetails.Visibility = (auswahl != null) ? Visibility.Visible : Visibility.Collapsed;
            PanelLeer.Visibility = (auswahl != null) ? Visibility.Collapsed : Visibility.Visible;
            // The name can be edited only through IsAenderbar, so a closed plan or a user without
            // plan management sees it read-only.
            InputBezeichnung.IsReadOnly = !IsAenderbar(auswahl);
            TxtModell.Text = GetModellBezeichnung(auswahl);
            TxtStichtag.Text = (auswahl != null) ? _dateFormatter.Convert(auswahl.Stichtag, typeof(string), null, MyGlobal.MyCultureInfo) as string : "";
        }

        /// <summary>
        /// True only for a non-null plan, with plan management allowed on the model, whose
        /// Abgeschlossen.IsAbgeschlussen is false.
        /// </summary>
        private bool IsAenderbar(DataBridalorGehaltsplanung auswahl) => (auswahl != null && _model.IsPlanungenVerwalten && !auswahl.Abgeschlossen.IsAbgeschlussen);

        /// <summary>
        /// Writes back edits to a plan; skipped for null, non-editable plans or rows no longer in
        /// the table. A failed update is reported; when the saved plan is the active one, the
        /// active copy is refreshed too.
        /// </summary>
        private void Speichern(DataBridalorGehaltsplanung auswahl)
        {
            if (!IsAenderbar(auswahl) || !_model.TableGehaltsplanung.Contains(auswahl))
            {
                return;
            }
            if (!_model.Update(auswahl))
            {
                MyRadWindow.Alert("GlobalMessage-FehlerGehaltsplanungSpeichern");
                return;
            }
            // The active plan is a separate object matched by number, so it is refreshed with
            // CopyFrom to keep it in step with the stored edits.
            if (auswahl.BridalorGehaltsplanungLfdNr == _model.AktGehaltsplanung.BridalorGehaltsplanungLfdNr)
            {
                _model.AktGehaltsplanung.CopyFrom(auswahl);
            }
        }

        private string GetModellBezeichnung(DataBridalorGehaltsplanung auswahl)
        {
            if (auswahl == null)
            {
                return "";
            }
            // Finds the template whose BridalorGehaltsplanungStammLfdNr equals the plan's foreign
            // key. For example, with key 5 and templates 3 and 5, template 5's BezeichnungGlobal
            // is returned; if nothing matches, the result is an empty string.
            return _model.TableTemplates.FirstOrDefault(a => a.BridalorGehaltsplanungStammLfdNr == auswahl.FkBridalorGehaltsplanungStammLfdNr)?.BezeichnungGlobal ?? "";
        }

        private void OnClickNeu(object sender, RoutedEventArgs e)
        {
            if (!_model.IsPlanungenVerwalten)
            {
                return;
            }
            // The edit dialog sets Ergebnis only after a successful save, so a cancelled or failed
            // creation leaves the grid selection unchanged.
            DlgGehaltsplanungEdit wnd = new(_model);
            wnd.ShowDialog();
            if (wnd.Ergebnis != null)
            {
                GridGehaltsplanung.SelectedItem = wnd.Ergebnis;
            }
            CheckButtons();
        }

        private void OnClickLoeschen(object sender, SelectionChangedEventArgs e)
        {
            if (!_model.IsPlanungenVerwalten)
            {
                return;
            }
            // Each plan in the event's AddedItems is removed from the model unless it is closed;
            // closed plans are skipped silently.
            foreach (DataBridalorGehaltsplanung planung in e.AddedItems)
            {
                if (planung.Abgeschlossen.IsAbgeschlussen)
                {
                    continue;
                }
                _model.Remove(planung);
            }
            CheckButtons();
        }

        private void GridGehaltsplanung_RowActivated(object sender, RowEventArgs e)
        {
            // Row activation picks the activated row directly, without depending on the current
            // selection.
            DataBridalorGehaltsplanung auswahl = (e.Row as RadRowItem)?.Item as DataBridalorGehaltsplanung;
            if (auswahl != null)
            {
                Auswaehlen(auswahl);
            }
        }

        private void GridGehaltsplanung_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Rows leaving the selection have their edits written back before the details switch
            // to the new row.
            foreach (DataBridalorGehaltsplanung planung in e.RemovedItems)
            {
                Speichern(planung);
            }
            CheckButtons();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswaehlen(GridGehaltsplanung.SelectedItem as DataBridalorGehaltsplanung);
        }

        private void Auswaehlen(DataBridalorGehaltsplanung auswahl)
        {
            if(auswahl == null)
            {
                return;
            }
            // Speichern runs first so edits reach the store, but CopyFrom below runs regardless of
            // whether Speichern skipped the row or its update failed.
            Speichern(auswahl);
            _model.AktGehaltsplanung.CopyFrom(auswahl);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancelling still saves the selected row. The active plan changes here only when that
            // row is itself the active plan.
            Speichern(GridGehaltsplanung.SelectedItem as DataBridalorGehaltsplanung);
            Close();
        }

        /// <summary>
        /// The caller's model instance; changes made through AktGehaltsplanung are visible to the
        /// caller after the dialog closes.
        /// </summary>
        private ModelLohnGehaltsplanung _model { get; set; }
    }
}
