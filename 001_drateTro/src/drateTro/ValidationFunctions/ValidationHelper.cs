/*
 * Validation rules for address and bank fields: postcode (optionally checked against a per-country
 * shape), city, house number, street and IBAN checksum, plus separate zip-code checks and a nation
 * lookup. City, house number and street return a pass flag and a message translated by
 * MyGlobal.GetTranslation from a resource key. They stop at the first rule that fails, so the
 * order of the checks decides which message is returned. Character rules share IsAllowedCharacter
 * with a per-field list of allowed punctuation, and several fields reject the same punctuation
 * character twice in a row. Empty input passes city, house number, street and IBAN, and the static
 * tables are only read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using privoRo.Lohn;

namespace drateTro.ValidationFunctions;

public static class ValidationHelper
{
    /// <summary>
    /// Punctuation allowed in street names besides letters and digits. IsCityValid keeps its own
    /// local list with the same characters.
    /// </summary>
    private static char[] t_allowedStreetSpecialChars = [ ' ', '.', ',', '-', '/', '\'', '(', ')', '&', '\"' ];
    /// <summary>
    /// Postcode punctuation. ZipCodeContainsAllowedSpecialCharater hard-codes the same two
    /// characters instead of using this array.
    /// </summary>
    private static readonly char[] t_allowedPostcodeSpecialChars = [ ' ', '-' ];

    /// <summary>
    /// Maps upper-case three- and two-letter country codes to a postcode shape. In a shape, N is a
    /// digit 0-9, A is a letter, and space and hyphen stand for themselves. An empty pattern means
    /// no shape check, so those countries get only IsPlzValid's general rules. Example: "PL" maps
    /// to "NN-NNN", which accepts "00-950" but not "00950".
    /// </summary>
    private static Dictionary<string, string> dictionaryPostcodePattern = new Dictionary<string, string>()
                                                                          {
                                                                             { "AUT", "NNNN" },
                                                                             { "AT", "NNNN" },
                                                                             { "BEL", "NNNN" },
                                                                             { "BE", "NNNN" },
                                                                             { "BGR", "NNNN" },
                                                                             { "BG", "NNNN" },
                                                                             { "HRV", "NNNNN" },
                                                                             { "HR", "NNNNN" },
                                                                             { "CYP", "NNNN" },
                                                                             { "CY", "NNNN" },
                                                                             { "CZE", "NNN NN" },
                                                                             { "CZ", "NNN NN" },
                                                                             { "DNK", "NNNN" },
                                                                             { "DK", "NNNN" },
                                                                             { "EST", "NNNNN" },
                                                                             { "EE", "NNNNN" },
                                                                             { "FIN", "NNNNN" },
                                                                             { "FI", "NNNNN" },
                                                                             { "FRA", "NNNNN" },
                                                                             { "FR", "NNNNN" },
                                                                             { "DEU", "NNNNN" },
                                                                             { "DE", "NNNNN" },
                                                                             { "GRC", "NNN NN" },
                                                                             { "GR", "NNN NN" },
                                                                             { "HUN", "NNNN" },
                                                                             { "HU", "NNNN" },
                                                                             { "ISL", string.Empty },
                                                                             { "IS", string.Empty },
                                                                             { "IRL", string.Empty },
                                                                             { "IE", string.Empty },
                                                                             { "ITA", "NNNNN" },
                                                                             { "IT", "NNNNN" },
                                                                             { "LVA", "NNNN" },
                                                                             { "LV", "NNNN" },
                                                                             { "LIE", string.Empty },
                                                                             { "LI", string.Empty },
                                                                             { "LTU", "NNNNN" },
                                                                             { "LT", "NNNNN" },
                                                                             { "LUX", "NNNN" },
                                                                             { "LU", "NNNN" },
                                                                             { "MLT", "AAA NNN" },
                                                                             { "MT", "AAA NNN" },
                                                                             { "NLD", "NNNN AA" },
                                                                             { "NL", "NNNN AA" },
                                                                             { "NOR", string.Empty },
                                                                             { "NO", string.Empty },
                                                                             { "POL", "NN-NNN" },
                                                                             { "PL", "NN-NNN" },
                                                                             { "PRT", "NNNN-NNN" },
                                                                             { "PT", "NNNN-NNN" },
                                                                             { "ROU", "NNNNNN" },
                                                                             { "RO", "NNNNNN" },
                                                                             { "SVK", "NNN NN" },
                                                                             { "SK", "NNN NN" },
                                                                             { "SVN", "NNNN" },
                                                                             { "SI", "NNNN" },
                                                                             { "ESP", "NNNNN" },
                                                                             { "ES", "NNNNN" },
                                                                             { "SWE", "NNN NN" },
                                                                             { "SE", "NNN NN" },
                                                                             { "CHE", "NNNN" },
                                                                             { "CH", "NNNN" }
                                                                          };

    /// <summary>
    /// Upper-cases the key first, so the lookup ignores case and "nl" finds "NNNN AA". A null id,
    /// an unknown code and a country mapped to an empty pattern all return string.Empty.
    /// </summary>
    private static string GetPostcodePatternFor( string id )
    {
        if ( id == null )
        {
            return string.Empty;
        }

        if ( dictionaryPostcodePattern.TryGetValue( id.ToUpperInvariant( ), out string value ) )
        {
            return value;
        }

        return string.Empty;
    }

    private static bool ZipCodeContainsAllowedSpecialCharater( char c )
    {
        return ( ( c == ' ' ) || ( c == '-' ) );
    }

    /// <summary>
    /// Upper-cases the IBAN and removes spaces, hyphens and non-breaking spaces before checking it.
    /// Six country codes require an exact length, and any other code only needs at least two
    /// characters. Because &amp;&amp; binds tighter than ||, the length test reads as (known length
    /// and wrong length) or (shorter than two). Two or three characters pass that test, but
    /// Substring(4) then throws and the catch returns false, as it does for any other exception.
    /// </summary>
    public static bool IbanChecksumCheck(string iban)
    {
        try
        {
            // Empty or null is accepted as valid, so this method does not make the field required.
            if (string.IsNullOrEmpty(iban)) return true;

            // Format it like an IBAN
            string ibanUpper = iban.ToUpper()
                                   .Replace(" ", "")
                                   .Replace("-", "")
                                   .Replace("\u00A0", "");

            // Determine country code
            string countryCode = ibanUpper.Length >= 2
                ? ibanUpper.Substring(0, 2)
                : string.Empty;

            // Check https://www.nationalbank.sk/platobny-styk/iban/about-iban.aspx for valid IBANs
            int ibanLen = countryCode switch
            {
                "DE" => 22,
                "NL" => 18,
                "AT" => 20,
                "PL" => 28,
                "RO" => 24,
                "LT" => 20,
                _ => 0
            };

            // If the country code is not listed, validate the general IBAN length.
            if (ibanLen > 0 && ibanUpper.Length != ibanLen || ibanUpper.Length < 2) return false;

            // Rearrange IBAN
            var newPosition = ibanUpper.Substring(4) + ibanUpper.Substring(0, 4);

            // Transform into a numeric string, replacing letters with "10" to "35"
            var numericString = newPosition.Aggregate("", (current, c) =>
                current + (char.IsLetter(c) ? ((int)c - 55).ToString() : c.ToString()));

            // Check rest of IBAN after rearrangement --> should be 1
            var remainder = 0;
            // By this point the first four characters have been moved to the end and each letter
            // replaced by two digits (A=10 ... Z=35), so "DE89..." becomes "...131489". Any other
            // character, such as a dot or slash, gives a value outside 0-9 and fails the next
            // check.
            foreach (var digit in numericString.Select(t => t - '0'))
            {
                if (digit is < 0 or > 9) return false;
                // Reduces modulo 97 one digit at a time instead of parsing a number that can
                // exceed 30 digits, so the running value never goes above 96*10+9 = 969. Example:
                // remainder 50 and next digit 3 give 503 % 97 = 18.
                remainder = (remainder * 10 + digit) % 97;
            }
            // A remainder of 1 is the IBAN mod-97 check condition.
            return remainder == 1;
        }
        catch { return false; }
    }

    /// <summary>
    /// Checks a postcode against the country code in info. It rejects null and values over 10
    /// characters and allows only letters, digits, space and hyphen. It also rejects a space or
    /// hyphen repeated directly, as in "12--34". If the country has a shape, the value's shape must
    /// then match it exactly. An empty value fails for a country with a shape and passes for one
    /// without.
    /// </summary>
    public static bool IsPlzValid( string value, string info )
    {
        if ( value == null )
        {
            return false;
        }

        if ( value.Length > 10 )
        {
            return false;
        }

       for ( var i = 0; i < value.Length; i++ )
       {
          if ( !char.IsLetterOrDigit(value[ i ]) && !IsAllowedCharacter(value[ i ], t_allowedPostcodeSpecialChars))
          {
             return false;
          }
       }

       for ( var i = 0; i < ( value.Length - 1 ); i++ )
       {
          if ( i >= value.Length )
          {
             break;
          }

          // Only a repeat of the same character fails, so "12- 34" passes this loop while "12  34"
          // does not.
          if (IsAllowedCharacter(value[ i ], t_allowedPostcodeSpecialChars) && ( value[ i ] == value[ i + 1 ] ))
          {
             return false;
          }
       }

       string postcodePattern = GetPostcodePatternFor( info );
       // Unknown countries, a null info and countries with an empty pattern skip the shape
       // comparison and pass.
       if ( !string.IsNullOrEmpty( postcodePattern ) )
       {
              string actualPattern = string.Empty;
              // Builds the value's shape: "1234 AB" becomes "NNNN AA" and matches "NL", while
              // "1234AB" becomes "NNNNAA" and fails. Characters that are neither a letter nor 0-9
              // add nothing to the shape.
              foreach ( char c in value )
              {
                 switch ( c )
                 {
                    case ' ':
                    case '-':
                       actualPattern += c.ToString();  // nothing changes
                       break;
                    default:
                       if ( char.IsLetter( c ) )
                       {
                          actualPattern += 'A';  // character becomes 'A' in the pattern
                       }
                       else if ( '0' <= c && c <= '9' )
                       {
                          actualPattern += 'N';  // character becomes 'N' in the pattern
                       }
                       break;
                 }
              }

            if ( postcodePattern != actualPattern )
            {
                return false;
            }
           }

            return true;
    }

    /// <summary>
    /// Checks a city name and returns the message of the first rule that fails: length 2 to 34,
    /// only letters, digits and the listed punctuation, no two listed characters next to each
    /// other, a letter first, and not the same character three times at the start. The adjacency
    /// rule covers any pair, not just repeats, so "A- B" fails. The start rule rejects "Lll", but
    /// case counts, so "Aaa" passes.
    /// </summary>
    public static (bool check, string message) IsCityValid( string city)
    {
        char[] allowedCharacters = new char[] { ' ', '.', ',', '-', '/', '\'', '(', ')', '&', '\"' };

        if (String.IsNullOrEmpty(city)) return (true, String.Empty);

        if ( city.Length > 34 )
        {
            return ( false, MyGlobal.GetTranslation("GlobalValidierung-OrtMaximaleZeichenlaenge"));
        }

        if ( city.Length < 2 )
        {
            return ( false, MyGlobal.GetTranslation( "GlobalValidierung-OrtMinimaleZeichenlaenge"));
        }

        for ( var i = 0; i < city.Length; i++ )
        {
            if ( !char.IsLetterOrDigit(city[ i ]) && !IsAllowedCharacter(city[ i ], allowedCharacters))
            {
                return ( false, MyGlobal.GetTranslation( "GlobalValidierung-UngueltigeZeichen"));
            }
        }

        for ( var i = 0; i < ( city.Length - 1 ); i++)
        {
            if ( i >= city.Length )
            {
                break;
            }

            if (allowedCharacters.Contains(city[ i ]) && allowedCharacters.Contains(city[ i + 1 ]))
            {
                return ( false, MyGlobal.GetTranslation( "GlobalValidierung-HnrWiederholendeSonderzeichen") );
            }
        }
        
        if ( !Char.IsLetter( city[ 0 ] ) )
        {
            return ( false, MyGlobal.GetTranslation("GlobalValidierung-OrtBuchstabeBeginn"));
        }

        if ( city.Length >= 3 )
        {
            if ( city.Substring( 0, 3 ).All( c => c == city[ 0 ] ) )
            {
                return ( false, MyGlobal.GetTranslation("GlobalValidierung-OrtBeginnWiederholung"));
            }
        }
        return ( true, String.Empty );
    }

    /// <summary>
    /// Checks a house number of at most 9 characters made of letters, digits and the characters ,
    /// space - / . only. It must begin and end with a letter or digit and may not repeat a
    /// punctuation character directly. Example: "12a" and "12-/3" pass, "12--3" fails on the repeat
    /// and "12-" fails on the end rule.
    /// </summary>
    public static (bool Check, string Meldung) IsHausnummerValid(string value)
    {
        IReadOnlyList<char> allowedCharacters = new[] { ',', ' ', '-', '/', '.' };

        if (string.IsNullOrEmpty(value))
        {
            return ( true, "" );
        }

        if (value.Length > 9)
        {
            return ( false, MyGlobal.GetTranslation("GlobalValidierung-HnrZeichenlaenge"));
        }

        for (var index = 0; index < value.Length; index++)
        {
            if (!char.IsLetterOrDigit(value[index]) && !IsAllowedCharacter(value[ index ], allowedCharacters.ToArray()))
            {
                return ( false, MyGlobal.GetTranslation("GlobalValidierung-UngueltigeZeichen"));
            }
        }

        if (!char.IsLetterOrDigit(value[0]))
        {
            return ( false, MyGlobal.GetTranslation("GlobalValidierung-HnrBeginn"));
        }

        // Starting at 2 compares each pair from positions 1-2 onward. The pair at 0-1 needs no
        // check because position 0 was just required to be a letter or digit.
        for (var index = 2; index < value.Length; index++)
        {
            if ( IsAllowedCharacter(value[ index - 1 ], allowedCharacters.ToArray()) && value[index - 1] == value[index])
            {
                return ( false, MyGlobal.GetTranslation("GlobalValidierung-HnrWiederholendeSonderzeichen"));
            }
        }

        var span = value.AsSpan();

        // Reads the last character, the same as value[^1]; value is non-empty here.
        if (!char.IsLetterOrDigit(span.Slice(value.Length - 1)[0]))
        {
            return ( false, MyGlobal.GetTranslation("GlobalValidierung-HnrEnde"));
        }

        return ( true, "");
    }

    /// <summary>
    /// Checks a street name and returns the message of the first rule that fails. The rules run in
    /// this order: at most 33 characters; a first character that is a letter, digit, apostrophe or
    /// quotation mark; a restricted character set when it starts with a digit; the prefix rule;
    /// allowed characters; dot placement; first-digit placement; repeated punctuation; and the last
    /// character.
    /// </summary>
    public static ( bool, string ) IsStrasseValid( string value )
    {
        if (string.IsNullOrEmpty(value))
        {
            return ( true, "");
        }

        if ( value.Length > 33 )
        {
            return ( false, MyGlobal.GetTranslation("GlobalValidierung-StrMaximaleZeichenlaenge"));
        }

        if ( value.Length < 2 )
        {
            // A one-character value passes here only if it is upper case. The prefix rule below
            // still needs three or more characters.
            if ( !value.Any(char.IsUpper))
            {
                return ( false, MyGlobal.GetTranslation("GlobalValidierung-StrMinimaleZeichenlaenge") );
            }
        }

        // Check if the input begins with an alphabet character, digit, apostrophe or quotation mark
        if ( !char.IsLetterOrDigit(value[ 0 ]) && value[0] != '\'' && value[0] != '\"')
        {
            return ( false, MyGlobal.GetTranslation("GlobalValidierung-StrBeginUngueltig") );
        }

        // Check if starts with a digit
        if ( value[ 0 ] >= '0' && value[ 0 ] <= '9' )
        {
            // Street names that start with a digit may contain only digits, letters, '.', space
            // and '-', so "17. Juni" passes and "1/2 Weg" fails.
            for ( var i = 0; i < value.Length; i++ )
            {
                if ( value[ i ] < '0' || value[ i ] > '9' )
                {
                    if ( !char.IsLetter( value[ i ] ) && ( value[ i ] != '.' && value[ i ] != ' ' && value[ i ] != '-' ) )
                    {
                        return ( false, MyGlobal.GetTranslation( "GlobalValidierung-StrZiffernfolgeUngueltig" ) );
                    }
                }
            }
        }
        
        // Exceptions for "MMM-Str" and "III." prefixes
        var exceptionForMMM = false;
        if (value.Length >= 3)
        {
            // exceptionForMMM is true whenever the first three characters are not all equal, which
            // is the normal case. Only values starting with three identical characters go on to
            // the next two tests, and values shorter than three characters leave all three flags
            // false.
            exceptionForMMM = !value.Substring(0, 3).All(c => c == value[0]);
        }

        var exceptionForIII = false;
        if (!exceptionForMMM && value.Length >= 5)
        {
            exceptionForIII = value[ 0 ] == 'I' && value[ 1 ] == 'I' && value[ 2 ] == 'I' && value[ 3 ] == '.';
        }

        var exceptionForMM = false;
        if ( !exceptionForMMM && !exceptionForIII && value.Length >= 7 )
        {
           // Accepts a start of "MMM-" followed by "str" in any letter case, as in "MMM-Str. 5".
           exceptionForMM = ( value[ 0 ] == 'M' && value[ 1 ] == 'M' && value[ 2 ] == 'M' && value[ 3 ] == '-' &&
                              ( value[ 4 ] == 'S' || value[ 4 ] == 's' ) &&
                              ( value[ 5 ] == 't' || value[ 5 ] == 'T' ) &&
                              ( value[ 6 ] == 'r' || value[ 6 ] == 'R' ) );
        }

        if ( !exceptionForMMM && !exceptionForIII && !exceptionForMM )
        {
            // "aaa-Weg" fails here, while "Aaa" never reaches this point because 'A' and 'a'
            // differ.
            return ( false, MyGlobal.GetTranslation("GlobalValidierung-Str3BuchstabenBeginn"));
        }

        for ( var i = 0; i < value.Length; i++ )
        {
            if ( !char.IsLetterOrDigit(value[ i ]) && !IsAllowedCharacter(value[ i ], t_allowedStreetSpecialChars))
            {
                return ( false, MyGlobal.GetTranslation("GlobalValidierung-UngueltigeZeichen") );
            }
        }

        var prev = '\0';
        for ( var i = 1; i < value.Length; i++ )
        {
            prev = value[ i - 1 ];
            // A dot must follow a letter or digit, so "Str. 5" passes and "Am .Hof" fails.
            if ( value[ i ] == '.' && !Char.IsLetter( prev ) )
            {
                if ( prev < '0' || prev > '9' )
                {
                    return ( false, MyGlobal.GetTranslation("GlobalValidierung-StrUngueltigerPunkt") );
                }
            }
        }

        prev = '\0';
        // Scans only up to the first digit, which must follow a letter, space, '-', '/', ',' or
        // '.'. So "Weg(2" fails while "Weg 2" passes, and digits after the first are not checked
        // here.
        for ( var i = 1; i < value.Length; i++ )
        {
            // stop as soon as the previous char is a digit
            if ( value[ i - 1 ] >= '0' && value[ i - 1 ] <= '9' )
            {
                break;
            }

            prev = value[ i - 1 ];
            var exceptionForPartiallyNumberStreet = value[ i ] >= '0' && value[ i ] <= '9' && !Char.IsLetter( prev ) &&
                                                    prev != ' ' && prev != '-' && prev != '/' && prev != ',' &&
                                                    prev != '.';

            if ( exceptionForPartiallyNumberStreet )
            {
                if ( prev < '0' || prev > '9' )
                {
                    return ( false, MyGlobal.GetTranslation( "GlobalValidierung-StrZiffernfolgeUngueltig" ) );
                }
            }
        }

        for ( var i = 0; i < ( value.Length - 1 ); i++ )
        {
            if ( i >= value.Length )
            {
                break;
            }

            // Rejects any allowed punctuation character repeated directly, such as "Weg--1" or two
            // spaces.
            if ( IsAllowedCharacter(value[i], t_allowedStreetSpecialChars) && value[ i ] == value[ i + 1 ] )
            {
                return ( false, MyGlobal.GetTranslation( "GlobalValidierung-HnrWiederholendeSonderzeichen" ) );
            }
        }

        var lastChar = value.Last();
        // The last character must be a letter, a digit or one of . ) ' " -, so "Weg 3," fails.
        if ( !char.IsLetterOrDigit(lastChar) && lastChar != '.' && lastChar != ')' && lastChar != '\'' && lastChar != '\"' && lastChar != '-')
        {
            return ( false, MyGlobal.GetTranslation("GlobalValidierung-StrEnde"));
        }

        return ( true, "");
    }

    /// <summary>
    /// Validates the zip code for allowed characters.
    /// </summary>
    public static bool ZipCodeValidator_ValidCharacters( string plz )
    {
        // Values that CheckZipCodeLength rejects (null, empty, one character, ten or more) return
        // true without any character check.
        var retVal = CheckZipCodeLength( plz );
        if ( !retVal )
        {
            return true;
        }

        // Stops at the first character that is not a letter, digit, space or hyphen, so "12#45"
        // gives false.
        for ( var i = 0; i < plz.Length; i++ )
        {
            retVal = char.IsLetterOrDigit(plz[ i ]) || ZipCodeContainsAllowedSpecialCharater(plz[ i ]);
            if ( !retVal )
            {
                break;
            }
        }

        return retVal;
    }

    /// <summary>
    /// Validates the two dashes after each other.
    /// </summary>
    public static bool ZipCodeValidator_NoConsecutiveDashes( string plz )
    {
       // Uses the same length gate as the character check, so out-of-range lengths pass. This
       // includes ten-character values, which ZipCodeValidator_MaximumLength still accepts.
       var retVal = CheckZipCodeLength(plz);
       if (!retVal)
       {
          return true;
       }

       if (plz.Length <= 1)
       {
          return true;
       }

       for ( var i = 1; i < plz.Length; i++ )
       {
          // Only hyphen pairs count: "12--3" fails, while "1-2-3" and "12  3" pass.
          if ( ( plz[ i - 1 ] == '-' ) && ( plz[ i ] == '-' ) )
          {
             retVal = false;
             break;
          }
       }

       return retVal;
    }

    /// <summary>
    /// Validates the maximum length.
    /// </summary>
    public static bool ZipCodeValidator_MaximumLength( string plz )
    {
       if ( string.IsNullOrEmpty( plz ) )
       {
          return true;
       }
       return (plz.Length <= 10);
    }

    public static bool CheckZipCodeLength( string plz )
    {
       if (string.IsNullOrEmpty(plz))
       {
          return false;
       }

       int len = plz.Length;
       // True only for lengths 2 through 9, so "1" and "1234567890" both give false.
       return ( len > 1 && len < 10 );
    }

    /// <summary>
    /// Linear search; an empty array makes every character disallowed.
    /// </summary>
    public static bool IsAllowedCharacter( char c, char[ ] allowedChars )
    {
        for ( var i = 0; i < allowedChars.Length; i++ )
        {
            if ( c == allowedChars[ i ] )
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Extension on a nation list that returns the first entry whose Nationsnummer equals
    /// wohnortLandLfdNr, after replacing 0 with 32. A null list yields a new default object rather
    /// than null, but a list without a match yields null from FirstOrDefault, so callers must
    /// handle both.
    /// </summary>
    public static DataLohnDatevNation GetDatevNationForWohnortLandLfdNr( this List<DataLohnDatevNation> listeNationen, int wohnortLandLfdNr )
    {
        if (listeNationen == null)
        {
            return new DataLohnDatevNation();
        }

        wohnortLandLfdNr = wohnortLandLfdNr == 0 ? 32 : wohnortLandLfdNr;

        return listeNationen.FirstOrDefault(a => a.Nationsnummer == wohnortLandLfdNr);
    }
}
