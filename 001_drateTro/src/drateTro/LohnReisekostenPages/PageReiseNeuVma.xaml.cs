/*
 * Shows the per-day rows of the current trip in a grid and loads and saves them through the
 * payroll web API on a BackgroundWorker. Execute stores the command in _command, shows the busy
 * indicator and starts the worker; BeginExecute runs on the worker thread, reads _command and
 * fills _result; the completion handler then applies _result on the dispatcher for that same
 * command. Rows load on Loaded and save on Speichern or OnPageExit, and a successful save inside a
 * DlgReiseVma refreshes the model and closes that dialog. The land, destination, special allowance
 * and customer cells each open a picker and copy the chosen key and name into the row.
 */
using drateTro.LohnReisekostenModel;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using drateTro.Global;
using drateTro.TelerikExtensions;
using System.Windows.Controls.Primitives;
using System.Collections.Generic;

namespace drateTro.LohnReisekostenPages
{
    public partial class PageReiseNeuVma : Page, IPageReiseNeu
    {
        /// <summary>
        /// Holds the rows bound to GridTage; each load replaces the whole list, and each save sends
        /// every row in it.
        /// </summary>
        public Telerik.Windows.Data.RadObservableCollection<DataReisekostenClientReiseTag> TableTage { get; set; }

        protected BackgroundWorker _worker;
        private ContentControl _parent;
        private LohnResult _result;
        private ModelReise _model;
        /// <summary>
        /// Only Execute writes this, and it does so before the worker starts; the worker and the
        /// completion handler both read it, and the IsBusy guard keeps it from changing in between.
        /// </summary>
        private privoRo.Lohn.LohnRequestXamarin.eCommand _command;

        public PageReiseNeuVma(ModelReise model, ContentControl parent)
        {
            _model = model;
            _parent = parent;

            _result = null;
            _worker = new BackgroundWorker();
            _worker.DoWork += BeginExecute;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            this.InitializeComponent();
            
            TableTage = new Telerik.Windows.Data.RadObservableCollection<DataReisekostenClientReiseTag>();
            this.DataContext = _model.AktReise;
            GridTage.ItemsSource = TableTage;
            // The rows come from TableTage, while bindings inside the grid resolve against the
            // current trip.
            GridTage.DataContext = model.AktReise;
            this.Loaded += PageReiseNeuVma_Loaded;
        }

        /// <summary>
        /// On every Loaded event this binds the combo column at index 2 to the shared
        /// TableMehrtaegig list, attaches tooltips and then starts loading the day rows.
        /// </summary>
        private void PageReiseNeuVma_Loaded(object sender, RoutedEventArgs e)
        {
            
            ((Telerik.Windows.Controls.GridViewComboBoxColumn)GridTage.Columns[2]).ItemsSource = privoRo.Lohn.Reisekosten.DataReisekostenClientReiseTag.TableMehrtaegig;

            // Adds tooltips to the headers of columns 1 to 20; a header that is not a Label is
            // skipped.
            for (int i=1; i<=20; i++)
            {
                var control = GridTage?.Columns[i]?.Header as Label;
                if (control is null) continue;

                control.SetToolTip(this);
            }

            BtnAendern.SetToolTip(this);

            Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllReisekostenReiseTage);
        }

