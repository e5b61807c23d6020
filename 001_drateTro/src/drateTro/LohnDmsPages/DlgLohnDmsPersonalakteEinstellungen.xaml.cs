/*
 * Dialog for editing the personnel-file settings object the caller passes in, with all state kept
 * in a settings model that serves as the data context. On load, the two access grids are bound to
 * the model's not-selected and selected tables, and then the model is initialized. Selection
 * changes in either grid move items through the model. OK saves and Cancel reloads, and each then
 * closes the window.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDmsModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnDmsPages
{
    public partial class DlgLohnDmsPersonalakteEinstellungen : MyRadWindowBase
    {
        ModelLohnDmsPersonalakteEinstellungen _model;

        public DlgLohnDmsPersonalakteEinstellungen(privoRo.Lohn.DataLohnPersonalakteEinstellungen einstellungen, privoRo.Lohn.DataLohnLuGMandant lohnLuGMandant)
        {
            // The model is created and given the settings before InitializeComponent, so XAML
            // bindings resolve against a populated data context as soon as the components exist.
            _model = new ModelLohnDmsPersonalakteEinstellungen();
            _model.AktEinstellungen = einstellungen;
            this.DataContext = _model;
            InitializeComponent();

            this.Loaded += DlgLohnPersonalakteEinstellungen_Loaded;
        }




        private void DlgLohnPersonalakteEinstellungen_Loaded(object sender, RoutedEventArgs e)
        {
            // ItemsSource takes the model's table instances as they exist at this point, and Init
            // runs only after both grids are bound.
            GridZugriffNotSelected.ItemsSource = _model.TableZugriffNotSelected;
            GridZugriffSelected.ItemsSource = _model.TableZugriffSelected;

            _model.Init();

            this.BringToFront();
        }


        /// <summary>
        /// .. Click-Event of OK-Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            _model.Speichern();

            this.Close();
        }


        /// <summary>
        /// .. Click-Event of abbrechen-button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel reloads the model before closing instead of just closing, so the settings are
            // reloaded through the model rather than left as the user edited them.
            _model.Reload();

            this.Close();
        }


        private void OnSelectZugriff_Click(object sender, SelectionChangedEventArgs e)
        {
            // Every item newly added to the selection goes to SelectZugriff. Deselected items are
            // ignored.
            foreach (object item in e.AddedItems)
            {
                _model.SelectZugriff(item);
            }
        }

        private void OnUnSelectZugriff_Click(object sender, SelectionChangedEventArgs e)
        {
            // Like the select handler, this reads AddedItems, so selecting a row in this grid
            // triggers UnSelectZugriff for that row.
            foreach (object item in e.AddedItems)
            {
                _model.UnSelectZugriff(item);
            }
        }

        private void OnLohnAggregationClick(object sender, RoutedEventArgs e)
        {
            _model.SelectAggregation();
        }
        private void OnLohnFehlzeitenClick(object sender, RoutedEventArgs e)
        {
            _model.SelectFehlzeiten();
        }
    }//UserControl

}//Namespace
