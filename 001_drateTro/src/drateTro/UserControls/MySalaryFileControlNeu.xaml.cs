/*
 * Hosts the document grid and routes its events and context-menu clicks to the model, which is
 * also its DataContext. Header values reach the model in two ways. Three dependency properties
 * have setters that forward the value. Plain properties read from and write to the model directly,
 * and the collections and the filter are changed in place. When the context menu opens, it first
 * makes the clicked row the grid's selection, so the click handlers, which read SelectedItem, act
 * on that row.
 */
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumenttyp;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using static privoRo.Lohn.DataLohnMonatsdatenVorerfassungMitarbeiterDialog;

namespace drateTro.UserControls
{
    public partial class MySalaryFileControlNeu : MyUserControl
    {
        public MySalaryFileControlNeu()
        {
            // The model is created before InitializeComponent so that properties set while the
            // XAML loads have a model to forward to.
            _model = new MySalaryFileControlModelNeu();

            InitializeComponent();

            DataContext = _model;
            // The model uses Parent as the owner of the history dialog.
            _model.Parent = this;

            // Activating a row opens the edit dialog for that document through the model.
            GridDokumente.RowActivated += GridDokumente_RowActivated;
        }

        public MySalaryFileControlNeu(List<DataMitarbeiter> listMitarbeiter) : this()
        {
            // this() has already built the model, so the list goes straight into it.
            _model?.SetTableMitarbeiter(listMitarbeiter);
        }

        private void GridDokumente_RowActivated(object sender, RowEventArgs e)
        {
            // Only rows carrying a DataDmsDocumentLohn open the dialog; other rows are ignored.
            if (e.Row is RadRowItem rri && rri.Item is DataDmsDocumentLohn doc)
            {
                _model.OnMouseDoubleClick(doc);
            }
        }

        private void OnNewDocument(object sender, RoutedEventArgs e)
        {
            _model.OnNewDocumentClick();
        }

        private void OnDeleteClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The model reads e.AddedItems, so only items selected by this event are handled; the
            // same holds for the status handler below.
            _model.OnDeleteClick(e);
        }

