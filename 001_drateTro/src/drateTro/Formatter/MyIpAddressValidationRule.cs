/*
 * Validation rule for an IP address field: blank or whitespace input passes, text that
 * IPAddress.TryParse accepts as IPv4 or IPv6 passes, and anything else fails with a translated
 * message from MyGlobal.
 */
using drateTro.Global;
using System.Net;
using System.Windows.Controls;

namespace drateTro.Formatter
{
    public class MyIpAddressValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            string ipAddress = value as string;

            // Empty input counts as valid, so the field is optional.
            if (string.IsNullOrWhiteSpace(ipAddress))
            {
                return ValidationResult.ValidResult;
            }

            if (!IPAddress.TryParse(ipAddress, out _))
            {
                return new ValidationResult(false, MyGlobal.GetTranslation("GlobalHeader-IpAdresseUngueltig"));
            }

            return ValidationResult.ValidResult;
        }
    }
}
