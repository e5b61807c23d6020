/*
 * Time of day without a date, held as its text so it travels through JSON as a string. The
 * constructor range-checks hour, minute and second and formats them, while Parse only checks that
 * the parts are integers and keeps the input text as given; Hour, Minute and Second read numbers
 * back out of that text. Equality, hashing and ordering all go through Normalize, which pads
 * fields so different spellings of one time match. A default struct holds null and behaves as
 * "00:00:00".
 */
using Newtonsoft.Json;
using System;

namespace privoRo.Global
{
  /// <summary>
  /// Ersatz für das fehlende TimeOnly im .NET Framework.
  /// Mit dieser Klasse werden Zeiten ohne Datum per JSON übertragen.
  /// </summary>
  [JsonConverter(typeof(TimeOnlyJsonConverter))]
  public struct TimeOnly : IEquatable<TimeOnly>, IComparable<TimeOnly>, IComparable
  {
    public static readonly TimeOnly MinValue = new TimeOnly(0, 0, 0, 0);
    /// <summary>
    /// The fourth argument is written as seven fraction digits, so this is "23:59:59.9999999";
    /// MinValue has no fraction.
    /// </summary>
    public static readonly TimeOnly MaxValue = new TimeOnly(23, 59, 59, 9999999);

    private readonly string _value;

    public TimeOnly(int hour, int minute, int second = 0, int microsecond = 0)
    {
      if (hour < 0 || hour > 23)
        throw new ArgumentOutOfRangeException(nameof(hour));

      if (minute < 0 || minute > 59)
        throw new ArgumentOutOfRangeException(nameof(minute));

      if (second < 0 || second > 59)
        throw new ArgumentOutOfRangeException(nameof(second));

      // Trailing zeros are trimmed from the fraction, e.g. 10:20:30 with 5000000 gives
      // "10:20:30.5"; because the fraction holds a non-zero digit, trimming never reaches the
      // seconds. Zero or less writes no fraction.
      if (microsecond > 0)
        _value = string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D7}", hour, minute, second, microsecond).TrimEnd('0');
      else
        _value = string.Format("{0:D2}:{1:D2}:{2:D2}", hour, minute, second);
    }

    internal TimeOnly(string value)
    {
      _value = value ?? "00:00:00";
    }

    public int Hour => ParseComponent(0);
    public int Minute => ParseComponent(1);
    public int Second => ParseComponent(2);

    /// <summary>
    /// Gibt die Zeit als "HH:mm:ss" String zurück - passend für DataGridTimePicker.
    /// </summary>
    public override string ToString()
    {
      // Returns the stored text unchanged, so a parsed "7:5" prints as "7:5", not padded.
      return _value ?? "00:00:00";
    }

    public override int GetHashCode()
    {
      return Normalize().GetHashCode();
    }

    public override bool Equals(object obj)
    {
      if (obj is TimeOnly other)
        return Equals(other);
      return false;
    }

    public bool Equals(TimeOnly other)
    {
      // "7:05" and "07:05:00" both normalize to "07:05:00" and so are equal.
      return string.Equals(Normalize(), other.Normalize(), StringComparison.Ordinal);
    }

    public int CompareTo(TimeOnly other)
    {
      // Ordinal comparison of normalized text orders two-digit fields chronologically, and a time
      // without fraction sorts before the same second with one.
      return string.Compare(Normalize(), other.Normalize(), StringComparison.Ordinal);
    }

    public int CompareTo(object obj)
    {
      if (obj is TimeOnly other)
        return CompareTo(other);
      throw new ArgumentException("Object must be of type TimeOnly.");
    }

    public static bool operator ==(TimeOnly left, TimeOnly right) => left.Equals(right);
    public static bool operator !=(TimeOnly left, TimeOnly right) => !left.Equals(right);
    public static bool operator <(TimeOnly left, TimeOnly right) => left.CompareTo(right) < 0;
    public static bool operator >(TimeOnly left, TimeOnly right) => left.CompareTo(right) > 0;
    public static bool operator <=(TimeOnly left, TimeOnly right) => left.CompareTo(right) <= 0;
    public static bool operator >=(TimeOnly left, TimeOnly right) => left.CompareTo(right) >= 0;

    /// <summary>
    /// Parst einen String im Format "HH:mm:ss" oder "HH:mm".
    /// </summary>
    public static TimeOnly Parse(string s)
    {
      if (string.IsNullOrWhiteSpace(s))
        throw new FormatException("Input string was not in a correct format.");

      string[] parts = s.Split(':');
      if (parts.Length < 2 || parts.Length > 3)
        throw new FormatException("Input string was not in a correct format.");

      // Results are discarded; these calls only throw on a non-integer part, e.g. "12:3a".
      int.Parse(parts[0]);
      int.Parse(parts[1]);
      if (parts.Length == 3)
      {
        string[] secParts = parts[2].Split('.');
        int.Parse(secParts[0]);
        if (secParts.Length > 1) int.Parse(secParts[1]);
      }

      return new TimeOnly(s);
    }

    public static bool TryParse(string s, out TimeOnly result)
    {
      try
      {
        result = Parse(s);
        return true;
      }
      catch
      {
        // Any exception from Parse, including overflow, yields MinValue and false.
        result = MinValue;
        return false;
      }
    }

    private int ParseComponent(int index)
    {
      string[] parts = (_value ?? "00:00:00").Split(':');
      if (index < parts.Length)
      {
        string part = parts[index];
        if (index == 2)
          part = part.Split('.')[0];
        if (int.TryParse(part, out int val))
          return val;
      }
      // Missing or non-numeric components read as 0.
      return 0;
    }

    private string Normalize()
    {
      string[] parts = (_value ?? "00:00:00").Split(':');
      string h = parts.Length > 0 ? parts[0].PadLeft(2, '0') : "00";
      string m = parts.Length > 1 ? parts[1].PadLeft(2, '0') : "00";
      string s = "00";
      string rest = "";

      if (parts.Length > 2)
      {
        string[] secParts = parts[2].Split('.');
        s = secParts[0].PadLeft(2, '0');
        if (secParts.Length > 1)
          rest = "." + secParts[1].PadRight(7, '0');
      }

      return h + ":" + m + ":" + s + rest;
    }
  }

  /// <summary>
  /// Newtonsoft JsonConverter für TimeOnly.
  /// Serialisiert als "HH:mm:ss" String.
  /// </summary>
  internal class TimeOnlyJsonConverter : JsonConverter<TimeOnly>
  {
    public override TimeOnly ReadJson(JsonReader reader, Type objectType, TimeOnly existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
      // Non-string tokens such as JSON null give null here and read as MinValue, as do unparsable
      // strings, so bad text never throws.
      string val = reader.Value as string;
      if (string.IsNullOrEmpty(val))
        return TimeOnly.MinValue;
      if (TimeOnly.TryParse(val, out TimeOnly result))
        return result;
      return TimeOnly.MinValue;
    }

    public override void WriteJson(JsonWriter writer, TimeOnly value, JsonSerializer serializer)
    {
      writer.WriteValue(value.ToString());
    }
  }
}
