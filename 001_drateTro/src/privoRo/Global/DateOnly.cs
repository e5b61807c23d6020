using Newtonsoft.Json;
using System;
using System.Globalization;

namespace privoRo.Global
{
    /// <summary>
    /// Minimal implementation of .NET's DateOnly for .NET Framework
    /// Used for Newtonsoft.Json serialization
    /// </summary>
    [JsonConverter(typeof(DateOnlyJsonConverter))]
    public struct DateOnly : IEquatable<DateOnly>, IComparable<DateOnly>, IComparable
    {
        /// <summary>
        /// The date is held as text in the form yyyy-MM-dd. For the default struct this field is
        /// null, and every member treats null as 0001-01-01.
        /// </summary>
        private readonly string _value;
        private const string DefaultValue = "0001-01-01";
        private const string DateFormat = "yyyy-MM-dd";

        /// <summary>
        /// Initializes a new instance of the DateOnly structure with YYYY-MM-DD format
        /// </summary>
        public DateOnly(int year, int month, int day)
        {
            // The range matches DateTime, so ToDateTime can always build a value from a date
            // created here.
            if (year < 1 || year > 9999)
                throw new ArgumentOutOfRangeException(nameof(year));

            if (month < 1 || month > 12)
                throw new ArgumentOutOfRangeException(nameof(month));

            // Takes leap years into account: DaysInMonth(2024, 2) is 29, and DaysInMonth(2023, 2)
            // is 28.
            int daysInMonth = DateTime.DaysInMonth(year, month);
            if (day < 1 || day > daysInMonth)
                throw new ArgumentOutOfRangeException(nameof(day));

            // Zero padding gives fixed widths. For example, (2024, 3, 5) becomes "2024-03-05". The
            // ordinal string comparison in CompareTo depends on this layout.
            _value = $"{year:D4}-{month:D2}-{day:D2}";
        }

        /// <summary>
        /// Initializes a new instance of the DateOnly structure with a string value
        /// </summary>
        internal DateOnly(string value)
        {
            // Takes the string unchecked. Components that cannot be parsed later read as 1 through
            // ParseComponent.
            _value = value ?? DefaultValue;
        }

        /// <summary>
        /// Gets the year component of the date
        /// </summary>
        public int Year
        {
            get { return ParseComponent(0); }
        }

        /// <summary>
        /// Gets the month component of the date
        /// </summary>
        public int Month
        {
            get { return ParseComponent(1); }
        }

        /// <summary>
        /// Gets the day component of the date
        /// </summary>
        public int Day
        {
            get { return ParseComponent(2); }
        }

        /// <summary>
        /// Gets the DayOfWeek
        /// </summary>
        public DayOfWeek DayOfWeek
        {
            get 
            { 
                return this.ToDateTime().DayOfWeek; 
            }
        }

        /// <summary>
        /// Gets the day number starting from January 1, 0001
        /// </summary>
        public int DayNumber
        {
            get 
            { 
                DateTime dt = this.ToDateTime();
                // Whole days since 0001-01-01, so MinValue gives 0 and 0001-01-02 gives 1.
                return (int)(dt.Ticks / TimeSpan.TicksPerDay);
            }
        }

        /// <summary>
        /// Adds the specified number of days to the value of this instance
        /// </summary>
        public DateOnly AddDays(int days)
        {
            // Goes through DateTime. A result outside 0001..9999 throws
            // ArgumentOutOfRangeException from DateTime.
            DateTime dt = this.ToDateTime().AddDays(days);
            return new DateOnly(dt.Year, dt.Month, dt.Day);
        }

        /// <summary>
        /// Adds the specified number of months to the value of this instance
        /// </summary>
        public DateOnly AddMonths(int months)
        {
            // DateTime clamps the day to the end of the month: 2024-01-31 plus one month is
            // 2024-02-29.
            DateTime dt = this.ToDateTime().AddMonths(months);
            return new DateOnly(dt.Year, dt.Month, dt.Day);
        }

