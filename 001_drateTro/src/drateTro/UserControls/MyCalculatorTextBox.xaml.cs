/*
 * Numeric input control for a decimal amount with a currency, a lock flag and a text colour, all
 * dependency properties the XAML binds to. A calculator dialog can replace the amount. Leaving the
 * text box pushes its multi-bound text back to the source and then calls Recalc so the host can
 * recompute. UpdateWaehrung re-reads the currency display from its sources on demand.
 */
#region Using Directives

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using drateTro.Global;
using drateTro.Session;
using privoRo.Global;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Controls;

#endregion

namespace drateTro.UserControls
{
    public partial class MyCalculatorTextBox : UserControl
    {
        public delegate void RecalcEvent();

        /// <summary>
        /// The default must be the decimal 0m, since WPF rejects a default value whose type differs
        /// from the property type.
        /// </summary>
        public static readonly DependencyProperty VariableProperty =
            DependencyProperty.Register("Variable", typeof(decimal), typeof(MyCalculatorTextBox), new PropertyMetadata(0m));

        public static readonly DependencyProperty WaehrungProperty =
            DependencyProperty.Register("Waehrung", typeof(DataReisekostenStammWaehrung), typeof(MyCalculatorTextBox), new PropertyMetadata(null));

        public static readonly DependencyProperty IsLockedProperty =
            DependencyProperty.Register("IsLocked", typeof(bool), typeof(MyCalculatorTextBox), new PropertyMetadata(false));

        public static readonly DependencyProperty TextColorProperty =
            DependencyProperty.Register("TextColor", typeof(Brush), typeof(MyCalculatorTextBox), new PropertyMetadata(Brushes.Black));

        /// <summary>
        /// Plain delegate field rather than an event; it stays null until a host assigns it, hence
        /// the null-conditional call.
        /// </summary>
        public RecalcEvent Recalc;

        public MyCalculatorTextBox()
        {
            InitializeComponent();
        }

        private void OnCalc_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new DlgCalculator { Owner = this, Wert = Variable };
            dlg.ShowDialog();
            // Only a confirmed dialog writes back; otherwise Variable keeps its value.
            if (dlg.IsSpeichern)
                Variable = dlg.Wert;
        }

        private void OnLostFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var txt = sender as TextBox;
            if (txt == null) 
                return;

            // Expects the Text binding to be a MultiBinding; the source is updated first so Recalc
            // sees the typed value.
            var binding = BindingOperations.GetMultiBindingExpression(txt, TextBox.TextProperty);
            binding.UpdateSource();

            Recalc?.Invoke();
        }

        public DataReisekostenStammWaehrung Waehrung
        {
            get => (DataReisekostenStammWaehrung)GetValue(WaehrungProperty);
            set => SetValue(WaehrungProperty, value);
        }

        public decimal Variable
        {
            get => (decimal)GetValue(VariableProperty);
            set => SetValue(VariableProperty, value);
        }

        public bool IsLocked
        {
            get => (bool)GetValue(IsLockedProperty);
            set => SetValue(IsLockedProperty, value);
        }

        public Brush TextColor
        {
            get => (Brush)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public void UpdateWaehrung()
        {
            var textExp = BindingOperations.GetMultiBindingExpression(TxtWaehrung, TextBox.TextProperty);
            var labelExp = BindingOperations.GetMultiBindingExpression(LblWaehrung, ContentControl.ContentProperty);
            // Each refresh is skipped when its element carries no MultiBinding.
            textExp?.UpdateTarget();
            labelExp?.UpdateTarget();
        }
    }
}
