// Stand-in for Telerik UI for WPF: text, masked, numeric, password, colour and calculator inputs on the WPF text box.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    /// <summary>Text box that shows WatermarkContent while it is empty.</summary>
    public partial class RadWatermarkTextBox : TextBox
    {
        public static readonly DependencyProperty WatermarkContentProperty = DependencyProperty.Register(
            nameof(WatermarkContent), typeof(object), typeof(RadWatermarkTextBox), new PropertyMetadata(null, (d, e) => ((RadWatermarkTextBox)d).UpdateWatermark()));

        public static readonly DependencyProperty WatermarkTemplateProperty = DependencyProperty.Register(
            nameof(WatermarkTemplate), typeof(DataTemplate), typeof(RadWatermarkTextBox), new PropertyMetadata(null));

        public RadWatermarkTextBox()
        {
            TextChanged += (s, e) => UpdateWatermark();
        }

        public object WatermarkContent
        {
            get => GetValue(WatermarkContentProperty);
            set => SetValue(WatermarkContentProperty, value);
        }

        public DataTemplate WatermarkTemplate
        {
            get => (DataTemplate)GetValue(WatermarkTemplateProperty);
            set => SetValue(WatermarkTemplateProperty, value);
        }

        private void UpdateWatermark()
        {
            // The watermark shows only as a tooltip while the box is empty, and WatermarkTemplate
            // is never used; Telerik draws the watermark inside the empty box.
            ToolTip = string.IsNullOrEmpty(Text) ? WatermarkContent : null;
        }
    }

    /// <summary>Password input: the box shows one mask character per character of Password; typing and setting Password change both.</summary>
    public partial class RadPasswordBox : RadWatermarkTextBox
    {
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register(
            nameof(Password), typeof(string), typeof(RadPasswordBox), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((RadPasswordBox)d).OnPasswordChanged()));

        public static readonly RoutedEvent PasswordChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(PasswordChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RadPasswordBox));

        private const char MaskChar = '\u25CF';
        private bool masking;

        public RadPasswordBox()
        {
            IsUndoEnabled = false;
            TextChanged += (s, e) => TakeTypedText(e);
        }

        /// <summary>Applies the change of the shown text to Password, then masks the new characters.</summary>
        private void TakeTypedText(TextChangedEventArgs e)
        {
            if (masking)
                return;
            var password = Password ?? string.Empty;
            foreach (var change in e.Changes)
            {
                int offset = Math.Min(change.Offset, password.Length);
                password = password.Remove(offset, Math.Min(change.RemovedLength, password.Length - offset))
                    .Insert(offset, Text.Substring(change.Offset, change.AddedLength));
            }
            int caret = CaretIndex;
            Password = password;
            ShowMask();
            CaretIndex = Math.Min(caret, Text.Length);
        }

        private void ShowMask()
        {
            var mask = new string(MaskChar, (Password ?? string.Empty).Length);
            if (Text == mask)
                return;
            masking = true;
            try
            {
                Text = mask;
            }
            finally
            {
                masking = false;
            }
        }

        /// <summary>Shows the mask of the new Password and reports the change.</summary>
        private void OnPasswordChanged()
        {
            ShowMask();
            RaiseEvent(new RoutedEventArgs(PasswordChangedEvent, this));
        }

        public string Password
        {
            get => (string)GetValue(PasswordProperty);
            set => SetValue(PasswordProperty, value);
        }

        public event RoutedEventHandler PasswordChanged
        {
            add => AddHandler(PasswordChangedEvent, value);
            remove => RemoveHandler(PasswordChangedEvent, value);
        }

        public System.Security.SecureString SecurePassword
        {
            get
            {
                var secure = new System.Security.SecureString();
                foreach (var c in Password ?? string.Empty)
                    secure.AppendChar(c);
                secure.MakeReadOnly();
                return secure;
            }
        }
    }

    public enum NumericInputMode
    {
        Decimal,
        Integer
    }

    public enum ValueChangeMode
    {
        OnLostFocus,
        OnValidInput,
        ExplicitInvalidInputsIgnored
    }

    public enum MaskedInputValueFormat
    {
        Numeric,
        Currency,
        Percentage,
        Fixed
    }

    /// <summary>Base of the masked inputs: a text box whose text shows Value through the Mask format.</summary>
    public abstract partial class RadMaskedInputBase : TextBox
    {
        /// <summary>
        /// Mask does not restrict typing in this stub: numeric inputs use it only to pick a format
        /// string, and the text input ignores it, while Telerik applies the mask as the user types.
        /// </summary>
        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register(
            nameof(Mask), typeof(string), typeof(RadMaskedInputBase), new PropertyMetadata(null, (d, e) => ((RadMaskedInputBase)d).ShowValue()));

        /// <summary>
        /// EmptyContent is stored but never shown here; Telerik shows it while the input is empty.
        /// </summary>
        public static readonly DependencyProperty EmptyContentProperty = DependencyProperty.Register(
            nameof(EmptyContent), typeof(object), typeof(RadMaskedInputBase), new PropertyMetadata(null));

        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register(
            nameof(IsEditable), typeof(bool), typeof(RadMaskedInputBase), new PropertyMetadata(true, (d, e) => ((RadMaskedInputBase)d).IsReadOnly = !(bool)e.NewValue));

        public static readonly DependencyProperty ValueChangeModeProperty = DependencyProperty.Register(
            nameof(ValueChangeMode), typeof(ValueChangeMode), typeof(RadMaskedInputBase), new PropertyMetadata(ValueChangeMode.OnValidInput));

        public static readonly DependencyProperty CultureProperty = DependencyProperty.Register(
            nameof(Culture), typeof(CultureInfo), typeof(RadMaskedInputBase), new PropertyMetadata(null, (d, e) => ((RadMaskedInputBase)d).ShowValue()));

        public static readonly DependencyProperty SelectionOnFocusProperty = DependencyProperty.Register(
            nameof(SelectionOnFocus), typeof(SelectionOnFocus), typeof(RadMaskedInputBase), new PropertyMetadata(SelectionOnFocus.Unchanged));

        protected bool updatingText;

        protected RadMaskedInputBase()
        {
            TextChanged += (s, e) =>
            {
                if (!updatingText && ValueChangeMode != ValueChangeMode.OnLostFocus)
                    ReadText(false);
            };
            LostFocus += (s, e) =>
            {
                ReadText(true);
                ShowValue();
            };
        }

        public string Mask
        {
            get => (string)GetValue(MaskProperty);
            set => SetValue(MaskProperty, value);
        }

        public object EmptyContent
        {
            get => GetValue(EmptyContentProperty);
            set => SetValue(EmptyContentProperty, value);
        }

        public bool IsEditable
        {
            get => (bool)GetValue(IsEditableProperty);
            set => SetValue(IsEditableProperty, value);
        }

        public ValueChangeMode ValueChangeMode
        {
            get => (ValueChangeMode)GetValue(ValueChangeModeProperty);
            set => SetValue(ValueChangeModeProperty, value);
        }

        public CultureInfo Culture
        {
            get => (CultureInfo)GetValue(CultureProperty);
            set => SetValue(CultureProperty, value);
        }

        public SelectionOnFocus SelectionOnFocus
        {
            get => (SelectionOnFocus)GetValue(SelectionOnFocusProperty);
            set => SetValue(SelectionOnFocusProperty, value);
        }

        protected CultureInfo EffectiveCulture => Culture ?? CultureInfo.CurrentCulture;

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (SelectionOnFocus == SelectionOnFocus.SelectAll)
                SelectAll();
            else if (SelectionOnFocus == SelectionOnFocus.CaretToEnd)
                CaretIndex = Text.Length;
        }

        /// <summary>Writes the value into the text.</summary>
        protected abstract void ShowValue();

        /// <summary>Reads the text into the value.</summary>
        protected abstract void ReadText(bool final);

        protected void SetText(string text)
        {
            updatingText = true;
            try
            {
                Text = text;
            }
            finally
            {
                updatingText = false;
            }
        }
    }

    public enum SelectionOnFocus
    {
        Unchanged,
        SelectAll,
        CaretToBeginning,
        CaretToEnd,
        Default
    }

    /// <summary>Numeric input; Value is null while the text is empty.</summary>
    public partial class RadMaskedNumericInput : RadMaskedInputBase
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(double?), typeof(RadMaskedNumericInput),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadMaskedNumericInput)d).OnValueChanged()));

        public static readonly DependencyProperty InputModeProperty = DependencyProperty.Register(
            nameof(InputMode), typeof(NumericInputMode), typeof(RadMaskedNumericInput), new PropertyMetadata(NumericInputMode.Decimal));

        public static readonly DependencyProperty AutoFillNumberGroupSeparatorsProperty = DependencyProperty.Register(
            nameof(AutoFillNumberGroupSeparators), typeof(bool), typeof(RadMaskedNumericInput), new PropertyMetadata(true, (d, e) => ((RadMaskedNumericInput)d).ShowValue()));

        /// <summary>
        /// HideLeadingZeros, like ValueFormat below, is stored but never read by this stub.
        /// </summary>
        public static readonly DependencyProperty HideLeadingZerosProperty = DependencyProperty.Register(
            nameof(HideLeadingZeros), typeof(bool), typeof(RadMaskedNumericInput), new PropertyMetadata(false));

        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(
            nameof(MaxValue), typeof(double), typeof(RadMaskedNumericInput), new PropertyMetadata(double.MaxValue));

        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(
            nameof(MinValue), typeof(double), typeof(RadMaskedNumericInput), new PropertyMetadata(double.MinValue));

        public static readonly DependencyProperty ValueFormatProperty = DependencyProperty.Register(
            nameof(ValueFormat), typeof(MaskedInputValueFormat), typeof(RadMaskedNumericInput), new PropertyMetadata(MaskedInputValueFormat.Numeric));

        public static readonly DependencyProperty NumberDecimalDigitsProperty = DependencyProperty.Register(
            nameof(NumberDecimalDigits), typeof(int), typeof(RadMaskedNumericInput), new PropertyMetadata(-1, (d, e) => ((RadMaskedNumericInput)d).ShowValue()));

        public RadMaskedNumericInput()
        {
            HorizontalContentAlignment = HorizontalAlignment.Right;
        }

        public double? Value
        {
            get => (double?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public NumericInputMode InputMode
        {
            get => (NumericInputMode)GetValue(InputModeProperty);
            set => SetValue(InputModeProperty, value);
        }

        public bool AutoFillNumberGroupSeparators
        {
            get => (bool)GetValue(AutoFillNumberGroupSeparatorsProperty);
            set => SetValue(AutoFillNumberGroupSeparatorsProperty, value);
        }

        public bool HideLeadingZeros
        {
            get => (bool)GetValue(HideLeadingZerosProperty);
            set => SetValue(HideLeadingZerosProperty, value);
        }

        public double MaxValue
        {
            get => (double)GetValue(MaxValueProperty);
            set => SetValue(MaxValueProperty, value);
        }

        public double MinValue
        {
            get => (double)GetValue(MinValueProperty);
            set => SetValue(MinValueProperty, value);
        }

        public MaskedInputValueFormat ValueFormat
        {
            get => (MaskedInputValueFormat)GetValue(ValueFormatProperty);
            set => SetValue(ValueFormatProperty, value);
        }

        public int NumberDecimalDigits
        {
            get => (int)GetValue(NumberDecimalDigitsProperty);
            set => SetValue(NumberDecimalDigitsProperty, value);
        }

        public event EventHandler<RadRangeBaseValueChangedEventArgs> ValueChanged;

        private double? lastValue;

        private void OnValueChanged()
        {
            if (!updatingText)
                ShowValue();
            var old = lastValue;
            lastValue = Value;
            ValueChanged?.Invoke(this, new RadRangeBaseValueChangedEventArgs(old, Value));
        }

        protected virtual double DisplayFactor => 1d;

        protected override void ShowValue()
        {
            if (IsKeyboardFocusWithin && !updatingText && Value.HasValue && ReadNumber(Text) == Value)
                return;
            SetText(Value.HasValue ? (Value.Value * DisplayFactor).ToString(FormatString(), EffectiveCulture) : string.Empty);
        }

        private string FormatString()
        {
            if (!string.IsNullOrEmpty(Mask) && (Mask[0] == 'n' || Mask[0] == 'N' || Mask[0] == 'p' || Mask[0] == 'P' || Mask[0] == 'c' || Mask[0] == 'C' || Mask[0] == 'd' || Mask[0] == 'D'))
            {
                string digits = Mask.Length > 1 && char.IsDigit(Mask[Mask.Length - 1]) ? new string(Array.FindAll(Mask.ToCharArray(), char.IsDigit)) : null;
                return (AutoFillNumberGroupSeparators ? "N" : "F") + (NumberDecimalDigits >= 0 ? NumberDecimalDigits.ToString(CultureInfo.InvariantCulture) : digits ?? "2");
            }
            if (InputMode == NumericInputMode.Integer)
                return AutoFillNumberGroupSeparators ? "N0" : "F0";
            return (AutoFillNumberGroupSeparators ? "N" : "F") + (NumberDecimalDigits >= 0 ? NumberDecimalDigits.ToString(CultureInfo.InvariantCulture) : "2");
        }

        private double? ReadNumber(string text)
        {
            text = (text ?? string.Empty).Replace("%", string.Empty).Trim();
            if (text.Length == 0)
                return null;
            if (double.TryParse(text, NumberStyles.Number, EffectiveCulture, out double number))
                return number / DisplayFactor;
            return double.NaN;
        }

        protected override void ReadText(bool final)
        {
            double? number = ReadNumber(Text);
            if (number.HasValue && double.IsNaN(number.Value))
            {
                if (final)
                    ShowValue();
                return;
            }
            if (number.HasValue)
            {
                if (InputMode == NumericInputMode.Integer)
                    number = Math.Truncate(number.Value);
                number = Math.Min(MaxValue, Math.Max(MinValue, number.Value));
            }
            updatingText = true;
            try
            {
                Value = number;
            }
            finally
            {
                updatingText = false;
            }
        }
    }

    /// <summary>Percent input; Value is the percent number as typed.</summary>
    public partial class RadMaskedPercentInput : RadMaskedNumericInput
    {
    }

    public partial class RadMaskedCurrencyInput : RadMaskedNumericInput
    {
    }

    /// <summary>Free text input; Value is the text.</summary>
    public partial class RadMaskedTextInput : RadMaskedInputBase
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(string), typeof(RadMaskedTextInput),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadMaskedTextInput)d).ShowValue()));

        public string Value
        {
            get => (string)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        protected override void ShowValue()
        {
            if (!updatingText && Text != (Value ?? string.Empty))
                SetText(Value ?? string.Empty);
        }

        protected override void ReadText(bool final)
        {
            updatingText = true;
            try
            {
                Value = Text;
            }
            finally
            {
                updatingText = false;
            }
        }
    }

    public partial class RadRangeBaseValueChangedEventArgs : RoutedEventArgs
    {
        public RadRangeBaseValueChangedEventArgs(double? oldValue, double? newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public double? OldValue { get; }

        public double? NewValue { get; }
    }

    /// <summary>Numeric up-down: a numeric input that steps with the arrow keys and the mouse wheel.</summary>
    public partial class RadNumericUpDown : RadMaskedNumericInput
    {
        public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register(
            nameof(SmallChange), typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(1d));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            nameof(Minimum), typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(double.MinValue, (d, e) => ((RadNumericUpDown)d).MinValue = (double)e.NewValue));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            nameof(Maximum), typeof(double), typeof(RadNumericUpDown), new PropertyMetadata(double.MaxValue, (d, e) => ((RadNumericUpDown)d).MaxValue = (double)e.NewValue));

        public static readonly DependencyProperty IsIntegerProperty = DependencyProperty.Register(
            nameof(IsInteger), typeof(bool), typeof(RadNumericUpDown), new PropertyMetadata(false, (d, e) => ((RadNumericUpDown)d).InputMode = (bool)e.NewValue ? NumericInputMode.Integer : NumericInputMode.Decimal));

        public double SmallChange
        {
            get => (double)GetValue(SmallChangeProperty);
            set => SetValue(SmallChangeProperty, value);
        }

        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public double Maximum
        {
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        public bool IsInteger
        {
            get => (bool)GetValue(IsIntegerProperty);
            set => SetValue(IsIntegerProperty, value);
        }

        /// <summary>
        /// Stepping comes only from the arrow keys and the mouse wheel here; unlike Telerik's
        /// control, this stub draws no spin buttons.
        /// </summary>
        private void Step(double delta)
        {
            if (!IsEditable)
                return;
            Value = Math.Min(Maximum, Math.Max(Minimum, (Value ?? 0d) + delta));
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key == Key.Up) { Step(SmallChange); e.Handled = true; }
            else if (e.Key == Key.Down) { Step(-SmallChange); e.Handled = true; }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            if (IsKeyboardFocusWithin)
            {
                Step(e.Delta > 0 ? SmallChange : -SmallChange);
                e.Handled = true;
            }
        }
    }

    /// <summary>Colour picker: a combo box of the named colours bound to SelectedColor.</summary>
    public partial class RadColorPicker : ComboBox
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            nameof(SelectedColor), typeof(Color), typeof(RadColorPicker),
            new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadColorPicker)d).OnSelectedColorChanged()));

        public RadColorPicker()
        {
            foreach (var property in typeof(Colors).GetProperties())
            {
                var color = (Color)property.GetValue(null);
                var swatch = new StackPanel { Orientation = Orientation.Horizontal, Tag = color };
                swatch.Children.Add(new Border { Width = 16, Height = 12, Background = new SolidColorBrush(color), BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), Margin = new Thickness(0, 0, 4, 0) });
                swatch.Children.Add(new TextBlock { Text = property.Name });
                Items.Add(swatch);
            }
            SelectionChanged += (s, e) =>
            {
                if (SelectedItem is FrameworkElement fe && fe.Tag is Color c)
                    SelectedColor = c;
            };
        }

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        public event EventHandler SelectedColorChanged;

        /// <summary>
        /// Telerik's picker offers a colour palette; here the choice is limited to the named WPF
        /// Colors, so a SelectedColor outside them leaves the shown selection unchanged.
        /// </summary>
        private void OnSelectedColorChanged()
        {
            foreach (FrameworkElement item in Items)
            {
                if (item.Tag is Color c && c == SelectedColor)
                {
                    SelectedItem = item;
                    break;
                }
            }
            SelectedColorChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Calculator: a text box that evaluates the typed arithmetic expression into Value on Enter or focus loss.</summary>
    public partial class RadCalculator : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(decimal), typeof(RadCalculator),
            new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadCalculator)d).Text = ((decimal)e.NewValue).ToString(CultureInfo.CurrentCulture)));

        public RadCalculator()
        {
            Text = "0";
            LostFocus += (s, e) => Evaluate();
            KeyDown += (s, e) =>
            {
                if (e.Key == Key.Enter)
                    Evaluate();
            };
        }

        public decimal Value
        {
            get => (decimal)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        /// <summary>
        /// Telerik's calculator is operated through its buttons; this stub instead evaluates the
        /// typed text with DataTable.Compute and, on any failure, restores the text of the last
        /// Value.
        /// </summary>
        private void Evaluate()
        {
            try
            {
                var expression = (Text ?? string.Empty).Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                var result = new System.Data.DataTable().Compute(expression, null);
                Value = Convert.ToDecimal(result, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                Text = Value.ToString(CultureInfo.CurrentCulture);
            }
        }
    }
}
