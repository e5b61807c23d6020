/*
 * Edits the given model's two sort orders in a window of their own. The constructor copies the
 * model's Sortierung1 and Sortierung2 into this window's properties, and the combo boxes edit
 * those copies through DataContext = this. Only the choose button writes them back and sets IsOk,
 * so cancelling leaves the model untouched and IsOk false.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using privoRo.Lohn.Lohnarchiv;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    /// Interaction logic for DlgLohnSortierungAuswaehlen.xaml
    /// </summary>
    public partial class DlgLohnSortierungAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// The caller reads this after closing; it is true only when the choose button wrote the
        /// values back.
        /// </summary>
        public bool IsOk; 
        private DataLohnarchivRequest.eSortierung _sortierung1;

        public DataLohnarchivRequest.eSortierung Sortierung1
        {
            get { return _sortierung1; }
            set
            {
                SetProperty(ref _sortierung1, value);
            }
        }

        private DataLohnarchivRequest.eSortierung _sortierung2;

        public DataLohnarchivRequest.eSortierung Sortierung2
        {
            get { return _sortierung2; }
            set
            {
                SetProperty(ref _sortierung2, value);
            }
        }
        private ModelLohnarchivMain _model;
        public DlgLohnSortierungAuswaehlen(ModelLohnarchivMain model)
        {
            _model = model;

            InitializeComponent();
            
            // Both combo boxes offer the same list, and nothing here stops the two orders from
            // holding the same value.
            CbSortierung1.ItemsSource = DataLohnarchivRequest.TableSortierung;
            CbSortierung2.ItemsSource = DataLohnarchivRequest.TableSortierung;

            Sortierung1 = _model.Sortierung1;
            Sortierung2 = _model.Sortierung2;
            
            DataContext = this;

            IsOk = false;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.Sortierung1 = Sortierung1;
            _model.Sortierung2 = Sortierung2;
            IsOk = true;

            Close();
        }
    }
}
