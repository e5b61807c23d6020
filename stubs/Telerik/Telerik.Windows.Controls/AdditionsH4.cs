// Part of the Telerik stand-in: members the employee-file and archive views call, written from those callers.
using System.Globalization;
using System.Windows.Markup;

namespace Telerik.Windows.Controls
{
    public partial class RadCalendar
    {
        private CultureInfo _culture;

        /// <summary>The culture of month and day names and of the first day of the week.</summary>
        public CultureInfo Culture
        {
            get => _culture ?? CultureInfo.CurrentCulture;
            set
            {
                _culture = value;
                if (value == null) return;
                Language = XmlLanguage.GetLanguage(value.IetfLanguageTag);
                FirstDayOfWeek = value.DateTimeFormat.FirstDayOfWeek;
            }
        }
    }
}
