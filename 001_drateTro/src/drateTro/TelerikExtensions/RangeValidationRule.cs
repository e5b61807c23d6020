/*
 * Validates text against an inclusive decimal range and returns a translated message when the
 * value falls outside it.
 */
using System.Globalization;
using System.Windows.Controls;
using drateTro.Global;

namespace drateTro.TelerikExtensions
{
    public class RangeValidationRule : ValidationRule
    {
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value is string stringValue)
            {
                // Every "h" is stripped, so "12h" is checked as 12.
                stringValue = stringValue.Replace("h", "").Trim();
                // If the parse fails, the value stays 0. Unparseable text is therefore judged as 0
                // and passes whenever 0 lies within the range.
                decimal.TryParse(stringValue, out var intValue);
                if (intValue < Minimum || intValue > Maximum)
                {
                    // Both bounds are inclusive. With Minimum 0 and Maximum 24, the value 25 fails
                    // with "<translation> 0 - 24.".
                    return new ValidationResult(false, MyGlobal.GetTranslation("GlobalLabel-GueltigerBereichIst") + " " + Minimum + " - " + Maximum + ".");
                }

                return new ValidationResult(true, null);
            }

            // Any non-string value, null included, fails with the generic error message.
            return new ValidationResult(false, MyGlobal.GetTranslation("GlobalLabel-FehlerhafteEingabe"));
        }
    }
}
