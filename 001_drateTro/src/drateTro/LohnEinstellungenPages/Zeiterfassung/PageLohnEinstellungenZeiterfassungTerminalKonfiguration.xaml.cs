/*
 * Edits time-tracking terminal configurations on a page that creates and owns its model and binds
 * the grid, combos and four token lists to it. Changing the configuration selection saves the
 * configuration being left, then loads the new one. Creating and removing configurations is
 * delegated to the model. Four handlers move location tokens and activity tokens between a
 * not-selected list and a selected list. Refresh and page-exit calls are passed straight through
 * to the model.
 */
using System.Windows;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using privoRo.Lohn.Zeiterfassung;
using System;
using System.Linq;



namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZeiterfassungTerminalKonfiguration.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZeiterfassungTerminalKonfiguration : MyPageEinstellungen
    {
        /// <summary>
        /// The model is created in the constructor and lives as long as the page.
        /// </summary>
        private ModelLohnEinstellungenZeiterfassungTerminalkonfiguration _model;

        public PageLohnEinstellungenZeiterfassungTerminalKonfiguration() : base()
        {
            // Creating the model before InitializeComponent means _model is already set when XAML
            // loading raises handlers.
            _model = new ModelLohnEinstellungenZeiterfassungTerminalkonfiguration();

            InitializeComponent();

            // The model reaches back to this page through Parent.
            _model.Parent = this;
            this.DataContext = _model;
            GridTerminalKonfiguration.ItemsSource = _model.TableZeiterfassungTerminalKonfiguration;
            // Terminal types come from a member accessed through the data type, so every page
            // instance shares the same list.
            CbTerminalart.ItemsSource = DataZeiterfassungStammTerminalkonfiguration.TableTerminalart;
            CbGfosEinstellungen.ItemsSource = _model.TableGfosEinstellungen;
            GridTaetigkeitstokenSelected.ItemsSource = _model.TableTaetigkeitstokenSelected;
            GridTaetigkeitstokenNotSelected.ItemsSource = _model.TableTaetigkeitstokenNotSelected;
            GridOrtstokenNotSelected.ItemsSource = _model.TableOrtstokenNotSelected;
            GridOrtstokenSelected.ItemsSource = _model.TableOrtstokenSelected;
        }

        private void GridTerminalKonfiguration_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Saving the deselected configuration before selecting the new one keeps its edits
            // from being lost when the model switches.
            foreach (DataZeiterfassungStammTerminalkonfiguration selectedItem in e.RemovedItems)
                _model.SaveTerminalKonfiguration(selectedItem);
            foreach (DataZeiterfassungStammTerminalkonfiguration selectedItem in e.AddedItems)
                _model.SelectTerminalKonfiguration(selectedItem);
        }

        private void OnClickNewTerminalKonfiguration(object sender, RoutedEventArgs e)
        {
            // The null-conditional call does nothing if no model exists.
            _model?.NewTerminalkonfiguration();
        }
        private void OnClickRemoveTerminalKonfiguration(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only the first added item is removed, and the pattern match skips null or items of
            // another type.
            if (e.AddedItems.Count > 0)
            {
                if ((e.AddedItems[0] as DataZeiterfassungStammTerminalkonfiguration) is DataZeiterfassungStammTerminalkonfiguration daten)
                    _model?.RemoveTerminalKonfiguration(daten);
            }
        }

        #region Refresh Daten

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
        #endregion

        /// <summary>
        /// Each added location token moves from not-selected to selected. The Contains check
        /// ignores tokens already moved, so a token is never listed twice. Items that are not
        /// tokens are skipped.
        /// </summary>
        private void OnSelectOrtstoken_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (object objSel in e.AddedItems)
            {
                if (objSel is DataZeiterfassungStammNfcToken sel)
                {
                    if (_model.TableOrtstokenNotSelected.Contains(sel))
                    {
                        _model.TableOrtstokenNotSelected.Remove(sel);
                        _model.TableOrtstokenSelected.Add(sel);
                    }
                }
            }
        }
        /// <summary>
        /// This mirrors the location select handler in reverse, moving tokens from selected back to
        /// not-selected.
        /// </summary>
        private void OnUnSelectOrtstoken_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (object objSel in e.AddedItems)
            {
                if (objSel is DataZeiterfassungStammNfcToken sel)
                {
                    if (_model.TableOrtstokenSelected.Contains(sel))
                    {
                        _model.TableOrtstokenSelected.Remove(sel);
                        _model.TableOrtstokenNotSelected.Add(sel);
                    }
                }
            }
        }

        /// <summary>
        /// Activity tokens move the same way as location tokens, from the not-selected list to the
        /// selected list.
        /// </summary>
        private void OnTokenSelected_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (object objSel in e.AddedItems)
            {
                if (objSel is DataZeiterfassungStammNfcToken sel)
                {
                    if (_model.TableTaetigkeitstokenNotSelected.Contains(sel))
                    {
                        _model.TableTaetigkeitstokenNotSelected.Remove(sel);
                        _model.TableTaetigkeitstokenSelected.Add(sel);
                    }
                }
            }
        }
        /// <summary>
        /// Activity tokens that are in the selected list go back to the not-selected list, and
        /// tokens in neither list are left untouched.
        /// </summary>
        private void OnTokenUnSelected_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (object objSel in e.AddedItems)
            {
                if (objSel is DataZeiterfassungStammNfcToken sel)
                {
                    if (_model.TableTaetigkeitstokenSelected.Contains(sel))
                    {
                        _model.TableTaetigkeitstokenSelected.Remove(sel);
                        _model.TableTaetigkeitstokenNotSelected.Add(sel);
                    }
                }
            }
        }
    }
}