        private void OnFeldStatusClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _model.OnFeldStatusClick(e);
        }

        private void GridDokumenteContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            var clickedElement = GridDokumenteContextMenu.GetClickedElement<GridViewRow>();

            // With no row under the click, every entry is hidden so the menu offers nothing to act
            // on.
            if (clickedElement is null)
            {
                // sicher ist das aber sicher
                foreach (RadMenuItem item in GridDokumenteContextMenu.Items)
                {
                    item.Visibility = Visibility.Collapsed;
                }

                return;
            }

            // A row without a document returns early and leaves the entries as an earlier opening
            // set them.
            if (!(clickedElement.DataContext is DataDmsDocumentLohn doc))
            {
                return;
            }

            // Unbekannt also counts as write-protected here, although the model's own guard in
            // MonatAendern checks only the two lock flags.
            var isSchreibgeschuetzt = _model.IsReadOnly || _model.IsMonatFestgeschrieben || doc.IsFestgeschrieben ||
                                      doc.FeldStatus == MyGlobalEnums.eFeldStatus.Verarbeitet || doc.FeldStatus == MyGlobalEnums.eFeldStatus.Unbekannt;

            // The click handlers read GridDokumente.SelectedItem rather than the clicked row, so
            // they depend on this selection.
            GridDokumente.SelectedItem = clickedElement.DataContext;

            // Every entry is shown again in case an earlier opening hid it. Only the entry tagged
            // MonatAendern gets its IsEnabled set; IsEnabled of the other entries is not touched.
            foreach (RadMenuItem item in GridDokumenteContextMenu.Items)
            {
                item.Visibility = Visibility.Visible;

                if ((string)item.Tag == "MonatAendern")
                {
                    item.IsEnabled = !isSchreibgeschuetzt;
                }
            }
        }

        private void MonatAendern_Click(object sender, RadRoutedEventArgs e)
        {
            _model.MonatAendern(GridDokumente.SelectedItem as DataDmsDocumentLohn);
        }

        private void MitarbeiterAendern_Click(object sender, RadRoutedEventArgs e)
        {
            _model.MitarbeiterAendern(GridDokumente.SelectedItem as DataDmsDocumentLohn);
        }

        private void HistorieAnzeigen_Click(object sender, RadRoutedEventArgs e)
        {
            _model.HistorieAnzeigen(GridDokumente.SelectedItem as DataDmsDocumentLohn);
        }

        public static readonly DependencyProperty IsMonatFestgeschriebenProperty = DependencyProperty.Register(
            "IsMonatFestgeschrieben",
            typeof(bool),
            typeof(MySalaryFileControlNeu),
            new PropertyMetadata(OnIsMonatFestgeschriebenChanged));

        private static void OnIsMonatFestgeschriebenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Runs on every value change, including ones from bindings; the null check covers a
            // change arriving before the model exists.
            if (d is MySalaryFileControlNeu control && control._model != null)
            {
                control._model.IsMonatFestgeschrieben = (bool)e.NewValue;
            }
        }

        /// <summary>
        /// For this property a change callback also forwards values set by a binding to the model.
        /// For the other dependency properties below, the setter forwards to the model only when
        /// the property is set through the wrapper; a binding that calls SetValue directly does
        /// not reach the model.
        /// </summary>
        public bool IsMonatFestgeschrieben
        {
            get { return (bool)GetValue(IsMonatFestgeschriebenProperty); }
            set
            {
                SetValue(IsMonatFestgeschriebenProperty, value);
                _model.IsMonatFestgeschrieben = value;
            }
        }

        public static readonly DependencyProperty MandantMitarbeiterLfdNrProperty = DependencyProperty.Register(
            nameof(MandantMitarbeiterLfdNr),
            typeof(int),
            typeof(MySalaryFileControlNeu),
            new PropertyMetadata());

        public int MandantMitarbeiterLfdNr
        {
            get { return (int)GetValue(MandantMitarbeiterLfdNrProperty); }
            set
            {
                SetValue(MandantMitarbeiterLfdNrProperty, value);
                _model.MandantMitarbeiterLfdNr = value;
            }
        }

        public static readonly DependencyProperty IsKanzleimitarbeiterProperty = DependencyProperty.Register(
            nameof(IsKanzleimitarbeiter),
            typeof(bool),
            typeof(MySalaryFileControlNeu),
            new PropertyMetadata());

        public bool IsKanzleimitarbeiter
        {
            get { return (bool)GetValue(IsKanzleimitarbeiterProperty); }
            set
            {
                SetValue(IsKanzleimitarbeiterProperty, value);
                // Overrides the session-based default from the model's constructor and decides
                // which status cycle OnFeldStatusClick uses.
                _model.IsKanzleimitarbeiter = value;
            }
        }

        /// <summary>
        /// A plain property with no dependency property behind it; Refresh sends this number to
        /// select the container's documents.
        /// </summary>
        public int LohnMonatsdatenVorerfassungContainerLfdNr
        {
            get { return _model.LohnMonatsdatenVorerfassungContainerLfdNr; }
            set { _model.LohnMonatsdatenVorerfassungContainerLfdNr = value; }
        }

        public RadObservableCollection<DataDmsDocumentLohn> TableDokumente
        {
            get { return _model.TableDokumente; }
            // The contents are swapped inside the model's existing collection, so bindings on that
            // collection keep working.
            set { _model.TableDokumente.Clear(); _model.TableDokumente.AddRange(value); }
        }

        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableStichworte
        {
            get { return _model.TableStichworte; }
            // Replaces the keywords in place; the model hands this same collection to the edit
            // dialogs.
            set { _model.TableStichworte.Clear(); _model.TableStichworte.AddRange(value); }
        }

        public DataBridalorStichwortFilter AktFilter
        {
            get { return _model.AktFilter; }
            // CopyFrom keeps the model's filter instance, which is the one Refresh sends with
            // every reload.
            set { _model.AktFilter.CopyFrom(value); }
        }

        public string Mitarbeitername
        {
            get { return _model.Mitarbeitername; }
            set { _model.Mitarbeitername = value; }
        }

        /// <summary>
        /// Set once in the constructor and never replaced, so every forwarding property writes to
        /// the same model.
        /// </summary>
        private MySalaryFileControlModelNeu _model { get; set; }
    }
}
