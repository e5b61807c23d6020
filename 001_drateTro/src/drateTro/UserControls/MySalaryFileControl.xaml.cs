/*
 * A WPF user control that lists salary pre-entry files in a Telerik grid and hands its logic to a
 * model object created in its constructor. Each dependency property forwards every new value to
 * the model. A new ItemsSource also triggers a model refresh, which fills the collection the grid
 * actually shows. Grid events are turned into model calls, passing the activated or selected row
 * item where one is needed: row activation, drag and drop, context-menu entries and toolbar
 * clicks. Button enablement is set from the model's read-only and month-locked flags.
 */
namespace drateTro.UserControls
{
    using drateTro.TelerikExtensions;
    using privoRo.Global;
    using privoRo.Lohn;
    using Telerik.Windows;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;
    using Telerik.Windows.Data;
    using Telerik.Windows.DragDrop;
    using Telerik.Windows.DragDrop.Behaviors;
    using TelerikExtensions;

    public partial class MySalaryFileControl
    {
        /// <summary>
        /// Unlike the other properties, a change here also calls RefreshItemsSource after handing
        /// the new collection to the model. Because the default is null, setting null before any
        /// collection was assigned does not run the callback.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ItemsSourceProperty = System.Windows.DependencyProperty.Register(nameof(ItemsSource), typeof(System.Collections.ObjectModel.ObservableCollection<DataLohnMonatsdatenVorerfassungDatei>), typeof(MySalaryFileControl), new System.Windows.PropertyMetadata(null, (d, e) => { ((MySalaryFileControl)d)._model.ItemsSource = (System.Collections.ObjectModel.ObservableCollection<DataLohnMonatsdatenVorerfassungDatei>)e.NewValue; ((MySalaryFileControl)d)._model.RefreshItemsSource(); }));
        public static readonly System.Windows.DependencyProperty IsMonatFestgeschriebenProperty = System.Windows.DependencyProperty.Register(nameof(IsMonatFestgeschrieben), typeof(bool), typeof(MySalaryFileControl), new System.Windows.PropertyMetadata(false, (d, e) => ((MySalaryFileControl)d)._model.IsMonatFestgeschrieben = (bool)e.NewValue));
        /// <summary>
        /// The defaults are false, DateTime.MinValue, 0 and null. A change callback runs only when
        /// the value differs from the current one, so assigning a default value first leaves the
        /// model's own initial value untouched.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ZeitraumProperty = System.Windows.DependencyProperty.Register(nameof(Zeitraum), typeof(System.DateTime), typeof(MySalaryFileControl), new System.Windows.PropertyMetadata(System.DateTime.MinValue, (d, e) => ((MySalaryFileControl)d)._model.Zeitraum = (System.DateTime)e.NewValue));
        public static readonly System.Windows.DependencyProperty MandantMitarbeiterLfdNrProperty = System.Windows.DependencyProperty.Register(nameof(MandantMitarbeiterLfdNr), typeof(int), typeof(MySalaryFileControl), new System.Windows.PropertyMetadata(0, (d, e) => ((MySalaryFileControl)d)._model.MandantMitarbeiterLfdNr = (int)e.NewValue));
        public static readonly System.Windows.DependencyProperty TableStichworteProperty = System.Windows.DependencyProperty.Register(nameof(TableStichworte), typeof(RadObservableCollection<DataCombobox<int>>), typeof(MySalaryFileControl), new System.Windows.PropertyMetadata(null, (d, e) => ((MySalaryFileControl)d)._model.TableStichworte = (RadObservableCollection<DataCombobox<int>>)e.NewValue));
        public static readonly System.Windows.DependencyProperty IsKanzleimitarbeiterProperty = System.Windows.DependencyProperty.Register(nameof(IsKanzleimitarbeiter), typeof(bool), typeof(MySalaryFileControl), new System.Windows.PropertyMetadata(false, (d, e) => ((MySalaryFileControl)d)._model.IsKanzleimitarbeiter = (bool)e.NewValue));
        public static readonly System.Windows.DependencyProperty IsReadOnlyProperty = System.Windows.DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(MySalaryFileControl), new System.Windows.PropertyMetadata(false, (d, e) => ((MySalaryFileControl)d)._model.IsReadOnly = (bool)e.NewValue));
        public MySalaryFileControl()
        {
            this._model = new();
            InitializeComponent();
            // The model is created before InitializeComponent so that it exists when the XAML
            // assigns any of the properties below, since each change is forwarded to it.
            DataContext = _model;
            // Gives the model a reference back to this control.
            this._model.Parent = this;
            // The grid shows the model's TableDateien, not ItemsSource directly.
            // RefreshItemsSource, run when ItemsSource is set, is what fills it.
            this.GridDokumente.ItemsSource = _model.TableDateien;
            // DragOver vetoes a drop while the month is locked or the file type check fails. Drop
            // passes its event unchanged to the model.
            DragDropManager.AddDragOverHandler(GridDokumente, GridDokumente_DragOver);
            DragDropManager.AddDropHandler(GridDokumente, GridDokumente_Drop);
            this.GridDokumente.RowActivated += GridDokumente_RowActivated;
            this.Loaded += MySalaryFileControl_Loaded;
        }