        /// <summary>
        /// Adds the specified number of years to the value of this instance
        /// </summary>
        public DateOnly AddYears(int years)
        {
            DateTime dt = this.ToDateTime().AddYears(years);
            return new DateOnly(dt.Year, dt.Month, dt.Day);
        }

        /// <summary>
        /// Converts the value of the current DateOnly object to a DateTime object at midnight
        /// </summary>
        public DateTime ToDateTime()
        {
            return this.ToDateTime(TimeSpan.Zero);
        }

        /// <summary>
        /// Converts the value of the current DateOnly object to a DateTime object with the specified time
        /// </summary>
        public DateTime ToDateTime(TimeSpan time)
        {
            // Rebuilds the DateTime from the parsed components. DateTimeKind is Unspecified.
            return new DateTime(this.Year, this.Month, this.Day).Add(time);
        }

        /// <summary>
        /// Converts a DateTime to a DateOnly
        /// </summary>
        public static DateOnly FromDateTime(DateTime dateTime)
        {
            // Drops the time of day and the kind.
            return new DateOnly(dateTime.Year, dateTime.Month, dateTime.Day);
        }

        /// <summary>
        /// Returns a string representation of the date
        /// </summary>
        public override string ToString()
        {
            // Returns the stored text as it is, which is also what the JSON converter writes.
            return _value ?? DefaultValue;
        }

        /// <summary>
        /// Returns a string representation of the date with the specified format
        /// </summary>
        public string ToString(string format)
        {
            // The format runs under the current culture, unlike the stored yyyy-MM-dd text.
            return this.ToDateTime().ToString(format);
        }

        /// <summary>
        /// Returns a string representation of the date with the specified format and culture
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return this.ToDateTime().ToString(format, provider);
        }

        /// <summary>
        /// Returns the hash code for this instance
        /// </summary>
        public override int GetHashCode()
        {
            return (_value ?? DefaultValue).GetHashCode();
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified object
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DateOnly other)
                return this.Equals(other);
            return false;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified DateOnly
        /// </summary>
        public bool Equals(DateOnly other)
        {
            // Both sides are padded first, so "2024-3-5" and "2024-03-05" count as equal.
            return string.Equals(this.Normalize(), other.Normalize(), StringComparison.Ordinal);
        }

        /// <summary>
        /// Compares this instance to a specified DateOnly and returns an indication of their relative values
        /// </summary>
        public int CompareTo(DateOnly other)
        {
            // An ordinal comparison of the padded text matches chronological order: "2024-03-05"
            // is less than "2024-11-01" because each field has a fixed width and comes in year,
            // month, day order.
            return string.Compare(this.Normalize(), other.Normalize(), StringComparison.Ordinal);
        }

