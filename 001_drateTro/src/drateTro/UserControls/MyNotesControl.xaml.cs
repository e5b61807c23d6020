/*
 * Hosts a Telerik grid of notes and passes its events and its three dependency-property values on
 * to a MyNotesControlModel, which it also uses as its DataContext. The grid is bound to the
 * model's TableNotes copy rather than to ItemsSource directly. CheckButtons enables the New button
 * from two read-only flags, and the model calls it back after each change.
 */
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for MyNotesControl.xaml
    /// </summary>
    public partial class MyNotesControl : UserControl
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(ObservableCollection<DataLohnMonatsdatenVorerfassungWert>), typeof(MyNotesControl), new PropertyMetadata(null));
        public ObservableCollection<DataLohnMonatsdatenVorerfassungWert> ItemsSource
        {
            get { return (ObservableCollection<DataLohnMonatsdatenVorerfassungWert>)GetValue(ItemsSourceProperty); }
            // The model learns about a new list only through this wrapper, which copies it into
            // TableNotes. A value that reaches the property through SetValue alone, as XAML
            // bindings do, skips this step.
            set
            {
                SetValue(ItemsSourceProperty, value);

                _model.ItemsSource = value;
                _model.RefreshItemsSource();
            }
        }

        public static readonly DependencyProperty ZeitraumProperty = DependencyProperty.Register("Zeitraum", typeof(System.DateTime), typeof(MyNotesControl), new PropertyMetadata(System.DateTime.MinValue));
        public System.DateTime Zeitraum
        {
            get { return (System.DateTime)GetValue(ZeitraumProperty); }
            set
            {
                SetValue(ZeitraumProperty, value);

                _model.Zeitraum = value;
            }
        }

        public static readonly DependencyProperty MandantMitarbeiterLfdNrProperty = DependencyProperty.Register("MandantMitarbeiterLfdNr", typeof(int), typeof(MyNotesControl), new PropertyMetadata(0));
        public int MandantMitarbeiterLfdNr
        {
            get { return (int)GetValue(MandantMitarbeiterLfdNrProperty); }
            set
            {
                SetValue(MandantMitarbeiterLfdNrProperty, value);

                _model.MandantMitarbeiterLfdNr = value;
            }
        }

        public MyNotesControl()
        {
            // The model is created before InitializeComponent, so it already exists if any wrapper
            // setter runs while the XAML is being loaded.
            _model = new MyNotesControlModel();
            InitializeComponent();

            DataContext = _model;
            _model.Parent = this;

            GridNotes.ItemsSource = _model.TableNotes;
            GridNotes.RowActivated += GridNotes_RowActivated;
            GridNotes.LostFocus += GridNotes_LostFocus;

            Loaded += MyNotesControl_Loaded;
        }
        #region EventHandlers
        private void GridNotes_RowActivated(object sender, RowEventArgs e)
        {
            RadRowItem row = e.Row as RadRowItem;
            _model.OnMouseDoubleClick(row?.Item as DataLohnMonatsdatenVorerfassungWert);
        }
        /// <summary>
        /// IsFestgeschrieben and IsZugriffReadOnly are plain properties without change
        /// notification, so the button state is worked out once they have been set, when the
        /// control loads.
        /// </summary>
        private void MyNotesControl_Loaded(object sender, RoutedEventArgs e)
        {
            CheckButtons();
        }

        private void GridNotes_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the grid saves the row that is selected at that moment.
            _model.OnUpdate(GridNotes.SelectedItem as DataLohnMonatsdatenVorerfassungWert);
        }

        private void GridNotes_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // A change of selection saves the rows that were deselected; see the model's OnUpdate.
            _model.OnUpdate(e);
        }

        private void OnDeleteClick(object sender, SelectionChangedEventArgs e)
        {
            _model.OnDeleteClick(e);
        }
        private void OnFeldStatusClick(object sender, SelectionChangedEventArgs e)
        {
            _model.OnFeldStatusClick(e);
        }
        private void OnNewClick(object sender, RoutedEventArgs e)
        {
            _model.OnNewClick();
        }
        #endregion

        /// <summary>
        /// The New button is disabled when either the record is fixed or access is read-only.
        /// </summary>
        public void CheckButtons()
        {
            bool isReadOnly = IsZugriffReadOnly || IsFestgeschrieben;

            BtnNew.IsEnabled = !isReadOnly;
        }

        #region Properties
        public bool IsFestgeschrieben { get; set; }
        public bool IsZugriffReadOnly { get; set; }

        private MyNotesControlModel _model { get; set; }
        #endregion
    }
}
