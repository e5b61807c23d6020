/*
 * Checks the final check digit of an identification number. The digits before it run through an
 * iterative mod-10/mod-11 doubling chain, and the result must equal the last digit. Errors are
 * collected in the inherited Errors list.
 */
using System;
using System.Globalization;
using System.Linq;
using drateTro.Global;

namespace drateTro.ValidationFunctions;

public class ValidationIdentifikationsNummer : ValidationBase
{
    /// <summary>
    /// Empty input returns false without adding an error, and the length is not checked. Example
    /// for "19": (1+10)%10 = 1, doubled mod 11 gives 2, and 11-2 = 9 matches the last digit.
    /// </summary>
    public bool IsValid( string identifkationsnummer)
     {
        Errors.Clear();

        if (string.IsNullOrEmpty(identifkationsnummer))
        {
            return false;
        }

        try
        {
            var multiplicator = 10;
            var base1 = 11;
            var chars = identifkationsnummer.ToCharArray();
            var check = 0;
            var length = identifkationsnummer.Length;
            var previousResult = 10;
            var processNumber = 0;

            for (var i = 0; i < length - 1; i++)
            {
                processNumber = ( CharUnicodeInfo.GetDecimalDigitValue(chars[ i ]) + previousResult ) % multiplicator;

                if (processNumber == 0)
                {
                    processNumber = multiplicator;
                }

                previousResult = (processNumber * 2) % base1;
            }

            check = base1 - previousResult;

            // A chain ending at 1 gives 11-1 = 10, which is written as 0.
            if (check == 10)
            {
                check = 0;
            }

            if ( check != CharUnicodeInfo.GetDecimalDigitValue(identifkationsnummer.Last()))
            {
                Errors.Add(MyGlobal.GetTranslation("GlobalValidierung-RVPruefzifferFalsch"));

                return false;
            }

        }
        catch (Exception ex)
        {
            Errors.Add(ex.Message);
        }

        return Errors.Count == 0;
    }
}