        /// <summary>
        /// Compares this instance to a specified object and returns an indication of their relative values
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is DateOnly other)
                return this.CompareTo(other);
            // Any other type, including null, throws instead of returning a sort order.
            throw new ArgumentException("Object must be of type DateOnly.");
        }

        /// <summary>
        /// Determines whether two specified instances of DateOnly are equal
        /// </summary>
        public static bool operator ==(DateOnly left, DateOnly right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether two specified instances of DateOnly are not equal
        /// </summary>
        public static bool operator !=(DateOnly left, DateOnly right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether one specified DateOnly is earlier than another specified DateOnly
        /// </summary>
        public static bool operator <(DateOnly left, DateOnly right)
        {
            return left.CompareTo(right) < 0;
        }

        /// <summary>
        /// Determines whether one specified DateOnly is later than another specified DateOnly
        /// </summary>
        public static bool operator >(DateOnly left, DateOnly right)
        {
            return left.CompareTo(right) > 0;
        }

        /// <summary>
        /// Determines whether one specified DateOnly is earlier than or equal to another specified DateOnly
        /// </summary>
        public static bool operator <=(DateOnly left, DateOnly right)
        {
            return left.CompareTo(right) <= 0;
        }

        /// <summary>
        /// Determines whether one specified DateOnly is later than or equal to another specified DateOnly
        /// </summary>
        public static bool operator >=(DateOnly left, DateOnly right)
        {
            return left.CompareTo(right) >= 0;
        }

        /// <summary>
        /// Converts the string representation of a date to its DateOnly equivalent
        /// </summary>
        public static DateOnly Parse(string s)
        {
            // Null, empty or whitespace input throws FormatException and is never mapped to a
            // default.
            if (string.IsNullOrWhiteSpace(s))
                throw new FormatException("Input string was not in a correct format.");

            // Try YYYY-MM-DD format first
            if (DateTime.TryParseExact(s, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
            {
                return new DateOnly(dt.Year, dt.Month, dt.Day);
            }

            // Try other common formats
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return new DateOnly(dt.Year, dt.Month, dt.Day);
            }

            throw new FormatException("Input string was not in a correct format.");
        }

        /// <summary>
        /// Converts the string representation of a date to its DateOnly equivalent
        /// </summary>
        public static bool TryParse(string s, out DateOnly result)
        {
            // Every failure, including an out-of-range date, is caught and reported as false with
            // MinValue.
            try
            {
                result = DateOnly.Parse(s);
                return true;
            }
            catch
            {
                result = DateOnly.MinValue;
                return false;
            }
        }

        private int ParseComponent(int index)
        {
            // Reads the component at position 0, 1 or 2 of the dash-separated text. A missing or
            // non-numeric part yields 1.
            string[] parts = (_value ?? DefaultValue).Split('-');
            if (index < parts.Length && int.TryParse(parts[index], out int result))
                return result;
            return index == 0 ? 1 : 1;
        }

        private string Normalize()
        {
            string[] parts = (_value ?? DefaultValue).Split('-');
            // Missing parts take the values of 0001-01-01, and short parts are zero padded so that
            // ordinal comparison stays chronological.
            string year = parts.Length > 0 ? parts[0].PadLeft(4, '0') : "0001";
            string month = parts.Length > 1 ? parts[1].PadLeft(2, '0') : "01";
            string day = parts.Length > 2 ? parts[2].PadLeft(2, '0') : "01";
            return $"{year}-{month}-{day}";
        }


        /// <summary>
        /// Represents the minimum value of a DateOnly
        /// </summary>
        public static readonly DateOnly MinValue = new DateOnly(1, 1, 1);

        /// <summary>
        /// Represents the maximum value of a DateOnly
        /// </summary>
        public static readonly DateOnly MaxValue = new DateOnly(9999, 12, 31);
    }

    /// <summary>
    /// JSON converter for DateOnly to serialize as YYYY-MM-DD
    /// </summary>
    internal class DateOnlyJsonConverter : JsonConverter<DateOnly>
    {
        /// <summary>
        /// Never throws on bad input. Null, empty or unparseable values all become MinValue. A
        /// token that is not a string, such as a number, also becomes MinValue.
        /// </summary>
        public override DateOnly ReadJson(JsonReader reader, Type objectType, DateOnly existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            var stringValue = reader.Value as string;
            if (string.IsNullOrEmpty(stringValue))
                return DateOnly.MinValue;

            // Parse YYYY-MM-DD format
            if (!DateOnly.TryParse(stringValue, out DateOnly result))
                return DateOnly.MinValue;

            return result;
        }

        /// <summary>
        /// Writes the stored text unchanged. A value built through the internal string constructor
        /// is written exactly as it was given.
        /// </summary>
        public override void WriteJson(JsonWriter writer, DateOnly value, JsonSerializer serializer)
        {
            // Write as YYYY-MM-DD without time component
            writer.WriteValue(value.ToString());
        }
    }
}
