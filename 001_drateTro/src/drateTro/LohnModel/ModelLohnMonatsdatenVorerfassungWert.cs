/*
 * Builds the WPF controls for monthly payroll pre-entry values into a grid's children collection
 * and sends each edited value back through WebApiLohn. CreateFeldMitStatusControl lays out one
 * value per row at the current AktZeile and then advances it. CreateFeldIndividuell places a
 * custom field at a row and column computed from its parameters. Each editable control keeps the
 * value object in Tag and has a focus-loss or click handler. Unless the value is read-only, that
 * handler pushes the binding to the source and posts the value with the MonatsdatenUpdateWert
 * command. ParentPage must be set before any Create call, because every control takes its style
 * from ParentPage.FindResource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using drateTro.UserControls;
using privoRo.Global;
using privoRo.Lohn;
using drateTro.WebApi;
using drateTro.Formatter;

namespace drateTro.LohnModel
{
    /// <summary>
    /// Holds the row cursor AktZeile and the resource owner ParentPage that all Create methods
    /// share, so one instance can fill a whole grid through repeated CreateFeldMitStatusControl
    /// calls.
    /// </summary>
    public class ModelLohnMonatsdatenVorerfassungWert
    {
        public ModelLohnMonatsdatenVorerfassungWert()
        {

        }

        /// <summary>
        /// Adds the controls for one value in row AktZeile and then increments AktZeile, so calls
        /// must come in display order; Inaktiv values leave an empty row that is still counted.
        /// Columns are relative to firstColumn: caption at +0, value at +1, status control at +2
        /// and remark box at +3 spanning two columns, so with firstColumn 0 a row uses columns 0 to
        /// 4. height is only used for Bearbeitungshinweis values.
        /// </summary>
        public void CreateFeldMitStatusControl(UIElementCollection children, DataLohnMonatsdatenVorerfassungWert feld, int firstColumn, double height)
        {
            // Bezeichnungslabel
            if (feld.Einheit != MyGlobalEnums.eEinheit.JaNein && feld.Einheit != MyGlobalEnums.eEinheit.Inaktiv)
            {
                // Bezeichnung must be non-null here because Trim is called on it directly; the
                // Kost unit still gets this caption even though no value control follows.
                Label label = new Label();
                label.Content = feld.Bezeichnung.Trim() + ":";
                label.Style = ParentPage.FindResource("MyLabelStyle1") as Style;
                label.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                Grid.SetColumn(label, firstColumn);
                Grid.SetRow(label, this.AktZeile);
                children.Add(label);
            }

            // Wert-Feld
            switch (feld.Einheit)
            {
                // The note box spans four columns from firstColumn + 1, covering the value, status
                // and remark columns used by other rows.
                case MyGlobalEnums.eEinheit.Bearbeitungshinweis:
                    CreateTextBoxRemark(children, feld, firstColumn, height);
                    break;

                // Both checkboxes sit in the same cell and carry their own caption, which is why
                // no separate caption label was added above; the status control is added for every
                // yes/no value, not only those with IsManuellErledigen.
                case MyGlobalEnums.eEinheit.JaNein:
                    CreateCheckBox(children, feld, firstColumn, this.AktZeile);
                    CreateCheckBoxReadOnly(children, feld, firstColumn, this.AktZeile);
                    CreateFeldStatusControl(children, feld, firstColumn);
                    break;

                case MyGlobalEnums.eEinheit.Inaktiv:
                    // Nothing
                    break;

                case MyGlobalEnums.eEinheit.Kost:
                    break;

                // All remaining units get an editable text box and a formatted display label in
                // the same cell, each with its visibility bound to IsReadOnly.
                default:
                    CreateTextBox(children, feld, firstColumn);
                    CreateLabel(children, feld, firstColumn, this.AktZeile);
                    // Fremd-Feld-Status-Control
                    if (feld.IsManuellErledigen)
                    {
                        // Only values marked IsManuellErledigen get the status control in column
                        // firstColumn + 2.
                        CreateFeldStatusControl(children, feld, firstColumn);
                    }
                    // Bemerkung
                    CreateFeldBemerkung(children, feld, firstColumn);
                    break;
            }

            // Zeile weiterzählen
            this.AktZeile++;
        }

        /// <summary>
        /// Places one custom field of the employee file: spalte 1 to 3 and zeile 1 to 10 give the
        /// grid cell pair (label, value) at column (spalte - 1) * 2 and row zeile - 1. Dates get a
        /// date picker, selections a combo box over the field's TableAuswahl, yes/no a checkbox,
        /// and the other units the value box with its read-only label.
        /// </summary>
        public void CreateFeldIndividuell(UIElementCollection children, DataLohnMonatsdatenVorerfassungWert wert, int spalte, int zeile, DataLohnPersonalakteIndividuellesFeld feld)
        {
            int firstColumn = (spalte - 1) * 2;
            // Sets AktZeile rather than advancing it, and nothing here increments it, so a later
            // CreateFeldMitStatusControl call would continue from this field's row. Example:
            // spalte 2, zeile 3 gives firstColumn 2 and AktZeile 2, so the caption goes to column
            // 2 and the value to column 3.
            this.AktZeile = zeile - 1;

            // Yes/no fields return before the caption label because each checkbox shows the
            // caption itself and spans both columns of the pair.
            if (wert.Einheit == MyGlobalEnums.eEinheit.JaNein)
            {
                CreateCheckBox(children, wert, firstColumn, this.AktZeile);
                CreateCheckBoxReadOnly(children, wert, firstColumn, this.AktZeile);
                return;
            }

            Label label = new Label();
            // The caption comes from the field definition, not from the value, and a null caption
            // yields just ":".
            label.Content = (feld.Bezeichnung ?? "").Trim() + ":";
            label.Style = ParentPage.FindResource("MyLabelStyle1") as Style;
            label.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(label, firstColumn);
            Grid.SetRow(label, this.AktZeile);
            children.Add(label);

            switch (wert.Einheit)
            {
                case MyGlobalEnums.eEinheit.Datum:
                    Telerik.Windows.Controls.RadDateTimePicker dt = new Telerik.Windows.Controls.RadDateTimePicker();
                    dt.Tag = wert;
                    dt.InputMode = Telerik.Windows.Controls.InputMode.DatePicker;
                    dt.IsEnabled = !wert.IsReadOnly;
                    // The picker edits WertDateTime on the value, and OnLostFocusDateTimePicker
                    // pushes this binding explicitly before sending. Unlike the text box, a
                    // read-only value disables the picker instead of swapping in a label.
                    dt.SetBinding(Telerik.Windows.Controls.RadDateTimePicker.SelectedValueProperty, new Binding("WertDateTime") { Source = wert, Mode = BindingMode.TwoWay });
                    dt.LostFocus += this.OnLostFocusDateTimePicker;
                    Grid.SetColumn(dt, firstColumn + 1);
                    Grid.SetRow(dt, this.AktZeile);
                    children.Add(dt);
                    break;

                case MyGlobalEnums.eEinheit.Auswahl:
                    ComboBox comboBox = new ComboBox();
                    comboBox.Tag = wert;
                    // Items come from the field definition's TableAuswahl; the selected item's
                    // Wert is written into WertInt on the value, while BezeichnungGlobal is the
                    // text shown.
                    comboBox.ItemsSource = feld.TableAuswahl;
                    comboBox.DisplayMemberPath = "BezeichnungGlobal";
                    comboBox.SelectedValuePath = "Wert";
                    comboBox.IsEnabled = !wert.IsReadOnly;
                    comboBox.SetBinding(Selector.SelectedValueProperty, new Binding("WertInt") { Source = wert, Mode = BindingMode.TwoWay });
                    comboBox.LostFocus += this.OnLostFocusCombobox;
                    Grid.SetColumn(comboBox, firstColumn + 1);
                    Grid.SetRow(comboBox, this.AktZeile);
                    children.Add(comboBox);
                    break;

                // Other units, including Text and the numeric ones, reuse the same text box and
                // display label pair as the standard rows.
                default:
                    CreateTextBox(children, wert, firstColumn);
                    CreateLabel(children, wert, firstColumn, this.AktZeile);
                    break;
            }
        }

        /// <summary>
        /// Builds the editable text box; the unit picks the binding path and converter. Numeric
        /// units bind WertDecimal through a unit-specific formatter, while Text and Hinweistext
        /// bind WertString without conversion.
        /// </summary>
        private void CreateTextBox(UIElementCollection children, DataLohnMonatsdatenVorerfassungWert feld, int firstColumn)
        {
            Binding binding = new Binding();
            binding.Source = feld;
            binding.Mode = BindingMode.TwoWay;

            // Einheit.Textbox
            switch (feld.Einheit)
            {
                case MyGlobalEnums.eEinheit.Anzahl:
                    binding.Path = new System.Windows.PropertyPath("WertDecimal");
                    binding.Converter = new MyDecimal0Formatter();
                    break;

                case MyGlobalEnums.eEinheit.Betrag:
                    binding.Path = new System.Windows.PropertyPath("WertDecimal");
                    binding.Converter = new MyCurrencyFormatter();
                    break;

                case MyGlobalEnums.eEinheit.Hinweistext:
                    binding.Path = new System.Windows.PropertyPath("WertString");
                    break;

                case MyGlobalEnums.eEinheit.Kilometer:
                    binding.Path = new System.Windows.PropertyPath("WertDecimal");
                    binding.Converter = new MyDecimalKmFormatter();
                    break;
                
                case MyGlobalEnums.eEinheit.Prozent:
                    binding.Path = new System.Windows.PropertyPath("WertDecimal");
                    binding.Converter = new MyDecimalPercentFormatter();
                    break;

                case MyGlobalEnums.eEinheit.Stunden:
                    binding.Path = new System.Windows.PropertyPath("WertDecimal");
                    binding.Converter = new MyDecimalTimeFormatter();
                    break;

                case MyGlobalEnums.eEinheit.Tage:
                    binding.Path = new System.Windows.PropertyPath("WertDecimal");
                    binding.Converter = new MyDecimalDaysFormatter();
                    break;

                case MyGlobalEnums.eEinheit.Text:
                    binding.Path = new System.Windows.PropertyPath("WertString");
                    break;

                case MyGlobalEnums.eEinheit.Wert2:
                    binding.Path = new System.Windows.PropertyPath("WertDecimal");
                    binding.Converter = new MyDecimal2Formatter();
                    break;

                case MyGlobalEnums.eEinheit.JaNein:
                    // Nothing to do here
                    break;

                case MyGlobalEnums.eEinheit.Kost:
                    break;

                case MyGlobalEnums.eEinheit.Bearbeitungshinweis:
                    // Nothing to do here
                    break; 

                // Selection and date units show the already formatted value, and with OneWay mode
                // any text typed here never reaches the value.
                case MyGlobalEnums.eEinheit.Auswahl:
                case MyGlobalEnums.eEinheit.Datum:
                case MyGlobalEnums.eEinheit.DatumFristenueberwachung:
                    // Show the formatted value only
                    binding.Path = new System.Windows.PropertyPath("WertFormatiert");
                    binding.Mode = BindingMode.OneWay;
                    break;
            }

            // ReadOnly-Binding, wird als Visibilityproperty gebunden ( Nur 1 WEG-Binding pro Property )
            Binding readOnlyBinding = new Binding();
            // Visibility follows IsReadOnly through MyNotVisibilityFormatter, while CreateLabel
            // binds the same flag through MyVisibilityFormatter for the label in the same cell, so
            // both controls react to the same changes of IsReadOnly.
            readOnlyBinding.Source = feld;
            readOnlyBinding.Mode = BindingMode.OneWay;
            readOnlyBinding.Path = new System.Windows.PropertyPath("IsReadOnly");
            readOnlyBinding.Converter = new MyNotVisibilityFormatter();

            TextBox textBox = new TextBox();
            textBox.Tag = feld;
            textBox.Style = ParentPage.FindResource("MyTextBoxStyle1") as Style;
            switch (feld.Einheit)
            {
                case MyGlobalEnums.eEinheit.Text:
                    textBox.HorizontalContentAlignment = HorizontalAlignment.Left;
                    break;

                case MyGlobalEnums.eEinheit.Hinweistext:
                    textBox.HorizontalContentAlignment = HorizontalAlignment.Left;
                    break;

                default:
                    textBox.HorizontalContentAlignment = HorizontalAlignment.Right;
                    break;
            }
            textBox.SetBinding(TextBox.TextProperty, binding);
            textBox.SetBinding(TextBox.VisibilityProperty, readOnlyBinding);
            // Focus loss triggers the server update, and OnLostFocusTextBox finds the value object
            // again through the Tag set above.
            textBox.LostKeyboardFocus += this.OnLostFocusTextBox;
            Grid.SetColumn(textBox, firstColumn + 1);
            Grid.SetRow(textBox, this.AktZeile);
            children.Add(textBox);
        }

        /// <summary>
        /// Multi-line note editor bound to WertString. It has no read-only twin and no visibility
        /// binding, so it stays visible for read-only values, while OnLostFocusTextBox still skips
        /// sending them.
        /// </summary>
        private void CreateTextBoxRemark(UIElementCollection children, DataLohnMonatsdatenVorerfassungWert feld, int firstColumn, double height)
        {
            // Textfeld
            Binding binding = new Binding();
            binding.Source = feld;
            binding.Path = new PropertyPath("WertString");
            binding.Mode = BindingMode.TwoWay;

            TextBox textBox = new TextBox();
            textBox.Tag = feld;
            textBox.Style = ParentPage.FindResource("MyTextBoxStyle1") as Style;
            textBox.VerticalContentAlignment = VerticalAlignment.Top;
            textBox.HorizontalContentAlignment = HorizontalAlignment.Left;
            textBox.TextWrapping = TextWrapping.Wrap;
            textBox.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            // Enter and Tab insert characters instead of moving focus, so a plain Tab does not end
            // the edit or trigger the update.
            textBox.AcceptsReturn = true;
            textBox.AcceptsTab = true;
            textBox.Height = height;
            textBox.SetBinding(TextBox.TextProperty, binding);
            textBox.LostKeyboardFocus += this.OnLostFocusTextBox;
            Grid.SetColumn(textBox, firstColumn + 1);
            Grid.SetColumnSpan(textBox, 4);
            Grid.SetRow(textBox, this.AktZeile);
            children.Add(textBox);
         }

        /// <summary>
        /// Editable checkbox for WertBool whose visibility is tied to IsReadOnly through
        /// MyNotVisibilityFormatter. Click rather than a focus event triggers the update, so each
        /// toggle sends a request at once.
        /// </summary>
        private void CreateCheckBox(UIElementCollection children, DataLohnMonatsdatenVorerfassungWert wert, int spalte, int zeile)
        {
            // Assign Wert Value
            Binding wertBinding = new Binding();
            wertBinding.Source = wert;
            wertBinding.Path = new PropertyPath("WertBool");
            wertBinding.Mode = BindingMode.TwoWay;

            // ReadOnly-Binding, wird als Visibilityproperty gebunden ( Nur 1 WEG-Binding pro Property )
            Binding readOnlyBinding = new Binding();
            readOnlyBinding.Source = wert;
            readOnlyBinding.Mode = BindingMode.OneWay;
            readOnlyBinding.Path = new System.Windows.PropertyPath("IsReadOnly");
            readOnlyBinding.Converter = new MyNotVisibilityFormatter();

            CheckBox checkBox = new CheckBox();
            checkBox.Tag = wert;
            checkBox.Style = ParentPage.FindResource("MyCheckBoxStyle1") as Style;
            checkBox.Content = wert.Bezeichnung.Trim();
            checkBox.SetBinding(CheckBox.IsCheckedProperty, wertBinding);
            checkBox.SetBinding(CheckBox.VisibilityProperty, readOnlyBinding);
            checkBox.Click += this.OnClickCheckbox;
            // spalte here is already a grid column index, not the 1-based spalte of
            // CreateFeldIndividuell.
            Grid.SetColumn(checkBox, spalte);
            Grid.SetColumnSpan(checkBox, 2);
            Grid.SetRow(checkBox, zeile);
            children.Add(checkBox);
        }

        /// <summary>
        /// Display-only twin of CreateCheckBox in the same cell, with visibility bound to
        /// IsReadOnly through the opposite converter and no Click handler.
        /// </summary>
        private void CreateCheckBoxReadOnly(UIElementCollection children, DataLohnMonatsdatenVorerfassungWert wert, int spalte, int zeile)
        {
            // Assign Wert Value
            Binding wertBinding = new Binding();
            wertBinding.Source = wert;
            wertBinding.Path = new PropertyPath("WertBool");
            wertBinding.Mode = BindingMode.TwoWay;

            // ReadOnly-Binding, wird als Visibilityproperty gebunden ( Nur 1 WEG-Binding pro Property )
            Binding readOnlyBinding = new Binding();
            readOnlyBinding.Source = wert;
            readOnlyBinding.Mode = BindingMode.OneWay;
            readOnlyBinding.Path = new System.Windows.PropertyPath("IsReadOnly");
            readOnlyBinding.Converter = new MyVisibilityFormatter();

            CheckBox checkBox = new CheckBox();
            checkBox.Tag = wert;
            checkBox.Style = ParentPage.FindResource("MyCheckBoxStyle1") as Style;
            checkBox.Content = wert.Bezeichnung.Trim();
            // Without hit testing and focus the box cannot be toggled by mouse or keyboard, so its
            // check mark only follows WertBool.
            checkBox.IsHitTestVisible = false;
            checkBox.Focusable = false;
            checkBox.SetBinding(CheckBox.IsCheckedProperty, wertBinding);
            checkBox.SetBinding(CheckBox.VisibilityProperty, readOnlyBinding);
            Grid.SetColumn(checkBox, spalte);
            Grid.SetColumnSpan(checkBox, 2);
            Grid.SetRow(checkBox, zeile);
            children.Add(checkBox);
        }

        /// <summary>
        /// Display of WertFormatiert in column spalte + 1, the same cell as the text box it
        /// alternates with.
        /// </summary>
        private void CreateLabel(UIElementCollection children, DataLohnMonatsdatenVorerfassungWert feld, int spalte, int zeile)
        {
            // Label für Einheiten
            Binding wertBinding = new Binding();
            wertBinding.Source = feld;
            wertBinding.Path = new System.Windows.PropertyPath("WertFormatiert");
            // ReadOnly-Binding, wird als Visibilityproperty gebunden ( Nur 1 WEG-Binding pro Property )
            Binding readOnlyBinding = new Binding();
            readOnlyBinding.Source = feld;
            readOnlyBinding.Mode = BindingMode.OneWay;
            readOnlyBinding.Path = new System.Windows.PropertyPath("IsReadOnly");
            readOnlyBinding.Converter = new MyVisibilityFormatter();

            Label label = new Label();
            label.Tag = feld;
            label.Style = ParentPage.FindResource("MyLabelStyle1Data") as Style;
            // Alignment is read once from IsWertFormatiertAlignRight when the label is created and
            // does not follow later changes of that flag.
            label.HorizontalContentAlignment = feld.IsWertFormatiertAlignRight ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            label.SetBinding(Label.ContentProperty, wertBinding);
            label.SetBinding(Label.VisibilityProperty, readOnlyBinding);
            Grid.SetColumn(label, spalte + 1);
            Grid.SetRow(label, zeile);
            children.Add(label);
        }

        /// <summary>
        /// Shows FeldStatus in column firstColumn + 2 with a TwoWay binding. No handler is
        /// attached, so a status change updates the value object but sends no request from this
        /// class.
        /// </summary>
        private void CreateFeldStatusControl(UIElementCollection children, DataLohnMonatsdatenVorerfassungWert feld, int firstColumn)
        {
            Binding feldStatusBinding = new Binding();
            feldStatusBinding.Source = feld;
            feldStatusBinding.Path = new PropertyPath("FeldStatus");
            feldStatusBinding.Mode = BindingMode.TwoWay;

            MyFeldStatusControl myFeldStatusControl = new MyFeldStatusControl();
            myFeldStatusControl.Tag = feld;
            myFeldStatusControl.SetBinding(MyFeldStatusControl.FeldStatusProperty, feldStatusBinding);
            Grid.SetColumn(myFeldStatusControl, firstColumn + 2);
            Grid.SetRow(myFeldStatusControl, this.AktZeile);
            children.Add(myFeldStatusControl);
        }

        /// <summary>
        /// Adds the remark box only if IsBemerkungAnzeigen is set at creation time; the flag is not
        /// bound, so a later change has no effect on rows already built.
        /// </summary>
        private void CreateFeldBemerkung(UIElementCollection children, DataLohnMonatsdatenVorerfassungWert feld, int firstColumn)
        {
            if (!feld.IsBemerkungAnzeigen)
            {
                return;
            }

            // Feld-Bemerkung-Textbox
            Binding bemerkungBinding = new Binding();
            bemerkungBinding.Source = feld;
            bemerkungBinding.Path = new PropertyPath("Bemerkung");
            bemerkungBinding.Mode = BindingMode.TwoWay;

            TextBox bemerkungTextBox = new TextBox();
            bemerkungTextBox.Tag = feld;
            bemerkungTextBox.Style = ParentPage.FindResource("MyTextBoxStyle1") as Style;
            bemerkungTextBox.SetBinding(TextBox.TextProperty, bemerkungBinding);
            // Shares the text box handler, which pushes the Text binding (here Bemerkung) and then
            // sends the whole value object, not only the remark.
            bemerkungTextBox.LostKeyboardFocus += this.OnLostFocusTextBox;
            Grid.SetColumn(bemerkungTextBox, firstColumn + 3);
            Grid.SetColumnSpan(bemerkungTextBox, 2);
            Grid.SetRow(bemerkungTextBox, this.AktZeile);
            children.Add(bemerkungTextBox);
        }

        /// <summary>
        /// Common handler for the value, note and remark text boxes; a TextBox without a value
        /// object in its Tag is ignored.
        /// </summary>
        private void OnLostFocusTextBox(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null) { return; }

            DataLohnMonatsdatenVorerfassungWert wert = textBox.Tag as DataLohnMonatsdatenVorerfassungWert;
            if (wert == null) { return; }
            if (wert.IsReadOnly) { return; }

            // Daten an Bindingpartner senden
            textBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();

            // Daten Updaten und die Footer neu holen
            LohnRequest request = new LohnRequest();
            // The request carries the full value object, whose bound property was just refreshed
            // by the UpdateSource call above.
            request.LohnMonatsdatenVorerfassungWert = wert;
            WebApiLohn.Execute(global::privoRo.Lohn.LohnRequestXamarin.eCommand.MonatsdatenUpdateWert, request);
        }

        /// <summary>
        /// Same sequence as OnLostFocusTextBox for the date picker. LostFocus is a bubbling routed
        /// event, so it can also reach this handler when an element inside the picker loses focus,
        /// sending a request each time.
        /// </summary>
        private void OnLostFocusDateTimePicker(object sender, RoutedEventArgs e)
        {
            Telerik.Windows.Controls.RadDateTimePicker dt = sender as Telerik.Windows.Controls.RadDateTimePicker;
            if (dt == null) { return; }

            DataLohnMonatsdatenVorerfassungWert wert = dt.Tag as DataLohnMonatsdatenVorerfassungWert;
            if (wert == null) { return; }
            if (wert.IsReadOnly) { return; }

            // Daten an Bindingpartner senden
            dt.GetBindingExpression(Telerik.Windows.Controls.RadDateTimePicker.SelectedValueProperty).UpdateSource();

            // Daten Updaten und die Footer neu holen
            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungWert = wert;
            WebApiLohn.Execute(global::privoRo.Lohn.LohnRequestXamarin.eCommand.MonatsdatenUpdateWert, request);
        }

        /// <summary>
        /// Same sequence for the selection box, writing SelectedValue, the chosen item's Wert, back
        /// into WertInt before the request is built.
        /// </summary>
        private void OnLostFocusCombobox(object sender, RoutedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (comboBox == null) { return; }

            DataLohnMonatsdatenVorerfassungWert wert = comboBox.Tag as DataLohnMonatsdatenVorerfassungWert;
            if (wert == null) { return; }
            if (wert.IsReadOnly) { return; }

            // Daten an Bindingpartner senden
            comboBox.GetBindingExpression(Selector.SelectedValueProperty).UpdateSource();

            // Daten Updaten und die Footer neu holen
            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungWert = wert;
            WebApiLohn.Execute(global::privoRo.Lohn.LohnRequestXamarin.eCommand.MonatsdatenUpdateWert, request);
        }

        /// <summary>
        /// Runs on every click of the editable checkbox; the binding is pushed explicitly so
        /// WertBool holds the new state when the request is built.
        /// </summary>
        private void OnClickCheckbox(object sender, RoutedEventArgs e)
        {
            CheckBox checkbox = sender as CheckBox;
            if (checkbox == null) { return; }

            DataLohnMonatsdatenVorerfassungWert wert = checkbox.Tag as DataLohnMonatsdatenVorerfassungWert;
            if (wert == null) { return; }
            if (wert.IsReadOnly) { return; }

            // Daten an Bindingpartner senden
            checkbox.GetBindingExpression(CheckBox.IsCheckedProperty).UpdateSource();

            // Daten Updaten und die Footer neu holen
            LohnRequest request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungWert = wert;
            WebApiLohn.Execute(global::privoRo.Lohn.LohnRequestXamarin.eCommand.MonatsdatenUpdateWert, request);
        }

        #region Properties
        /// <summary>
        /// Grid row used by the Create methods; CreateFeldMitStatusControl advances it by one per
        /// call and CreateFeldIndividuell sets it from its zeile parameter.
        /// </summary>
        public int AktZeile { get; set; }

        /// <summary>
        /// Supplies the styles MyLabelStyle1, MyLabelStyle1Data, MyTextBoxStyle1 and
        /// MyCheckBoxStyle1. FindResource throws when a key is missing, and the as cast yields null
        /// only if the resource found is not a Style.
        /// </summary>
        public FrameworkElement ParentPage { get; set; }

        public bool IsReadOnly { get; set; }
        #endregion

    }
}
