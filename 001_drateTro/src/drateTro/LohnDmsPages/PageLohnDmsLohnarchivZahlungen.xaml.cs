/*
 * Payments tab of the payroll archive, with one grid of payment files and one of payments, both
 * bound to tables of a model linked to the shared archive main model and back to this page. Date
 * pickers push their value into the model when they lose focus. Selecting a payment file stores it
 * in the model and asks the main model for a document refresh. A context menu on the file grid
 * either deletes the clicked file after confirmation or sets a category purpose, and the remaining
 * interface methods forward straight to the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDmsModel;
using drateTro.TelerikExtensions;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Interaction logic for PageLohnDmsLohnarchivZahlungen.xaml
    /// </summary>
    public partial class PageLohnDmsLohnarchivZahlungen : Page, IPageLohnDmsLohnarchiv
    {
        ModelLohnDmsLohnarchivZahlungen _model;


        public PageLohnDmsLohnarchivZahlungen(ModelLohnDmsLohnarchivMain mainModel)
        {
            _model = new ModelLohnDmsLohnarchivZahlungen();
            _model.MainModel = mainModel;
            // Parent gives the model a reference back to this page.
            _model.Parent = this;

            this.InitializeComponent();
            this.DataContext = _model;

            GridDetails.ItemsSource = _model.TableZahlungsdateien;
            GridZahlungen.ItemsSource = _model.TableZahlungen;


            this.Loaded += PageLohnDmsLohnarchivZahlungen_Loaded;
        }




        private void PageLohnDmsLohnarchivZahlungen_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Lohnarchiv.Zahlungen");

            _model.OnPageEntry();
        }




        private void DatumVon_LostFocus(object sender, RoutedEventArgs e)
        {
            RadDateTimePicker objDtpicker = sender as RadDateTimePicker;

            if (objDtpicker == null)
                return;

            // The binding is pushed to its source explicitly on lost focus, so a value typed into
            // the picker is in the model before OnDateChanged runs.
            BindingExpression bindExpression = objDtpicker.GetBindingExpression(RadDateTimePicker.SelectedValueProperty);
            bindExpression.UpdateSource();

            _model.OnDateChanged();
        }




        private void GridDetailsContextMenu_ItemClick(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            RadMenuItem item = e.OriginalSource as RadMenuItem;
            // The menu item's Tag selects the action as a string: "1" deletes and "2" sets the
            // category purpose. Any other tag, a missing tag or a source that is not a menu item
            // does nothing.
            string tag = item?.Tag as string;

            if (item == null || tag == null)
                return;


            // The row the menu was opened on is used, not the grid's selection, so the action
            // applies to the clicked file even when another row is selected. Clicks outside a
            // payment-file row return early.
            privoRo.Lohn.DataLohnZahlungsdatei aktDataLohnArchivBest = GridDetailsContextMenu.GetClickedElement<RadRowItem>()?.DataContext as privoRo.Lohn.DataLohnZahlungsdatei;
            if (aktDataLohnArchivBest == null)
                return;


            if (tag == "1")
            {
                if (MyRadWindow.Confirm("GlobalHeader-ZahlungsdateiLoeschen") == true)
                {
                    MyTracking.TrackFeature("Lohn.Auswertung.Lohnarchiv.Zahlungen.Loeschen");
                    // Only after confirmation is the file removed, both from the grid's items and
                    // through the model.
                    GridDetails.Items.Remove(aktDataLohnArchivBest);
                    _model.RemoveFile(aktDataLohnArchivBest);
                }
            }
            else if (tag == "2")
            {
                // This branch calls the model without the clicked file, then shows a notice.
                _model.OnSetCategoryPurpose();
                MyRadWindow.Alert("GlobalHeader-MeldungPurposeCode");
            }
        }




        public void OnBeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _model.OnBeginRefresh(action);
        }

        public void OnEndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _model.OnEndRefresh(action);
        }

        public void OnClearPage()
        {
            _model.OnClearPage();
        }

        /// <summary>
        /// Criteria Auswertung drucken.
        /// </summary>
        public void OnPrint()
        {
            _model.OnPrint();
        }

        /// <summary>
        /// PrintGear drucken
        /// </summary>
        public void OnPrintGear()
        {
            _model.OnPrintGear();
        }

        public void OnListLabel()
        {
            _model.OnListLabel();
        }

        public void OnSavePdf()
        {
            _model.OnSavePdf();
        }

        public void OnSave()
        {
            _model.OnSave();
        }

        public void OnClipboard()
        {
            _model.OnClipboard();
        }


        private void GridDetails_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                _model.AktZahlungsdatei = item as privoRo.Lohn.DataLohnZahlungsdatei;
            }

            // The refresh goes through the shared main model, not this page, and runs even when no
            // item was added. With several added items, the last one stays current.
            _model.MainModel.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDocument);
        }

        /// <summary>
        /// Das Event wird aufgerufen wenn die Page terminiert wird.
        /// </summary>
        public void OnPageExit()
        {
            _model.OnPageExit();
        }



        public void OnCheckButtons()
        {
            _model.OnCheckButtons();
        }
    }//UserControl

}//Namespace
