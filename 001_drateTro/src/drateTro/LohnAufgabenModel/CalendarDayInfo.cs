/*
 * Plain holder for one calendar day: the Day text and three independent flags, with no change
 * notification.
 */
namespace drateTro.LohnAufgabenModel
{
	// ---------------------------------------------------------------------
    public class CalendarDayInfo
    {
        public string Day { get; set; }
        public bool IsWeekend { get; set; }
        public bool HasAbsence { get; set; }
        public bool IsRequestDate { get; set; }
    }
}
