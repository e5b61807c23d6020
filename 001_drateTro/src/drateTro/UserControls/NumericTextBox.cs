/*
 * Keeps the text of a TextBox an integer by rewriting it on every text change. Text that parses as
 * an Int32 is replaced by its canonical form. Other text has everything except digits and a
 * leading minus removed. The caret then moves to the end.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Controls;



namespace drateTro.UserControls
{
    public class NumericTextBox : TextBox
    {
 

        public NumericTextBox() : base()
        {
            this.TextChanged += OnTextChanged;
        }

        /// <summary>
        /// Example: "007" parses to 7 and becomes "7". "12a" fails to parse and is reduced to "12".
        /// Assigning Text raises this handler again, but the second pass leaves the text unchanged.
        /// </summary>
        public void OnTextChanged(object sender, TextChangedEventArgs ev)
        {
            if (!string.IsNullOrWhiteSpace(this.Text)){
                try
                {
                    
                    int i = 0 ;
                    if (Int32.TryParse(this.Text, out i))
                    {
                        this.Text = i.ToString();
                    }
                    else
                    {
                        // Unparsable text, such as letters or a number beyond Int32 range, is
                        // stripped to its digits and a leading minus sign.
                        Regex regex = new Regex(@"(?!^-)[^0-9]+");
                        this.Text = regex.Replace(this.Text, String.Empty);
                    }
                    // Replacing Text resets the caret, so it is moved back to the end for
                    // continued typing.
                    this.CaretIndex = this.Text.Length;
                    ev.Handled = true;
                }
                catch { }
            }
        }
    }
}
