/*
 * Edits the model's selected and unselected filter lists through working copies. The copies are
 * filled when the window loads. Rows move between the two grids as they are selected. OK writes
 * both lists back to the model sorted, and cancel leaves the model as it was.
 */
using drateTro.LohnDmsModel;
using privoRo.Lohn;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;
using telerik = Telerik.Windows.Controls.Primitives;

namespace drateTro.LohnDmsPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnDmsLohnarchivFilter.xaml
    /// </summary>
    public partial class DlgLohnDmsLohnarchivFilter : drateTro.GlobalPages.MyRadWindowBase
    {
        #region -------------------------------- Member --------------------------------
        private ModelLohnDmsLohnarchivMain _model = null;        
        /// <summary>
        /// Plain auto-properties that are assigned once in the constructor and not replaced later;
        /// the grids see changes through the collections themselves.
        /// </summary>
        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableFilterSelected { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableFilterUnselected { get; set; }

        #endregion

        #region -------------------------------- Konstruktor --------------------------------

        public DlgLohnDmsLohnarchivFilter(ModelLohnDmsLohnarchivMain model)
        {
            _model = model;

            InitializeComponent();
            // Created and bound empty here; they are filled in Loaded, once the window is shown.
            TableFilterSelected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();
            TableFilterUnselected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();
            GridSelected.ItemsSource = TableFilterSelected;
            GridUnselected.ItemsSource = TableFilterUnselected;

            this.Loaded += DlgLohnDmsLohnarchivFilter_Loaded;
        }

        private void DlgLohnDmsLohnarchivFilter_Loaded(object sender, RoutedEventArgs e)
        {
            // Rows go into the dialog's own collections, so the model's lists stay untouched until
            // OK.
            TableFilterSelected.AddRange(_model.TableFilterSelected);
            TableFilterUnselected.AddRange(_model.TableFilterUnselected);
        }
        #endregion

        #region ---------------------------- Click-Events ----------------------------
        /// <summary>
        /// A row selected in the unselected grid moves to the selected list; null entries are
        /// skipped.
        /// </summary>
        private void OnSelectZuordnung_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMitarbeiterFilterZeile itm in e.AddedItems)
            {
                if (itm != null)
                {
                    TableFilterSelected.Add(itm);
                    TableFilterUnselected.Remove(itm);
                }
            }
        }

        /// <summary>
        /// The rows just selected in the selected grid move back to the unselected list.
        /// </summary>
        private void OnUnSelectZuordnung_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMitarbeiterFilterZeile itm in e.AddedItems)
            {
                if (itm != null)
                {
                TableFilterSelected.Remove(itm);
                    TableFilterUnselected.Add(itm);
                }
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            // Sorted by ArtZuordnung, then by Bezeichnung; two rows of the same kind end up in
            // name order.
            var filterSelected = TableFilterSelected.OrderBy(m => m.ArtZuordnung).ThenBy(m => m.Bezeichnung);
            var filterUnselected = TableFilterUnselected.OrderBy(m => m.ArtZuordnung).ThenBy(m => m.Bezeichnung);

            // The sorted queries are evaluated lazily but read the dialog's own collections, not
            // the model lists, so clearing the model lists first does not empty them.
            _model.TableFilterSelected.Clear();
            _model.TableFilterUnselected.Clear();

            _model.TableFilterSelected.AddRange(filterSelected);
            _model.TableFilterUnselected.AddRange(filterUnselected);

            this.Close();
        }
        #endregion
    }
}
