/*
 * Builds the cells of one grid column that shows one field of each row's Spalten list, located by
 * Index. CreateCellElement picks a control by the field's unit. Formula amounts and read-only
 * fields become labels with one-way bindings, and the remaining editor units become text boxes
 * with two-way bindings, each formatted by a converter chosen from the unit. When an edited text
 * box loses keyboard focus, its value is written into the bound Wert and sent to the server, and
 * RecalcZeile then recomputes every formula field of that row from the other fields' decimal
 * values. BindingTarget, HeaderTextAlignment and IsReadOnly are column-wide state that each cell
 * creation sets again.
 */
using drateTro.Formatter;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using NCalc;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Label = System.Windows.Controls.Label;
using Expression = NCalc.Expression;

namespace drateTro.TelerikExtensions
{
    public class GridViewFeldColumn : GridViewBoundColumnBase
    {
        /// <summary>
        /// When true, every non-formula cell becomes a label instead of an editor; formula cells
        /// are labels either way.
        /// </summary>
        public bool IsFeldReadOnly;
        /// <summary>
        /// Position of this column's value in each row's Spalten list. It is baked into the binding
        /// path, so every row must hold the same field at this position.
        /// </summary>
        public int Index;
        /// <summary>
        /// Field definition that supplies the header text and the unit, which decides both the
        /// control type and the formatting.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungStamm.DataWertStamm Feld;
        /// <summary>
        /// Sets the header on every call, then dispatches on the unit. The formula check comes
        /// before IsFeldReadOnly, so a FormelBetrag column is always a read-only label even when
        /// IsFeldReadOnly is false.
        /// </summary>
        public override FrameworkElement CreateCellElement(GridViewCell cell, Object dataItem)
        {
            this.Header = Feld.Bezeichnung;

            if (Feld.Einheit == MyGlobalEnums.eEinheit.FormelBetrag)
            {
                return CreateFormelElement(cell, dataItem);
            }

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
        /// Binds a Label's Content one way to the row's value. Text and Hinweistext read WertString
        /// and align left; all other units read WertDecimal and align right. For Index 3 and unit
        /// Betrag the path is Spalten[3].WertDecimal, displayed through MyCurrencyFormatter.
        /// </summary>
        private FrameworkElement CreateReadOnlyElement(GridViewCell cell, Object dataItem)
        {
            string sPath = Feld.Einheit == MyGlobalEnums.eEinheit.Text || Feld.Einheit == MyGlobalEnums.eEinheit.Hinweistext ? $"Spalten[{Index}].WertString" : $"Spalten[{Index}].WertDecimal";
            // The cast yields null for other item types. The Tag then stays null, while the
            // binding still resolves its path against dataItem itself.
            DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassungZeile dataVorerfassungZeile = dataItem as DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassungZeile;

            Binding binding = new Binding();
            binding.Source = dataItem;
            binding.Path = new PropertyPath(sPath);
            // BindingTarget belongs to the column, not the cell, so each cell creation overwrites
            // it just before SetBinding reads it.
            BindingTarget = System.Windows.Controls.ContentControl.ContentProperty;

            Label textbox = new Label();
            // The Tag holds the row's Wert object itself, so event handlers can reach it without
            // going through the binding.
            textbox.Tag = dataVorerfassungZeile?.Spalten[Index];
            textbox.HorizontalContentAlignment = Feld.Einheit == MyGlobalEnums.eEinheit.Text || Feld.Einheit == MyGlobalEnums.eEinheit.Hinweistext ? HorizontalAlignment.Left : HorizontalAlignment.Right;
            this.HeaderTextAlignment = Feld.Einheit == MyGlobalEnums.eEinheit.Text || Feld.Einheit == MyGlobalEnums.eEinheit.Hinweistext ? TextAlignment.Left : TextAlignment.Right;
            this.IsReadOnly = true;

            // Units without a case here, such as Text, get no converter and show the raw bound
            // value.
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

        /// <summary>
        /// Formula cells always bind WertDecimal, which is the property RecalcZeile writes, and
        /// show it right-aligned and read-only.
        /// </summary>
        private FrameworkElement CreateFormelElement(GridViewCell cell, Object dataItem)
        {
            string sPath = $"Spalten[{Index}].WertDecimal";
            DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassungZeile dataVorerfassungZeile = dataItem as DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassungZeile;

            Binding binding = new Binding();
            binding.Source = dataItem;
            binding.Path = new PropertyPath(sPath);
            BindingTarget = System.Windows.Controls.ContentControl.ContentProperty;

            Label textbox = new Label() { Tag = dataVorerfassungZeile?.Spalten[Index], HorizontalContentAlignment = HorizontalAlignment.Right };
            this.HeaderTextAlignment = TextAlignment.Right;
            this.IsReadOnly = true;

            // This test always holds, because CreateCellElement calls this method only for
            // FormelBetrag.
            if (Feld.Einheit == MyGlobalEnums.eEinheit.FormelBetrag)
            {
                binding.Converter = new MyCurrencyFormatter();
            }

            textbox.SetBinding(BindingTarget, binding);
            textbox.BorderBrush = Brushes.Transparent;

            return textbox;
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
        /// Uses the same path, alignment and converter choice as the read-only label, but the
        /// binding is two-way and validates on exceptions. A converter or setter that throws
        /// therefore marks the box as invalid rather than ending the edit with an exception.
        /// </summary>
        private FrameworkElement CreateTextBoxCellElement(GridViewCell cell, object dataItem)
        {
            string sPath = Feld.Einheit == MyGlobalEnums.eEinheit.Text || Feld.Einheit == MyGlobalEnums.eEinheit.Hinweistext ? $"Spalten[{Index}].WertString" : $"Spalten[{Index}].WertDecimal";
            DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassungZeile dataVorerfassungZeile = dataItem as DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassungZeile;

            Binding binding = new Binding();
            binding.Source = dataItem;
            binding.Mode = BindingMode.TwoWay;
            binding.NotifyOnValidationError = true;
            binding.ValidatesOnExceptions = true;
            binding.Path = new PropertyPath(sPath);
            BindingTarget = System.Windows.Controls.TextBox.TextProperty;

            TextBox textbox = new TextBox();
            textbox.Tag = dataVorerfassungZeile?.Spalten[Index];
            textbox.TextAlignment = Feld.Einheit == MyGlobalEnums.eEinheit.Text || Feld.Einheit == MyGlobalEnums.eEinheit.Hinweistext ? TextAlignment.Left : TextAlignment.Right;
            this.HeaderTextAlignment = Feld.Einheit == MyGlobalEnums.eEinheit.Text || Feld.Einheit == MyGlobalEnums.eEinheit.Hinweistext ? TextAlignment.Left : TextAlignment.Right;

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
            // Each call creates a new box, so this subscription is never made twice on the same
            // box.
            textbox.LostKeyboardFocus += OnLostFocusTextBox;

            return textbox;
        }
        #region user events
        /// <summary>
        /// The source update must run before the request is built, because the request carries the
        /// very Wert instance whose WertString or WertDecimal the binding has just written. Boxes
        /// without a Wert tag and read-only values are skipped, so nothing is saved or recalculated
        /// for them.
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
            lohnRequest.LohnMonatsdatenVorerfassungWert = wert;
            // The call's result is not read; the local row is recalculated on its own afterwards.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUpdateWert, lohnRequest);

            RecalcZeile(textbox.DataContext as DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassungZeile);
        }
        #endregion
        #region func
        /// <summary>
        /// Evaluates each FormelBetrag field's Formel with NCalc. Each identifier resolves to the
        /// WertDecimal of the field in the same row whose Variablenname matches it. Fields are
        /// processed in list order, so a formula that uses another formula field later in Spalten
        /// reads that field's value from before this pass.
        /// </summary>
        public static void RecalcZeile(DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassungZeile zeile)
        {
            foreach (DataLohnMonatsdatenVorerfassungWert wert in zeile.Spalten)
            {
                if (wert.Einheit == MyGlobalEnums.eEinheit.FormelBetrag)
                {
                    Expression expression = new Expression(wert.Formel);

                    expression.EvaluateParameter += (name, args) =>
                    {
                        // When several fields share a name, the first in list order wins. A name
                        // with no match leaves the parameter's result unset.
                        DataLohnMonatsdatenVorerfassungWert varwert = zeile.Spalten.Where(a => a.Variablenname == name).FirstOrDefault();
                        if (varwert == null)
                        {
                            return;
                        }
                        args.Result = varwert.WertDecimal;
                    };

                    // Only a decimal result is stored. A result of any other type, or an exception
                    // from parsing or evaluation, leaves WertDecimal at its previous value.
                    // Example: Formel "A + B" with A = 10 and B = 5 supplies both as decimals, and
                    // 15 is stored if NCalc returns it as a decimal.
                    try
                    {
                        var result = expression.Evaluate();

                        if (result is decimal)
                        {
                            decimal dResult = (decimal)result;
                            wert.WertDecimal = dResult;
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }
        #endregion
    }
}
