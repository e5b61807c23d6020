/*
 * A modal picker that lists items in GridItems under a title and reports the chosen row back to
 * its caller. Each constructor binds one list type and hooks the row-activation handler that fills
 * the matching result property. Either activating a row or clicking the select button ends the
 * dialog with DialogResult true, while cancelling clears all results and sets false. Callers read
 * SelectedItem, SelectedItemString or SelectedItemObject after ShowDialog returns.
 */
using privoRo.Global;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.BridalorControls
{
    /// <summary>
    /// Interaktionslogik für BridalorLookupDialog.xaml
    /// </summary>
    public partial class BridalorLookupDialog
    {
        /// <summary>
        /// Owner is set before InitializeComponent and needs Application.Current to be non-null.
        /// BridalorLookup replaces it afterwards with the control's own window.
        /// </summary>
        public BridalorLookupDialog(string title, List<DataComboboxAuswahl<int>> items)
        {
            Owner = Application.Current.MainWindow;

            InitializeComponent();

            TbTitel.Text = title;
            this.Header = title;
            GridItems.ItemsSource = items;
            GridItems.SelectionChanged += GridItems_SelectionChanged;
            GridItems.RowActivated += GridItems_RowActivated;
        }

        public BridalorLookupDialog(string title, List<DataComboboxAuswahl<string>> items)
        {
            Owner = Application.Current.MainWindow;

            InitializeComponent();

            TbTitel.Text = title;
            this.Header = title;
            GridItems.ItemsSource = items;
            GridItems.SelectionChanged += GridItems_SelectionChanged;
            GridItems.RowActivated += GridItems_RowActivatedString;
        }

        /// <summary>
        /// Rebinds only the first column, and only when it is a GridViewDataColumn and a non-blank
        /// path is given. Otherwise the grid keeps its defined binding.
        /// </summary>
        public BridalorLookupDialog(string title, IEnumerable items, string memberPath)
        {
            Owner = Application.Current.MainWindow;

            InitializeComponent();

            TbTitel.Text = title;
            this.Header = title;

            if (!string.IsNullOrWhiteSpace(memberPath) && GridItems.Columns.Count > 0)
            {
                if (GridItems.Columns[0] is Telerik.Windows.Controls.GridViewDataColumn column)
                {
                    column.DataMemberBinding = new Binding(memberPath);
                }
            }

            GridItems.ItemsSource = items;
            GridItems.SelectionChanged += GridItems_SelectionChanged;
            GridItems.RowActivated += GridItems_RowActivatedObject;
        }

        /// <summary>
        /// Attached in every constructor but has an empty body, so grid selection alone never sets
        /// a result.
        /// </summary>
        private void GridItems_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
        }

        public DataComboboxAuswahl<int> SelectedItem { get; private set; }

        public DataComboboxAuswahl<string> SelectedItemString { get; private set; }

        public object SelectedItemObject { get; private set; }

        /// <summary>
        /// If the row's item is not DataComboboxAuswahl&lt;int&gt;, SelectedItem becomes null while
        /// DialogResult is still true. Callers must therefore null-check it.
        /// </summary>
        private void GridItems_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            SelectedItem = e.Row?.Item as DataComboboxAuswahl<int>;
            DialogResult = true;
            this.Close();
        }

        private void GridItems_RowActivatedString(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            SelectedItemString = e.Row?.Item as DataComboboxAuswahl<string>;
            DialogResult = true;
            this.Close();
        }

        private void GridItems_RowActivatedObject(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            SelectedItemObject = e.Row?.Item;
            DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Fills all three results from the grid's current selection, and the typed ones stay null
        /// unless the item has that type. With nothing selected all are null, yet the dialog still
        /// reports true.
        /// </summary>
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            SelectedItem = GridItems.SelectedItem as DataComboboxAuswahl<int>;
            SelectedItemString = GridItems.SelectedItem as DataComboboxAuswahl<string>;
            SelectedItemObject = GridItems.SelectedItem;
            DialogResult = true;
            this.Close();
        }
        /// <summary>
        /// Clears every result so a caller reading them after cancel sees null.
        /// </summary>
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            SelectedItem = null;
            SelectedItemString = null;
            SelectedItemObject = null;
            DialogResult = false;
            this.Close();
        }
    }
}