        private void GridDokumente_RowActivated(object sender, RowEventArgs e)
        {
            // If the row is not a RadRowItem, or its item is not a
            // DataLohnMonatsdatenVorerfassungDatei, the model receives null.
            _model.OnMouseDoubleClick((e.Row as RadRowItem)?.Item as DataLohnMonatsdatenVorerfassungDatei);
        }

        /// <summary>
        /// Buttons are evaluated once here. Nothing else in this control calls CheckButtons again,
        /// so later flag changes need an outside call to the public method.
        /// </summary>
        private void MySalaryFileControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
            => CheckButtons();

        private void GridDokumente_DragOver(object sender, DragEventArgs e)
        {
            // The drag is rejected and marked handled only in these cases. Otherwise the event is
            // left alone and the default drop effect applies.
            if ((this.IsMonatFestgeschrieben) || (!MyDragDropExtension.IsValidFileType(e)))
            {
                e.Effects = System.Windows.DragDropEffects.None;
                e.Handled = true;
            }
        }

        private void GridDokumente_Drop(object sender, DragEventArgs e)
            => _model.OnAddDragDropFile(e);

        /// <summary>
        /// Assigned once in the constructor and never replaced, so the forwarding callbacks and
        /// event handlers all share the same model.
        /// </summary>
        private MySalaryFileControlModel _model { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<DataLohnMonatsdatenVorerfassungDatei> ItemsSource
        {
            get => (System.Collections.ObjectModel.ObservableCollection<DataLohnMonatsdatenVorerfassungDatei>)GetValue(ItemsSourceProperty);
            // A change callback forwards a value set by a binding or style to the model; the
            // setter forwards it again, so the same value set in code refreshes the model too.
            // The other properties follow the same pattern.
            set 
            {
                SetValue(ItemsSourceProperty, value);
                _model.ItemsSource = value;
                this._model.RefreshItemsSource();
            }
        }
        public bool IsMonatFestgeschrieben
        {
            get => (bool)GetValue(IsMonatFestgeschriebenProperty);
            set 
            {
                SetValue(IsMonatFestgeschriebenProperty, value);
                _model.IsMonatFestgeschrieben = value;
            }
        }
        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set 
            {
                SetValue(IsReadOnlyProperty, value);
                _model.IsReadOnly = value;
            }
        }
        public System.DateTime Zeitraum
        {
            get => (System.DateTime)GetValue(ZeitraumProperty);
            set 
            {
                SetValue(ZeitraumProperty, value);
                _model.Zeitraum = value;
            }
        }
        public int MandantMitarbeiterLfdNr
        {
            get => (int)GetValue(MandantMitarbeiterLfdNrProperty);
            set 
            {
                SetValue(MandantMitarbeiterLfdNrProperty, value);
                _model.MandantMitarbeiterLfdNr = value;
            }
        }
        public RadObservableCollection<DataCombobox<int>> TableStichworte  
        { 
            get => (RadObservableCollection<DataCombobox<int>>)GetValue(TableStichworteProperty);
            set 
            {
                SetValue(TableStichworteProperty, value);
                this._model.TableStichworte = value;
            } 
        }
        public bool IsKanzleimitarbeiter
        {
            get => (bool)GetValue(IsKanzleimitarbeiterProperty);
            set 
            {
                SetValue(IsKanzleimitarbeiterProperty, value);
                _model.IsKanzleimitarbeiter = value; 
            }
        }
        private void GridDokumente_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Tests the items added by this change rather than the grid's current selection. A
            // change that only removes items disables the copy button.
            bool hasSelection = 0 < e.AddedItems.Count;
            BtnClipboardCopy.IsEnabled = hasSelection;
        }
        /// <summary>
        /// The delete and field-status handlers pass their selection arguments straight to the
        /// model without looking at them.
        /// </summary>
        private void OnDeleteClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
            => _model.OnDeleteClick(e);
        private void OnFeldStatusClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
            => _model.OnFeldStatusClick(e);
        private void OnOpenClick(object sender, System.Windows.RoutedEventArgs e)
            => _model.OnOpenClick();
        private void OnScanClick(object sender, System.Windows.RoutedEventArgs e)
            => _model.OnScanClick();
        private void OnClipboardCopyClick(object sender, System.Windows.RoutedEventArgs e)
            => _model. OnSaveCurrentDocumentToClipboard(this.GridDokumente.SelectedItem as DataLohnMonatsdatenVorerfassungDatei);
        private void GridDokumenteContextMenu_Opened(object sender, System.Windows.RoutedEventArgs e)
        {
            // Finds the row under the right-click. When the menu opens outside any row, every
            // entry is collapsed so that only an empty menu appears.
            GridViewRow? gridViewRow = GridDokumenteContextMenu.GetClickedElement<GridViewRow>();
            if (gridViewRow == null)
            {
                foreach (RadMenuItem item in GridDokumenteContextMenu.Items)
                {
                    item.Visibility = System.Windows.Visibility.Collapsed;
                }
                return;
            }

            var currentItem = gridViewRow.DataContext as DataLohnMonatsdatenVorerfassungDatei;
            // Any one of these conditions blocks changing the month. For example, a row whose
            // FeldStatus is Verarbeitet stays blocked even in an open, editable month with a
            // writable row.
            bool disabled = _model.IsReadOnly || _model.IsMonatFestgeschrieben || currentItem.IsReadOnly || currentItem.FeldStatus == MyGlobalEnums.eFeldStatus.Verarbeitet || currentItem.FeldStatus == MyGlobalEnums.eFeldStatus.Unbekannt;

            // Selecting the clicked row makes MonatAendern_Click and HistorieAnzeigen_Click, which
            // both read SelectedItem, act on the row that was right-clicked.
            GridDokumente.SelectedItem = gridViewRow.DataContext;
            foreach (RadMenuItem item in GridDokumenteContextMenu.Items)
            {
                // Restores visibility that an earlier open outside a row may have collapsed. Only
                // the entry tagged "MonatAendern" has its enabled state changed; the others remain
                // enabled.
                item.Visibility = System.Windows.Visibility.Visible;
                if ((string)item.Tag == "MonatAendern") item.IsEnabled = !disabled;
            }
        }

        private void MonatAendern_Click(object sender, RadRoutedEventArgs e)
            => _model.MonatAendern(GridDokumente.SelectedItem as DataLohnMonatsdatenVorerfassungDatei);
        private void HistorieAnzeigen_Click(object sender, RadRoutedEventArgs e)
            => this._model.HistorieAnzeigen(this.GridDokumente.SelectedItem as DataLohnMonatsdatenVorerfassungDatei);
        /// <summary>
        /// Can be called from outside this control to re-evaluate the buttons after the selection
        /// or the model's flags change.
        /// </summary>
        public void CheckButtons()
        {
            bool hasSelection = null != this.GridDokumente.SelectedItem;
            BtnClipboardCopy.IsEnabled = hasSelection;
            // A month that is read-only or locked disables both opening and scanning. Copying
            // depends only on whether a row is selected.
            bool isReadOnly = this._model.IsReadOnly || this._model.IsMonatFestgeschrieben;
            BtnOpen.IsEnabled = !isReadOnly;
            BtnScan.IsEnabled = !isReadOnly;
        }
    }

}
