/*
 * Settings page for the account mapping grid. The constructor hands the settings object to the
 * model and binds the grid to the model's collection, and the rows are loaded on Loaded. OnSave
 * forwards to the model, so the edited rows go back into that same settings object.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using privoRo.Fibu;
using privoRo.Global;

namespace drateTro.FibuImportModel.Taldania
{
    /// <summary>
    /// Einstellungen für den Datenimport ins Faktura
    /// </summary>
    public partial class PageFibuImportEinstellungenTaldania : Page, IMyPageFibuImportEinstellungen
    {
        #region Fields
        private ModelFibuImportEinstellungenTaldania _model;
        #endregion

        #region Constructor

        public PageFibuImportEinstellungenTaldania(DataFibuImportEinstellungen einstellungen)
        {
            _model = new ModelFibuImportEinstellungenTaldania();
            _model.AktEinstellungen = einstellungen;
            InitializeComponent();
            DataContext = _model;
            // The grid is bound to this collection instance once, so the model must keep the
            // instance and change only its contents.
            GridUeberleitung.ItemsSource = _model.TableKontenlisteUeberleitung;
            Loaded += PageFibuImportEinstellungenDelta_Loaded;
        }

        private void PageFibuImportEinstellungenDelta_Loaded(object sender, RoutedEventArgs e)
        {
            _model.OnInit();
        }

        #endregion

        #region ButtonGrid
        private void OnClickNewUeberleitung(object sender, RoutedEventArgs e)
        {
            _model.TableKontenlisteUeberleitung.Add(new DataKeyValueZeile());
        }
        /// <summary>
        /// Runs on a selection change and removes every newly selected row, so selecting a row
        /// deletes it.
        /// </summary>
        private void OnClickRemoveUeberleitung(object sender, SelectionChangedEventArgs e)
        {
            foreach (var selectedItem in e.AddedItems)
            {
                _model.TableKontenlisteUeberleitung.Remove(selectedItem as DataKeyValueZeile);
            }
        }
        #endregion

        #region IMyPage
        public void OnSave()
        {
            _model.OnSave();
        }
        #endregion
    }
}
