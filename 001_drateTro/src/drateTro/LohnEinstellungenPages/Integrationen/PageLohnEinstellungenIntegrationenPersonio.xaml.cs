/*
 * Drives the Personio integration page, where all edits go through one shared model. Three
 * comboboxes get fixed lists, and four grids get the model's document, field, absence and
 * compensation mapping tables. Each grid saves the rows that lose selection before loading the
 * newly selected ones. Chooser controls inside the mappings pass each newly selected item to a
 * matching select, replace or remove call on the model. Dialogs for switching integrations and for
 * document first fill share that same model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.LohnEinstellungenPages.Integrationen;
using System.Windows;
using System.Windows.Controls;
using privoRo.Lohn.Integrationen;
using privoRo.Lohn.Integrationen.Personio;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenPersonio : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationPersonio _model;

        public PageLohnEinstellungenIntegrationenPersonio()
        {
            _model = new ModelLohnEinstellungenIntegrationPersonio();

            InitializeComponent();

            _model.Parent = this;

            DataContext = _model;

            // The comboboxes get fixed lists, while the grids take the model's tables; all
            // references are taken once here, after DataContext is set.
            CbArtDesAbgleichs.ItemsSource = DataBridalorIntegrationPersonio.TableStammdatenAbgleichen;
            CbFuehrendesSystem.ItemsSource = DataBridalorIntegrationPersonio.TableFuehrendesSystem;
            CbKriteriumAbgleichMitarbeiter.ItemsSource = DataBridalorIntegrationPersonio.TableKriteriumAbgleichMitarbeiter;
            
            GridDokumente.ItemsSource = _model.TableDokumentMappings;
            GridFelder.ItemsSource = _model.TableFeldMappings;
            GridAbsences.ItemsSource = _model.TableAbsenceMapping;
            GridCompensations.ItemsSource = _model.TableCompensationMapping;
        }

        void OnIntegrationenClick(object sender, RoutedEventArgs e)
        {          
            // Saves the page's edits before the dialog loads another integration.
            _model.SaveIntegration(_model.AktIntegration);

            // The dialog gets the same model instance. Unlike the other integration pages, this
            // handler requests no parent refresh after it closes.
            DlgIntegrationPersonioAuswaehlen dlg = new DlgIntegrationPersonioAuswaehlen(_model);

            dlg.ShowDialog();
        }

        /// <summary>
        /// Opens a modal dialog on the same model; unlike the integration button, nothing is saved
        /// beforehand.
        /// </summary>
        void OnErstbestueckungDokumenteClick(object sender, RoutedEventArgs e)
        {
            DlgIntegrationPersonioErstbestueckung dlg = new DlgIntegrationPersonioErstbestueckung(_model);
            
            dlg.ShowDialog();
        }

        /// <summary>
        /// Hands the work straight to the model, with no dialog and no prior save.
        /// </summary>
        void OnErstbestueckungFehlzeitenClick(object sender, RoutedEventArgs e)
        {
            _model.ErstbestueckungFehlzeiten();
        }

        /// <summary>
        /// Rows in RemovedItems are saved before rows in AddedItems are loaded. Moving from row A
        /// to row B calls SaveDokumentMapping(A) and then SelectDokumentMapping(B), so A is written
        /// before B replaces it. Each item must be a DataBridalorIntegrationPersonioDokument, or
        /// the foreach cast throws InvalidCastException.
        /// </summary>
        private void GridDokumente_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioDokument itmR in e.RemovedItems)
            {
                _model.SaveDokumentMapping(itmR);
            }

            foreach (DataBridalorIntegrationPersonioDokument itmA in e.AddedItems)
            {
                _model.SelectDokumentMapping(itmA);
            }
        }

        /// <summary>
        /// Only newly selected items are passed on, so clearing the selection leaves AddedItems
        /// empty and calls nothing.
        /// </summary>
        private void SelectDokumenttypClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioDokument itmA in e.AddedItems)
            {
                _model.SelectDokumenttyp(itmA);
            }
        }

        void OnClickNewDokument(object sender, RoutedEventArgs e)
        {
            _model.NewDokumentMapping();
        }

        /// <summary>
        /// Although named like a click, this is a SelectionChanged handler. Each item newly
        /// selected in the sending control has its mapping removed through the model, while
        /// deselecting removes nothing.
        /// </summary>
        private void OnClickRemoveDokument(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioDokument itmA in e.AddedItems)
            {
                _model.RemoveDokumentMapping(itmA);
            }
        }

        private void SelectDokumenttypPersonioClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioDokument itmA in e.AddedItems)
            {
                _model.SelectDokumenttypPersonio(itmA);
            }
        }

        /// <summary>
        /// Uses the same save-then-select order as the document grid, here for field mappings cast
        /// to DataBridalorIntegrationPersonioFeld.
        /// </summary>
        private void GridFelder_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioFeld itmR in e.RemovedItems)
            {
                _model.SaveFeldMapping(itmR);
            }

            foreach (DataBridalorIntegrationPersonioFeld itmA in e.AddedItems)
            {
                _model.SelectFeldMapping(itmA);
            }
        }

        private void SelectFeldBridalorClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioFeld itmA in e.AddedItems)
            {
                _model.SelectFeldBridalor(itmA);
            }
        }

        private void SelectFeldPersonioClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioFeld itmA in e.AddedItems)
            {
                _model.SelectFeldPersonio(itmA);
            }
        }

        /// <summary>
        /// Like SelectFeldPersonio, this receives each newly selected field item. The page treats
        /// both alike and leaves the difference to the model.
        /// </summary>
        private void ReplaceFeldPersonioClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioFeld itmA in e.AddedItems)
            {
                _model.ReplaceFeldPersonio(itmA);
            }
        }

        void OnClickNewFeld(object sender, RoutedEventArgs e)
        {
            _model.NewFeldMapping();
        }

        /// <summary>
        /// Removes one field mapping per newly selected item; an empty AddedItems removes none.
        /// </summary>
        private void OnClickRemoveFeld(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioFeld itmA in e.AddedItems)
            {
                _model.RemoveFeldMapping(itmA);
            }
        }
        
        /// <summary>
        /// Absence rows follow the same rule: deselected rows are saved first, then the new ones
        /// are selected, each cast to DataBridalorIntegrationPersonioAbsence.
        /// </summary>
        private void GridAbsences_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioAbsence itmR in e.RemovedItems)
            {
                _model.SaveAbsenceMapping(itmR);
            }

            foreach (DataBridalorIntegrationPersonioAbsence itmA in e.AddedItems)
            {
                _model.SelectAbsenceMapping(itmA);
            }
        }

        private void SelectAbsenceBridalorClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioAbsence itmA in e.AddedItems)
            {
                _model.SelectAbsenceBridalor(itmA);
            }
        }

        private void SelectAbsencePersonioClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioAbsence itmA in e.AddedItems)
            {
                _model.SelectAbsencePersonio(itmA);
            }
        }

        void OnClickNewAbsence(object sender, RoutedEventArgs e)
        {
            _model.NewAbsenceMapping();
        }

        /// <summary>
        /// As with documents and fields, only added items are removed, so each newly selected item
        /// removes its absence mapping.
        /// </summary>
        private void OnClickRemoveAbsence(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioAbsence itmA in e.AddedItems)
            {
                _model.RemoveAbsenceMapping(itmA);
            }
        }

        /// <summary>
        /// Compensation rows follow the same save-then-select order, with every item cast to
        /// DataBridalorIntegrationPersonioCompensation.
        /// </summary>
        private void GridCompensations_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioCompensation itmR in e.RemovedItems)
            {
                _model.SaveCompensationMapping(itmR);
            }

            foreach (DataBridalorIntegrationPersonioCompensation itmA in e.AddedItems)
            {
                _model.SelectCompensationMapping(itmA);
            }
        }

        private void SelectCompensationBridalorClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioCompensation itmA in e.AddedItems)
            {
                _model.SelectCompensationBridalor(itmA);
            }
        }

        private void SelectCompensationPersonioClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioCompensation itmA in e.AddedItems)
            {
                _model.SelectCompensationPersonio(itmA);
            }
        }

        void OnClickNewCompensation(object sender, RoutedEventArgs e)
        {
            _model.NewCompensationMapping();
        }

        /// <summary>
        /// Each newly selected compensation item is removed through the model; a selection change
        /// with no added items does nothing.
        /// </summary>
        private void OnClickRemoveCompensation(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPersonioCompensation itmA in e.AddedItems)
            {
                _model.RemoveCompensationMapping(itmA);
            }
        }

        /// <summary>
        /// Refresh and exit hooks pass straight to the model; the page itself keeps no mapping
        /// state.
        /// </summary>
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

    }
}
