/*
 * Builds the cells of one grid column whose rows each hold their own list of values, so the column
 * finds its value by matching the field's IdFeld rather than by a fixed position. Read-only
 * columns show a label and editable ones show a styled text box, while rows lacking the field get
 * a disabled, unfocusable cell. Focus passes from the cell into its text box. On entering the box,
 * the stored value is fetched from the server and shown formatted. On leaving it, the edited value
 * is written back and saved together with the field's Fk numbers.
 */
using drateTro.Formatter;
using drateTro.LohnMonatserfassungModelNeu;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using NCalc;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Label = System.Windows.Controls.Label;

namespace drateTro.TelerikExtensions
{
    public class GridViewFeldColumnBewegungsdaten : GridViewBoundColumnBase
    {
        /// <summary>
        /// When true, cells become labels; otherwise the unit picks the control.
        /// </summary>
        public bool IsFeldReadOnly;
        public Guid IdFeld;
        /// <summary>
        /// Field template. Besides the header and unit, it carries the Fk numbers that are copied
        /// onto a row's Wert before each request.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungWert Feld;
        /// <summary>
        /// There is no formula branch here, so a FormelBetrag field becomes an editable text box
        /// unless IsFeldReadOnly is set.
        /// </summary>
        public override FrameworkElement CreateCellElement(GridViewCell cell, Object dataItem)
        {
            this.Header = Feld.Bezeichnung;

            if (IsFeldReadOnly)
            {
                return CreateReadOnlyElement(cell, dataItem);
            }

            if (Feld.Einheit == MyGlobalEnums.eEinheit.JaNein)
            {
                return CreateCheckboxCellElement(cell, dataItem);
            }
            else if (Feld.Einheit == MyGlobalEnums.eEinheit.Auswahl)
            {
                return CreateComboBoxCellElement(cell, dataItem);
            }
            else if (Feld.Einheit == MyGlobalEnums.eEinheit.Datum || Feld.Einheit == MyGlobalEnums.eEinheit.DatumFristenueberwachung)
            {
                return CreateDateTimeCellElement(cell, dataItem);
            }
            else if (Feld.Einheit == MyGlobalEnums.eEinheit.Inaktiv)
            {
                return CreateInaktivCellElement(cell, dataItem);
            }
            else
            {
                return CreateTextBoxCellElement(cell, dataItem);
            }
        }

