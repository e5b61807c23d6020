/*
 * Validates a 12-character RV number of eight digits, a letter and three digits. It checks the
 * format, matches the two digits after the letter against geschlechLfdNr, compares the third to
 * eighth characters with geburtsDatum, and recomputes the check digit from weighted digit sums.
 * Messages go into the inherited Errors list, and the result is true only when that list is empty.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using drateTro.Global;

namespace drateTro.ValidationFunctions;

public class ValidationRVNummer : ValidationBase
{
    /// <summary>
    /// Format and gender failures return at once. A birth-date mismatch only adds an error, so the
    /// checksum is still checked. Null or empty input returns false with no error.
    /// </summary>
    public bool IsValid( string rvNummer, int geschlechLfdNr, string geburtsDatum )
    {
        Errors.Clear();

        try
        {
            if ( string.IsNullOrEmpty( rvNummer ) )
            {
                return false;
            }

            // Check if rvNummer is exactly 12 characters long.
            if ( rvNummer.Length != 12 )
            {
                Errors.Add( MyGlobal.GetTranslation( "GlobalValidierung-RVZeichenlaenge" ) );
                return false;
            }

            if ( geschlechLfdNr is < 0 or > 1  )
            {
                Errors.Add(MyGlobal.GetTranslation("GlobalValidierung-RVGeschlechtFalsch"));

                return false;
            }

            var snString = string.Concat(rvNummer.Skip(9).Take(2));

            if (!Regex.IsMatch(rvNummer, "^\\d{8}[a-zA-Z]\\d{3}$"))
            {
                Errors.Add(MyGlobal.GetTranslation("GlobalValidierung-RVNummerUngueltig"));

                return false;
            }
            //Valitade SN with Gender
            if ( int.TryParse( snString, out var sn ) )
            {
                // Zero-based positions 9 and 10 form this two-digit value: 00-49 requires
                // geschlechLfdNr 1, and 50-99 requires 0.
                if ( sn is >= 0 and <= 49 && geschlechLfdNr != 1 )
                {
                    Errors.Add(MyGlobal.GetTranslation("GlobalValidierung-GeschlechtSNFehlerhaft"));

                    return false;
                }

                if ( sn is >= 50 and <= 99 && geschlechLfdNr != 0 )
                {
                    Errors.Add(MyGlobal.GetTranslation("GlobalValidierung-GeschlechtSNFehlerhaft"));

                    return false;
                }
            }

            if ( !string.IsNullOrEmpty( geburtsDatum ) )
            {
                var rvString = string.Concat(rvNummer.Skip(2).Take(6));

                // This is a plain string comparison, so geburtsDatum must be passed in exactly the
                // six-character form used inside the number.
                if (rvString == null || !rvString.Equals(geburtsDatum) )
                {
                    Errors.Add(MyGlobal.GetTranslation("GlobalValidierung-RVGeburtsdatumFehlerhaft"));
                }
            }

            // Holds one weight per position. The letter at position 8 uses weights [8] and [9] for
            // the two digits of its alphabet number and moves the index past both. As a result,
            // the three digits after it get weights [10], [11] and none.
            var multiCheckSum = new [ ] { 2, 1, 2, 5, 7, 1, 2, 1, 2, 1, 2, 1 };
            var rclquerSumme = 0;
            var multiIdx = 0;


            foreach ( var c in rvNummer )
            {
                // After the letter, the index runs one ahead of the character position. The
                // twelfth character, the check digit, therefore reaches index 12 and is left out
                // of the sum.
                if ( multiIdx <= 11 )
                {
                    var isNumber = char.IsNumber( c );
                    var isLetter = char.IsLetter( c );

                    if ( isNumber )
                    {
                        var digitNumber = CharUnicodeInfo.GetDecimalDigitValue(c );
                        rclquerSumme += GetQuerySumme( ( multiCheckSum[ multiIdx ] * digitNumber ).ToString( ) );
                    }

                    else if ( isLetter )
                    {
                        // Alphabet position, A=1 to Z=26. Example: 'M' is 13 and adds the digit
                        // sums of 1*2 and 3*1, that is 2+3; 'C' is 3 and adds only 3*1.
                        var m = char.ToUpper( c ) - 64;
                        // get tens place digit
                        // when double digets is existing
                        var isDoubleDigits = ( m > 9 );
                        var tenPlace = 0;
                        var onePlace = 0;
                        if ( isDoubleDigits )
                        {
                            tenPlace =  CharUnicodeInfo.GetDecimalDigitValue(Convert.ToChar(m.ToString().First())) * multiCheckSum[ 8 ];
                            onePlace = CharUnicodeInfo.GetDecimalDigitValue(Convert.ToChar(m.ToString().Last())) * multiCheckSum[ 9 ];
                            rclquerSumme += GetQuerySumme( tenPlace.ToString( ) );
                            rclquerSumme += GetQuerySumme( onePlace.ToString( ) );
                        }
                        else
                        {
                            onePlace = CharUnicodeInfo.GetDecimalDigitValue( m.ToString( ).Last( ) ) * multiCheckSum[ 9 ];
                            rclquerSumme += GetQuerySumme( onePlace.ToString( ) );
                        }

                        multiIdx += 1;
                    }

                    multiIdx += 1;
                }
            }

            // The check digit must equal the last decimal digit of the summed digit sums.
            if (rclquerSumme % 10 != CharUnicodeInfo.GetDecimalDigitValue(rvNummer.Last()))
            {
                Errors.Add(MyGlobal.GetTranslation("GlobalValidierung-RVPruefzifferFalsch"));
            }
        }
        catch (Exception ex)
        {
            Errors.Add(ex.Message);
        }

        return Errors.Count == 0;
    }

    /// <summary>
    /// Returns the digit sum of a number's decimal text: "16" gives 7, so a digit 8 with weight 2
    /// contributes 7.
    /// </summary>
    private int GetQuerySumme( string s )
    {
        var sum = 0;
        foreach ( var c in s )
        {
            if ( char.IsNumber( c ) )
            {
                sum += CharUnicodeInfo.GetDecimalDigitValue(c );
            }
        }

        return sum;
    }
}
