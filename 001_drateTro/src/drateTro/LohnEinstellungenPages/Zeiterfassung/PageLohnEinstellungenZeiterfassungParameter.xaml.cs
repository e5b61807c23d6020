/*
 * Settings page for time-recording parameters that builds its variable editors in code rather than
 * in XAML. The constructor makes a model the DataContext and hooks the model's
 * VariablenGruppierungen collection, so every change there rebuilds the whole editor panel through
 * BuildVariablenUI. Each group becomes a GroupBox holding a grid with two label-and-editor pairs
 * per row. CreateEditor picks the editor kind from the prefix of the variable's enum name and
 * binds it to the property of the same name under AktZeitraum. Refresh and exit calls from the
 * page framework go straight to the model, and the Zeitraum button saves the current period before
 * asking the parent page to refresh.
 */
using System;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using privoRo.Global;
using privoRo.Lohn.Zeiterfassung;

namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZeiterfassungParameter.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZeiterfassungParameter : MyPageEinstellungen
    {
        /// <summary>
        /// When true, CbModell_SelectionChanged returns at once, so selection changes made while it
        /// is set never reach the model's OnModellChanged; being internal, it can be set from
        /// outside this class within the assembly.
        /// </summary>
        internal bool _suppressModellChanged = false;
        private ModelLohnEinstellungenZeiterfassungParameter _model;
        public PageLohnEinstellungenZeiterfassungParameter()
        {
            // The model is created before InitializeComponent, so _model is not null if a handler
            // attached in XAML, such as CbModell_SelectionChanged, fires while the XAML loads.
            _model = new ModelLohnEinstellungenZeiterfassungParameter();
            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;
            CbModell.ItemsSource = _model.TableZeiterfassungModell;
            // BuildVariablenUI is only called from this handler, so the group editors are drawn
            // only when the collection changes; groups already present at this point stay undrawn
            // until the next change.
            _model.VariablenGruppierungen.CollectionChanged += VariablenGruppierungen_CollectionChanged;
            this.Loaded += PageLohnEinstellungenZeiterfassungParameter_Loaded;
        }

        private void PageLohnEinstellungenZeiterfassungParameter_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Runs each time Loaded fires, which in WPF can happen more than once if the page is
            // unloaded and shown again.
            Global.MyTracking.TrackFeature("Lohn.Einstellungen.ZeiterfassungParameter");
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }

        private void OnZeitraumClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Saving comes first, so the EditDetails refresh runs only after the current period's
            // values have been handed to the model.
            _model.SaveZeitraum(_model.AktZeitraum);
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.EditDetails);
        }



        private void CbModell_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (_suppressModellChanged) return;

            // Selections that only remove items, or that add something other than a
            // DataZeiterfassungStammModell, are ignored; only the first added item is passed on.
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is DataZeiterfassungStammModell p)
                {
                    _model.OnModellChanged(p);
                }
            }
        }

        private void VariablenGruppierungen_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            BuildVariablenUI();
        }

        private void BuildVariablenUI()
        {
            // Clearing first makes each rebuild replace the panel contents rather than append to
            // them, so repeated collection events never duplicate group boxes.
            PanelGruppierungen.Children.Clear();

            foreach (var group in _model.VariablenGruppierungen)
            {
                var expander = new System.Windows.Controls.GroupBox()
                {
                    Header = group.Bezeichnung,
                    Margin = new System.Windows.Thickness(10, 10, 0, 0),
                    Padding = new System.Windows.Thickness(0, 10, 10, 5),
                    Foreground = System.Windows.Media.Brushes.Blue
                };

                // Grid für 2 Variablen nebeneinander
                var mainGrid = new System.Windows.Controls.Grid();

                int columns = 2;
                // Two variable slots per row, each with a 180-wide label column and a 200-wide
                // editor column, give four columns: even indexes hold labels and odd indexes hold
                // editors.
                for (int i = 0; i < columns * 2; i++)
                {
                    mainGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition()
                    {
                        Width = i % 2 == 0 ? new System.Windows.GridLength(180) : new System.Windows.GridLength(200)
                    });
                }

                // Anzahl Zeilen berechnen
                int rows = (int)Math.Ceiling((double)group.Variablen.Count / columns);
                // Worked example: 5 variables give Ceiling(5 / 2.0) = 3 rows of height 35, while
                // an empty group gives 0 rows and an empty grid.
                for (int i = 0; i < rows; i++)
                {
                    mainGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition()
                    {
                        Height = new System.Windows.GridLength(35)
                    });
                }

                for (int i = 0; i < group.Variablen.Count; i++)
                {
                    var variable = group.Variablen[i];
                    // Index i maps to row i / 2 and to label column (i % 2) * 2; for i = 3 that is
                    // row 1, label column 2 and editor column 3.
                    int row = i / columns;
                    int col = (i % columns) * 2;

                    // Label
                    var label = new System.Windows.Controls.Label()
                    {
                        Content = variable.BezeichnungGlobal + ":",
                        Style = (System.Windows.Style)FindResource("MyLabelStyle1")
                    };
                    System.Windows.Controls.Grid.SetRow(label, row);
                    System.Windows.Controls.Grid.SetColumn(label, col);
                    mainGrid.Children.Add(label);

                    // Editor
                    var editor = CreateEditor(variable);
                    System.Windows.Controls.Grid.SetRow(editor, row);
                    System.Windows.Controls.Grid.SetColumn(editor, col + 1);
                    mainGrid.Children.Add(editor);
                }

                expander.Content = mainGrid;
                PanelGruppierungen.Children.Add(expander);
            }
        }
        /// <summary>
        /// Tests the enum name's prefix in a fixed order (combobox, bool, TimeSpan, TimeOnly,
        /// DateTime, decimal), returns the editor for the first match and falls back to a plain
        /// text box. Every binding path is AktZeitraum plus the enum member name, resolved against
        /// the model DataContext, so the period object must expose a property named exactly like
        /// each enum member. Styles come from FindResource, which throws if the key is not found.
        /// </summary>
        private System.Windows.FrameworkElement CreateEditor(DataZeiterfassungStammVariable variable)
        {
            string propertyName = variable.Variable.ToString();

            // ComboBox für WertCombobox
            if (IsComboboxVariable(variable.Variable))
            {
                // Items come from the variable's own WerteCombobox list; each item's Wert is the
                // value that gets bound, while BezeichnungGlobal is the text the user sees.
                var comboBox = new Telerik.Windows.Controls.RadComboBox
                {
                    Style = (System.Windows.Style)FindResource("MyComboBoxStyle1"),
                    DisplayMemberPath = "BezeichnungGlobal",
                    SelectedValuePath = "Wert",
                    ItemsSource = variable.WerteCombobox
                };

                var comboBoxBinding = new System.Windows.Data.Binding("AktZeitraum." + propertyName)
                {
                    Mode = System.Windows.Data.BindingMode.TwoWay,
                    UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
                };
                // With PropertyChanged, each pick is written into the period at once.
                comboBox.SetBinding(System.Windows.Controls.ComboBox.SelectedValueProperty, comboBoxBinding);
                return comboBox;
            }

            // CheckBox für WertBool
            if (IsBoolVariable(variable.Variable))
            {
                var checkBox = new System.Windows.Controls.CheckBox
                {
                    VerticalAlignment = System.Windows.VerticalAlignment.Center
                };

                var boolBinding = new System.Windows.Data.Binding("AktZeitraum." + propertyName)
                {
                    Mode = System.Windows.Data.BindingMode.TwoWay,
                    UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
                };
                checkBox.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, boolBinding);
                return checkBox;
            }

            // TimeSpan Variablen
            if (IsTimeSpanVariable(variable.Variable))
            {
                var textBox = new System.Windows.Controls.TextBox
                {
                    Style = (System.Windows.Style)FindResource("MyLBRoundedTextBox"),
                    VerticalAlignment = System.Windows.VerticalAlignment.Center
                };

                // Text boxes update on LostFocus, so the converter parses the typed text once,
                // when the user leaves the field, rather than on every keystroke.
                var binding = new System.Windows.Data.Binding("AktZeitraum." + propertyName)
                {
                    Mode = System.Windows.Data.BindingMode.TwoWay,
                    UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.LostFocus,
                    Converter = new Formatter.MyTimeSpanHoursMinutesFormatter()
                };
                textBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
                return textBox;
            }

            // TimeOnly Variablen
            if (IsTimeOnlyVariable(variable.Variable))
            {
                var textBox = new System.Windows.Controls.TextBox
                {
                    Style = (System.Windows.Style)FindResource("MyLBRoundedTextBox"),
                    VerticalAlignment = System.Windows.VerticalAlignment.Center
                };

                // This follows the TimeSpan editor's pattern and differs only in the converter.
                var binding = new System.Windows.Data.Binding("AktZeitraum." + propertyName)
                {
                    Mode = System.Windows.Data.BindingMode.TwoWay,
                    UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.LostFocus,
                    Converter = new Formatter.MyTimeOnlyHoursMinutesFormatter()
                };
                textBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
                return textBox;
            }

            // DateTime Variablen
            if (IsDateTimeVariable(variable.Variable))
            {
                var dateTimePicker = new Telerik.Windows.Controls.RadDateTimePicker
                {
                    Style = (System.Windows.Style)FindResource("MyLBRadDateTimePickerStyle")
                };

                var binding = new System.Windows.Data.Binding("AktZeitraum." + propertyName)
                {
                    Mode = System.Windows.Data.BindingMode.TwoWay,
                    UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
                };
                // PropertyChanged writes each picked date straight into the period.
                dateTimePicker.SetBinding(Telerik.Windows.Controls.RadDateTimePicker.SelectedValueProperty, binding);
                return dateTimePicker;
            }

            // Decimal mit Formatter
            if (IsDecimalVariable(variable.Variable))
            {
                var textBox = new System.Windows.Controls.TextBox
                {
                    Style = (System.Windows.Style)FindResource("MyLBRoundedTextBox"),
                    VerticalAlignment = System.Windows.VerticalAlignment.Center
                };

                // The converter depends on the variable's SpalteFormatierung, as mapped in
                // GetDecimalConverter.
                var binding = new System.Windows.Data.Binding("AktZeitraum." + propertyName)
                {
                    Mode = System.Windows.Data.BindingMode.TwoWay,
                    UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.LostFocus,
                    Converter = GetDecimalConverter(variable.SpalteFormatierung)
                };
                textBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
                return textBox;
            }

            // Default: TextBox
            System.Windows.Controls.TextBox default_textBox = new System.Windows.Controls.TextBox
            {
                Style = (System.Windows.Style)FindResource("MyLBRoundedTextBox"),
                VerticalAlignment = System.Windows.VerticalAlignment.Center
            };

            // Without a converter, the default editor relies on WPF's built-in conversion between
            // the text and the target property's type.
            var defaultBinding = new System.Windows.Data.Binding("AktZeitraum." + propertyName)
            {
                Mode = System.Windows.Data.BindingMode.TwoWay,
                UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.LostFocus
            };
            default_textBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, defaultBinding);
            return default_textBox;
        }

        /// <summary>
        /// These predicates compare the enum member name against a prefix, so a variable's editor
        /// follows purely from how its enum member is named; StartsWith here is case-sensitive and
        /// culture-sensitive.
        /// </summary>
        private bool IsTimeSpanVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            string varName = variable.ToString();
            return varName.StartsWith("WertTimeSpan");
        }

        private bool IsTimeOnlyVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            string varName = variable.ToString();
            return varName.StartsWith("WertTimeOnly");
        }
        private bool IsDateTimeVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            string varName = variable.ToString();
            return varName.StartsWith("WertDateTime");
        }

        private bool IsComboboxVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            string varName = variable.ToString();
            return varName.StartsWith("WertCombobox");
        }
        private bool IsBoolVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            string varName = variable.ToString();
            return varName.StartsWith("WertBool");
        }

        private bool IsDecimalVariable(MyGlobalEnums.eZeiterfassungVariable variable)
        {
            string varName = variable.ToString();
            return varName.StartsWith("WertDecimal");
        }

        /// <summary>
        /// Maps a column format to the text converter for decimal editors. Betrag and Wert2 share
        /// the two-decimal formatter with their OhneNull variants, the Anzahl variants use the
        /// zero-decimal formatter, and any format not listed falls out of the switch to the
        /// two-decimal formatter.
        /// </summary>
        private System.Windows.Data.IValueConverter GetDecimalConverter(MyGlobalEnums.eSpalteFormatierung formatierung)
        {
            switch (formatierung)
            {
                case MyGlobalEnums.eSpalteFormatierung.Stunden:
                    return new Formatter.MyDecimalTimeFormatter();

                case MyGlobalEnums.eSpalteFormatierung.StundenMinuten:
                    return new Formatter.MyTimeSpanHoursMinutesFormatter();

                case MyGlobalEnums.eSpalteFormatierung.Tage:
                    return new Formatter.MyDecimalDaysFormatter();

                case MyGlobalEnums.eSpalteFormatierung.Betrag:
                case MyGlobalEnums.eSpalteFormatierung.BetragOhneNull:
                    return new Formatter.MyDecimal2Formatter();

                case MyGlobalEnums.eSpalteFormatierung.Kilometer:
                    return new Formatter.MyDecimalKmFormatter();

                case MyGlobalEnums.eSpalteFormatierung.Prozent:
                    return new Formatter.MyDecimalPercentFormatter();
                case MyGlobalEnums.eSpalteFormatierung.Monate:
                    return new Formatter.MyDecimalMonthFormatter();

                case MyGlobalEnums.eSpalteFormatierung.Wert2:
                case MyGlobalEnums.eSpalteFormatierung.Wert2OhneNull:
                    return new Formatter.MyDecimal2Formatter();

                case MyGlobalEnums.eSpalteFormatierung.Anzahl:
                case MyGlobalEnums.eSpalteFormatierung.AnzahlOhneNull:
                    return new Formatter.MyDecimal0Formatter();
            }
            return new Formatter.MyDecimal2Formatter();
        }
    }
}