        public void Execute(privoRo.Lohn.LohnRequestXamarin.eCommand command)
        {
            // A call made while the worker is still running is dropped, not queued, so a save
            // requested during the initial load does nothing.
            if (_worker.IsBusy)
            {
                return;
            }

            _command = command;
            MyBusyIndicator.IsBusy = true;
            _worker.RunWorkerAsync();
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completion handler posts its work to the dispatcher because the busy indicator
            // and TableTage belong to the UI.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                MyBusyIndicator.IsBusy = false;

                // The table is cleared before the error check. After a failed load it therefore
                // ends up empty, since BeginExecute set _result to null first.
                if (_command == privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllReisekostenReiseTage)
                {
                    TableTage.Clear();
                    if (_result?.ReisekostenReiseTage != null)
                        TableTage.AddRange(_result.ReisekostenReiseTage);
                }

                // If the worker threw, its message is shown and the save-result handling below is
                // skipped.
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message);
                    return;
                }

                if (_command  == privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateReisekostenReiseTage)
                {
                    // A failed save is reported and changes nothing further.
                    if (_result == null || _result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                    {
                        MyRadWindow.Alert("GlobalMessage-FehlerDatenSpeichern");
                        return;
                    }
                    // Only a DlgReiseVma parent reloads the model and closes after a successful
                    // save; with any other parent the page stays as it is.
                    if (_parent is DlgReiseVma dlg)
                    {
                        _model.RefreshData();
                        dlg.Close();
                    }
                }


            }));
        }

        private void BeginExecute(object sender, DoWorkEventArgs e)
        {
            // Clearing this first means a result left from an earlier command can never be applied
            // to this one.
            _result = null;
            if (_command == privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllReisekostenReiseTage)
            {
                privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
                // The day rows are loaded by the trip's ReisekostenReiseStammLfdNr.
                request.PrimaryKey = _model.AktReise.ReisekostenReiseStammLfdNr;

                _result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllReisekostenReiseTage, request);
                return;
            }
            if (_command == privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateReisekostenReiseTage)
            {
                privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
                // Every row is sent, whether or not it changed; ToList copies the current rows
                // into a new list for the request.
                request.ReisekostenReiseTage = TableTage.ToList();
                _result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateReisekostenReiseTage, request);
            }
        }

        private void GridTage_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            CheckButtons();
        }

        /// <summary>
        /// For each newly selected row, a country picker opens modally. Only a non-null Auswahl
        /// overwrites the row's place key, flag and country name; if the picker is cancelled, the
        /// row keeps its old values.
        /// </summary>
        private void OnLandClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenClientReiseTag dataTag in e.AddedItems)
            {
                if (dataTag == null) continue;

                var dlg = new DlgLandAuswaehlen(_model.TableLaender, dataTag);
                dlg.Owner = _parent;
                dlg.ShowDialog();
                if (dlg.Auswahl != null)
                {
                    dataTag.FkOrtMitternachtLfdNr = dlg.Auswahl.ReisekostenStammOrtLfdNr;
                    dataTag.FlagName = dlg.Auswahl.FlagName;
                    dataTag.NameLand = dlg.Auswahl.BezeichnungDeutsch;
                }
            }
        }

        private void OnSelectReiseziel(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenClientReiseTag dataTag in e.AddedItems)
            {
                if (dataTag == null) continue;

                // The picker receives the row's current destination key, and a confirmed choice
                // replaces both the key and the short name.
                var dlg = new DlgReisezielAuswaehlen(_model, dataTag.FkReisekostenStammReisezielLfdNr);
                dlg.Owner = _parent;
                dlg.ShowDialog();
                if (dlg.Auswahl != null)
                {
                    dataTag.FkReisekostenStammReisezielLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
                    dataTag.NameReiseziel = dlg.Auswahl.Kurzname;
                }
            }
        }

        private void OnSelectSonderpauschale(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenClientReiseTag dataTag in e.AddedItems)
            {
                if (dataTag == null) continue;

                // This works like the destination picker, but draws its choices from the model's
                // TableSonderpauschalen.
                var dlg = new DlgSonderpauschaleAuswaehlen(_model.TableSonderpauschalen, dataTag.FkReisekostenStammSonderpauschaleLfdNr);
                dlg.Owner = _parent;
                dlg.ShowDialog();
                if (dlg.Auswahl != null)
                {
                    dataTag.FkReisekostenStammSonderpauschaleLfdNr = dlg.Auswahl.ReisekostenStammSonderpauschaleLfdNr;
                    dataTag.NameSonderpauschale = dlg.Auswahl.BezeichnungDeutsch;
                }
            }
        }

        private void OnSelectKunde(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenClientReiseTag dataTag in e.AddedItems)
            {
                if (dataTag == null) continue;

                var dlg = new DlgKundenAuswaehlen(_model.TableKunden, dataTag.FkDebitorLfdNr);
                dlg.Owner = _parent;
                dlg.ShowDialog();
                if (dlg.Auswahl != null)
                {
                    // The customer key stored on the row is the picked entry's
                    // ReisekostenStammFibukontoLfdNr.
                    dataTag.FkDebitorLfdNr = dlg.Auswahl.ReisekostenStammFibukontoLfdNr;
                    dataTag.NameKunde = dlg.Auswahl.Kurzname;
                }
            }
        }

        private void OnAendernClick(object sender, RoutedEventArgs e)
        {
            // Opens a bulk edit dialog for all selected rows; the grid is not reloaded afterwards.
            var dlg = new DlgReiseVmaMehrfachAendern(_model, GridTage.SelectedItems);
            dlg.ShowDialog();
        }

        private void OnRefreshClick(object sender, RoutedEventArgs e)
        {
            // Saves synchronously on the UI thread, outside the worker, and starts the background
            // reload only after the save succeeds.
            privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
            request.ReisekostenReiseTage = TableTage.ToList();
            LohnResult result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateReisekostenReiseTage, request);
            // A failed save is reported and the rows are not reloaded, so the pending edits stay.
            if (result == null || result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                MyRadWindow.Alert("GlobalMessage-FehlerDatenSpeichern");
                return;
            }

            Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllReisekostenReiseTage);
        }

        protected void CheckButtons()
        {
            // The button is enabled only while at least one row is selected.
            BtnAendern.IsEnabled = GridTage?.SelectedItems != null && GridTage.SelectedItems.Any();
        }

        public void Speichern()
        {
            Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateReisekostenReiseTage);
        }

        public void OnPageExit()
        {
            // Leaving the page starts a background save, and that save is subject to the same busy
            // guard as every other command.
            Speichern();
        }
    }
}
