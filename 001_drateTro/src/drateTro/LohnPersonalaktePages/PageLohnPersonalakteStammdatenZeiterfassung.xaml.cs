/*
 * Builds the page for editing time-tracking master data, including input controls created from
 * data the model supplies. The constructor binds the page to its model, fills the model combo box
 * from DataZeiterfassungStammModell and subscribes to VariablenGruppierungen. Each change to that
 * collection rebuilds a panel with one group box per grouping. Every generated editor binds
 * two-way to the property of AktZeitraum named after the variable's enum value, and the prefix of
 * that enum name picks the kind of control. A model chosen in the combo box goes to the model
 * unless _suppressModellChanged is set, and the period button saves AktZeitraum before the main
 * page refreshes.
 */
using drateTro.Formatter;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using privoRo.Global;
using privoRo.Lohn.Zeiterfassung;
using iTextSharp.text.pdf.qrcode;
using Kjs.AppLife.BLServer;
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Application = System.Windows.Application;
using Binding = System.Windows.Data.Binding;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaction logic for PageLohnPersonalakteStammdatenZeiterfassung.xaml
    /// </summary>
    public partial class PageLohnPersonalakteStammdatenZeiterfassung : MyPagePersonalakte
    {
        /// <summary>
        /// While this is true, CbModell_SelectionChanged returns at once, so a selection change
        /// made in that time never reaches _model.OnModellChanged.
        /// </summary>
        internal bool _suppressModellChanged;

        private ModelPersonalakteStammdatenZeiterfassung _model = null;

        public PageLohnPersonalakteStammdatenZeiterfassung()
        {
            _model = new ModelPersonalakteStammdatenZeiterfassung();

            this.Model = _model;

            InitializeComponent();

            _model.ParentPage = this;

            this.DataContext = _model;

            CbModell.ItemsSource = _model.DataZeiterfassungStammModell;

            // Any add, remove or reset on the outer collection rebuilds the whole panel. Changes
            // inside a grouping's Variablen list do not raise this event.
            _model.VariablenGruppierungen.CollectionChanged += VariablenGruppierungen_CollectionChanged;

            this.Loaded += PageLohnPersonalakteStammdatenZeiterfassung_Loaded;
        }

        private void PageLohnPersonalakteStammdatenZeiterfassung_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.ZeiterfassungStammdaten");
            // All eight toolbar buttons are hidden, Excel export included.
            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;    // ausblenden
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The current period is saved first, and only then does the main page refresh with the
        /// EditDetails action.
        /// </summary>
        private void OnZeitraumClick(object sender, RoutedEventArgs e)
        {
            // 1) Zeitraum speichern
            _model.SaveZeitraum(_model.AktZeitraum);

            // 2) Seite neu laden
            MainPage.RefreshData(MyPageBackgroundWorker.eAction.EditDetails);
        }

        private void CbModell_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Checked before anything else, so no selection reaches the model while suppression is
            // active.
            if (_suppressModellChanged)
                return;

            // Nur reagieren, wenn ein Wert neu gewählt wurde
            if (e.AddedItems.Count > 0)
            {
                // Only the first added item is used. An item of another type becomes null through
                // 'as' and is ignored, and a plain deselection leaves AddedItems empty, so nothing
                // is called.
                var stamm = e.AddedItems[0] as privoRo.Lohn.Zeiterfassung.DataZeiterfassungStammModell;
                if (stamm != null)
                {
                    _model.OnModellChanged(stamm);
                }
            }
        }

        private void VariablenGruppierungen_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            BuildVariablenUI();
        }

        /// <summary>
        /// All existing group boxes are thrown away and rebuilt, so every editor and binding is
        /// created again on each change.
        /// </summary>
        private void BuildVariablenUI()
        {
            PanelGruppierungen.Children.Clear();

            foreach (VariablenGruppierung gruppierung in _model.VariablenGruppierungen)
            {
                GroupBox groupBox = new GroupBox
                {
                    Header = gruppierung.Bezeichnung,
                    Margin = new Thickness(10, 10, 0, 0),
                    Padding = new Thickness(0, 10, 10, 5),
                    Foreground = Brushes.Blue
                };

                Grid grid = new Grid();
                // Each row holds two label/editor pairs, which gives four grid columns.
                int spaltenPaare = 2;

                // abwechselnd Beschriftung und Eingabefeld
                for (int spalte = 0; spalte < spaltenPaare * 2; spalte++)
                {
                    // Even columns hold labels (180 px) and odd columns hold editors (200 px), so
                    // a full row is 760 px wide.
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(spalte % 2 == 0 ? 180 : 200) });
                }

                // The row count is rounded up. For example, 5 variables give ceiling(2.5) = 3
                // rows, and the last row has only its left pair filled. A grouping with no
                // variables gets an empty grid.
                int zeilen = (int)Math.Ceiling((double)gruppierung.Variablen.Count / spaltenPaare);
                for (int zeile = 0; zeile < zeilen; zeile++)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(35) });
                }

                for (int index = 0; index < gruppierung.Variablen.Count; index++)
                {
                    DataZeiterfassungStammVariable variable = gruppierung.Variablen[index];
                    // Example: index 3 gives row 1 and column 2, so the label goes in column 2 and
                    // the editor in column 3.
                    int zeile = index / spaltenPaare;
                    int spalte = (index % spaltenPaare) * 2;

                    Label label = new Label
                    {
                        Content = variable.BezeichnungGlobal + ":",
                        Style = (Style)FindResource("MyLabelStyle1")
                    };
                    Grid.SetRow(label, zeile);
                    Grid.SetColumn(label, spalte);
                    grid.Children.Add(label);

                    FrameworkElement editor = CreateEditor(variable);
                    Grid.SetRow(editor, zeile);
                    Grid.SetColumn(editor, spalte + 1);
                    grid.Children.Add(editor);
                }

                groupBox.Content = grid;
                PanelGruppierungen.Children.Add(groupBox);
            }
        }

        /// <summary>
        /// Builds one editor bound to "AktZeitraum." followed by the enum name. For example, a
        /// value whose name starts with WertBool gets a CheckBox bound to AktZeitraum.&lt;that
        /// name&gt;. The prefix checks run in the order below and the first match wins; a name that
        /// matches none of them gets a plain text box.
        /// </summary>
        private FrameworkElement CreateEditor(DataZeiterfassungStammVariable variable)
        {
            string propertyName = variable.Variable.ToString();
            string bindingPath = "AktZeitraum." + propertyName;

            if (IsComboboxVariable(variable.Variable))
            {
                // Each entry shows its BezeichnungGlobal, and the selected entry's Wert is written
                // into the bound property.
                var comboBox = new Telerik.Windows.Controls.RadComboBox
                {
                    Style = (Style)FindResource("MyComboBoxStyle1"),
                    DisplayMemberPath = "BezeichnungGlobal",
                    SelectedValuePath = "Wert",
                    ItemsSource = variable.WerteCombobox
                };
                // The combo box, check box and date picker write back as soon as their value
                // changes. The text boxes use LostFocus, so their text is converted and stored
                // only when the field loses focus.
                comboBox.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedValueProperty,
                    new Binding(bindingPath) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                return comboBox;
            }

            if (IsBoolVariable(variable.Variable))
            {
                CheckBox checkBox = new CheckBox { VerticalAlignment = VerticalAlignment.Center };
                checkBox.SetBinding(CheckBox.IsCheckedProperty,
                    new Binding(bindingPath) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                return checkBox;
            }

            if (IsTimeSpanVariable(variable.Variable))
            {
                TextBox textBox = new TextBox { Style = (Style)FindResource("MyLBRoundedTextBox"), VerticalAlignment = VerticalAlignment.Center };
                // A TimeSpan property is edited as text, and the hours/minutes converter turns
                // that text into a value and back.
                textBox.SetBinding(TextBox.TextProperty,
                    new Binding(bindingPath) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.LostFocus, Converter = new MyTimeSpanHoursMinutesFormatter() });
                return textBox;
            }

            if (IsTimeOnlyVariable(variable.Variable))
            {
                TextBox textBox = new TextBox { Style = (Style)FindResource("MyLBRoundedTextBox"), VerticalAlignment = VerticalAlignment.Center };
                // This differs from the TimeSpan case only in the converter it uses.
                textBox.SetBinding(TextBox.TextProperty,
                    new Binding(bindingPath) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.LostFocus, Converter = new MyTimeOnlyHoursMinutesFormatter() });
                return textBox;
            }

            if (IsDateTimeVariable(variable.Variable))
            {
                var datePicker = new Telerik.Windows.Controls.RadDateTimePicker
                {
                    Style = (Style)FindResource("MyLBRadDateTimePickerStyle")
                };
                datePicker.SetBinding(Telerik.Windows.Controls.RadDateTimePicker.SelectedValueProperty,
                    new Binding(bindingPath) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                return datePicker;
            }

            if (IsDecimalVariable(variable.Variable))
            {
                TextBox textBox = new TextBox { Style = (Style)FindResource("MyLBRoundedTextBox"), VerticalAlignment = VerticalAlignment.Center };
                // The decimal converter depends on the variable's SpalteFormatierung rather than
                // on its enum name.
                textBox.SetBinding(TextBox.TextProperty,
                    new Binding(bindingPath) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.LostFocus, Converter = GetDecimalConverter(variable.SpalteFormatierung) });
                return textBox;
            }

            // Standard: Texteingabe
            TextBox standardTextBox = new TextBox { Style = (Style)FindResource("MyLBRoundedTextBox"), VerticalAlignment = VerticalAlignment.Center };
            standardTextBox.SetBinding(TextBox.TextProperty,
                new Binding(bindingPath) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.LostFocus });
            return standardTextBox;
        }

        /// <summary>
        /// The prefix checks compare enum names as strings, so renaming an enum member changes
        /// which editor it gets.
        /// </summary>
        private bool IsTimeSpanVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            return variable.ToString().StartsWith("WertTimeSpan");
        }

        private bool IsTimeOnlyVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            return variable.ToString().StartsWith("WertTimeOnly");
        }

        private bool IsDateTimeVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            return variable.ToString().StartsWith("WertDateTime");
        }

        private bool IsComboboxVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            return variable.ToString().StartsWith("WertCombobox");
        }

        private bool IsBoolVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            return variable.ToString().StartsWith("WertBool");
        }

        private bool IsDecimalVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            return variable.ToString().StartsWith("WertDecimal");
        }

        /// <summary>
        /// A new converter is returned on every call. Betrag, Wert2, their OhneNull variants and
        /// any unlisted format all share MyDecimal2Formatter.
        /// </summary>
        private IValueConverter GetDecimalConverter(MyGlobalEnums.eSpalteFormatierung formatierung)
        {
            switch (formatierung)
            {
                case MyGlobalEnums.eSpalteFormatierung.Stunden:
                    return new MyDecimalTimeFormatter();
                case MyGlobalEnums.eSpalteFormatierung.StundenMinuten:
                    // This is the same converter the TimeSpan text boxes use.
                    return new MyTimeSpanHoursMinutesFormatter();
                case MyGlobalEnums.eSpalteFormatierung.Tage:
                    return new MyDecimalDaysFormatter();
                case MyGlobalEnums.eSpalteFormatierung.Betrag:
                case MyGlobalEnums.eSpalteFormatierung.BetragOhneNull:
                    return new MyDecimal2Formatter();
                case MyGlobalEnums.eSpalteFormatierung.Kilometer:
                    return new MyDecimalKmFormatter();
                case MyGlobalEnums.eSpalteFormatierung.Prozent:
                    return new MyDecimalPercentFormatter();
                case MyGlobalEnums.eSpalteFormatierung.Monate:
                    return new MyDecimalMonthFormatter();
                case MyGlobalEnums.eSpalteFormatierung.Wert2:
                case MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull:
                    return new MyDecimal2Formatter();
                case MyGlobalEnums.eSpalteFormatierung.Anzahl:
                case MyGlobalEnums.eSpalteFormatierung.AnzahlOhneNull:
                    return new MyDecimal0Formatter();
                default:
                    return new MyDecimal2Formatter();
            }
        }
    }
}