        /// <summary>
        /// Finds the row's value by IdFeld and binds to its current position. If the matching value
        /// sits at position 2, the path is Spalten[2].WertDecimal, or Spalten[2].WertString for
        /// Text. Only Text uses WertString here; Hinweistext binds WertDecimal. A row without the
        /// field gets no element.
        /// </summary>
        private FrameworkElement CreateReadOnlyElement(GridViewCell cell, Object dataItem)
        {
            ModelMonatserfassungBewegungsdatenStandardBase.DataVorerfassungZeile dataVorerfassungZeile = dataItem as ModelMonatserfassungBewegungsdatenStandardBase.DataVorerfassungZeile;
            // SingleOrDefault throws if two values in the row share the IdFeld, so a field may
            // appear at most once per row.
            DataLohnMonatsdatenVorerfassungWert wert = dataVorerfassungZeile.Spalten.SingleOrDefault(a => a.IdFeld == Feld.IdFeld);
            if (wert != null)
            {
                // The index is captured when the cell is created. If Spalten is reordered later,
                // the binding points at whatever value then occupies that position.
                int Index = dataVorerfassungZeile.Spalten.IndexOf(wert);
                string sPath = Feld.Einheit == MyGlobalEnums.eEinheit.Text ? $"Spalten[{Index}].WertString" : $"Spalten[{Index}].WertDecimal";

                Binding binding = new Binding();
                binding.Source = dataItem;
                binding.Path = new PropertyPath(sPath);
                BindingTarget = System.Windows.Controls.ContentControl.ContentProperty;

                Label textbox = new Label();
                textbox.Tag = dataVorerfassungZeile?.Spalten[Index];
                textbox.HorizontalContentAlignment = Feld.Einheit == MyGlobalEnums.eEinheit.Text ? HorizontalAlignment.Left : HorizontalAlignment.Right;
                this.HeaderTextAlignment = Feld.Einheit == MyGlobalEnums.eEinheit.Text ? TextAlignment.Left : TextAlignment.Right;
                this.IsReadOnly = true;

                switch (Feld.Einheit)
                {
                    case MyGlobalEnums.eEinheit.Anzahl: binding.Converter = new MyDecimal0Formatter(); break;
                    case MyGlobalEnums.eEinheit.Betrag: binding.Converter = new MyCurrencyFormatter(); break;
                    case MyGlobalEnums.eEinheit.Kilometer: binding.Converter = new MyDecimalKmFormatter(); break;
                    case MyGlobalEnums.eEinheit.Prozent: binding.Converter = new MyDecimalPercentFormatter(); break;
                    case MyGlobalEnums.eEinheit.Stunden: binding.Converter = new MyDecimalTimeFormatter(); break;
                    case MyGlobalEnums.eEinheit.Tage: binding.Converter = new MyDecimalDaysFormatter(); break;
                    case MyGlobalEnums.eEinheit.Wert2: binding.Converter = new MyDecimal2Formatter(); break;
                }

                textbox.SetBinding(BindingTarget, binding);
                textbox.BorderBrush = Brushes.Transparent;

                return textbox;
            }

            return null;
        }
        private FrameworkElement CreateCheckboxCellElement(GridViewCell cell, object dataItem)
        {
            return null;
        }
        private FrameworkElement CreateComboBoxCellElement(GridViewCell cell, object dataItem)
        {
            return null;
        }
        private FrameworkElement CreateDateTimeCellElement(GridViewCell cell, object dataItem)
        {
            return null;
        }
        private FrameworkElement CreateInaktivCellElement(GridViewCell cell, object dataItem)
        {
            return null;
        }
        /// <summary>
        /// Uses the same path and converter scheme as the read-only label, with a two-way binding
        /// that validates on exceptions. The same GridViewCell can receive this call again, which
        /// is why its handler is removed before being added.
        /// </summary>
        private FrameworkElement CreateTextBoxCellElement(GridViewCell cell, object dataItem)
        {
            // If dataItem is not this row type, the next line throws.
            ModelMonatserfassungBewegungsdatenStandardBase.DataVorerfassungZeile dataVorerfassungZeile = dataItem as ModelMonatserfassungBewegungsdatenStandardBase.DataVorerfassungZeile;
            DataLohnMonatsdatenVorerfassungWert wert = dataVorerfassungZeile.Spalten.SingleOrDefault(a => a.IdFeld == Feld.IdFeld);
            if (wert != null)
            {
                int Index = dataVorerfassungZeile.Spalten.IndexOf(wert);
                string sPath = Feld.Einheit == MyGlobalEnums.eEinheit.Text ? $"Spalten[{Index}].WertString" : $"Spalten[{Index}].WertDecimal";

                Binding binding = new Binding();
                binding.Source = dataItem;
                binding.Mode = BindingMode.TwoWay;
                binding.NotifyOnValidationError = true;
                binding.ValidatesOnExceptions = true;
                binding.Path = new PropertyPath(sPath);
                BindingTarget = System.Windows.Controls.TextBox.TextProperty;

                TextBox textbox = new TextBox();
                // FindResource throws if the key cannot be resolved from the column, so this style
                // must be reachable in its resources.
                textbox.Style = this.FindResource("MyLBBewgungsdatenTextbox") as Style;
                textbox.Tag = dataVorerfassungZeile?.Spalten[Index];

                textbox.TextAlignment = Feld.Einheit == MyGlobalEnums.eEinheit.Text ? TextAlignment.Left : TextAlignment.Right;
                this.HeaderTextAlignment = Feld.Einheit == MyGlobalEnums.eEinheit.Text ? TextAlignment.Left : TextAlignment.Right;

                switch (Feld.Einheit)
                {
                    case MyGlobalEnums.eEinheit.Anzahl: binding.Converter = new MyDecimal0Formatter(); break;
                    case MyGlobalEnums.eEinheit.Betrag: binding.Converter = new MyCurrencyFormatter(); break;
                    case MyGlobalEnums.eEinheit.Kilometer: binding.Converter = new MyDecimalKmFormatter(); break;
                    case MyGlobalEnums.eEinheit.Prozent: binding.Converter = new MyDecimalPercentFormatter(); break;
                    case MyGlobalEnums.eEinheit.Stunden: binding.Converter = new MyDecimalTimeFormatter(); break;
                    case MyGlobalEnums.eEinheit.Tage: binding.Converter = new MyDecimalDaysFormatter(); break;
                    case MyGlobalEnums.eEinheit.Wert2: binding.Converter = new MyDecimal2Formatter(); break;
                }

                textbox.SetBinding(BindingTarget, binding);
                textbox.BorderBrush = Brushes.Transparent;
                textbox.LostKeyboardFocus += OnLostFocusTextBox;
                // Copies the cell's width onto the box. Together with the zero margin and padding
                // below, the box covers the cell from edge to edge.
                textbox.Width = cell.Width;

                // The box is new here, so removing its handler does nothing. For the cell, the
                // removal prevents a second subscription when the cell is reused.
                textbox.GotKeyboardFocus -= TextBox_GotKeyboardFocus;
                textbox.GotKeyboardFocus += TextBox_GotKeyboardFocus;
                cell.GotKeyboardFocus -= Cell_GotKeyboardFocus;
                cell.GotKeyboardFocus += Cell_GotKeyboardFocus;
                cell.Margin = new Thickness(0);
                cell.Padding = new Thickness(0);

                return textbox;
            }
            else
            {
                // Rows without this field get a cell that cannot take focus or be tabbed to, so
                // keyboard navigation skips it.
                cell.Focusable = false;
                cell.Style = this.FindResource("MyLBBewgungsdatenGridViewCellDisabled") as Style;
                cell.IsTabStop = false;
            }

            return null;
        }
        #region user events
        /// <summary>
        /// Runs only when focus arrives from another element; focus arriving with no previous
        /// element is ignored. It asks the server for the stored value of this Wert. If the answer
        /// has a LohnMonatsdatenVorerfassungMitarbeiterLfdNr above zero, the text is replaced with
        /// the server's WertFormatiert. Setting Text does not write the source yet; that happens on
        /// lost focus.
        /// </summary>
        private void TextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.OldFocus == null) return;
            TextBox textbox = sender as TextBox;
            if (textbox == null) return;

            var tag = textbox.Tag;

            LohnRequest lohnRequest = new LohnRequest();
            lohnRequest.LohnMonatsdatenVorerfassungWert = tag as DataLohnMonatsdatenVorerfassungWert;
            // The Fk numbers are written onto the row's own Wert instance, which is the one held
            // in Spalten, so they stay set on the row afterwards.
            lohnRequest.LohnMonatsdatenVorerfassungWert.FkLohnMonatsdatenVorerfassungMappeLfdNr = Feld.FkLohnMonatsdatenVorerfassungMappeLfdNr;
            lohnRequest.LohnMonatsdatenVorerfassungWert.FkLohnMonatsdatenVorerfassungStammLfdNr = Feld.FkLohnMonatsdatenVorerfassungStammLfdNr;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungMappeBewegungsdatenStandardWert, lohnRequest);

            if (result?.LohnMonatsdatenVorerfassungWert?.LohnMonatsdatenVorerfassungMitarbeiterLfdNr > 0)
            {
                textbox.Text = result?.LohnMonatsdatenVorerfassungWert?.WertFormatiert;
            }

            // Moves the grid's current cell to the cell hosting this box, keeping the grid's
            // current cell in step with keyboard focus.
            GridViewCell cell = textbox.Parent as GridViewCell;
            if (cell != null)
            {
                 ((RadGridView)cell.ParentRow.GridViewDataControl).CurrentCellInfo = new GridViewCellInfo(cell);
            }

            // Marking the bubbling event handled keeps it from reaching the cell's
            // GotKeyboardFocus handler.
            e.Handled = true;
        }
        /// <summary>
        /// When the cell itself receives focus, such as through keyboard navigation, focus is
        /// passed into its text box. The event is marked handled whether or not a box was found.
        /// </summary>
        private void Cell_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            GridViewCell cell = sender as GridViewCell;
            if (cell != null)
            {
                var l = cell.FindChildByType<TextBox>();
                l?.Focus();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Pushes the box's text into the bound value first. It then stamps the Wert with the
        /// field's mappe, stamm and FkMandantLfdNr numbers and saves it. Boxes without a Wert tag
        /// and read-only values are left untouched, and no formula recalculation follows.
        /// </summary>
        private void OnLostFocusTextBox(object sender, RoutedEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (textbox == null) return;
            DataLohnMonatsdatenVorerfassungWert wert = textbox.Tag as DataLohnMonatsdatenVorerfassungWert;
            if (wert == null) return;
            if (wert.IsReadOnly) return;

            textbox.GetBindingExpression(TextBox.TextProperty).UpdateSource();

            LohnRequest lohnRequest = new LohnRequest();
            wert.FkLohnMonatsdatenVorerfassungMappeLfdNr = Feld.FkLohnMonatsdatenVorerfassungMappeLfdNr;
            wert.FkLohnMonatsdatenVorerfassungStammLfdNr = Feld.FkLohnMonatsdatenVorerfassungStammLfdNr;
            wert.FkMandantLfdNr = Feld.FkMandantLfdNr;
            lohnRequest.LohnMonatsdatenVorerfassungWert = wert;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungMappeBewegungsdatenWert, lohnRequest);
        }
        #endregion
    }
}
