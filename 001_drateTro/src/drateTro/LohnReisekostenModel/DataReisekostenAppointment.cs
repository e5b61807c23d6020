using System;
using System.Windows;

namespace drateTro.LohnReisekostenModel
{
    /// <summary>
    /// One day of a trip as an all-day appointment of the meal allowance page: the midnight
    /// location with its flag, the meal cuts and the overnight stays of that day.
    /// </summary>
    public class DataReisekostenAppointment
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Subject { get; set; }
        public bool IsAllDayEvent { get; set; }

        public int FkOrtMitternachtLfdNr { get; set; }
        public string FlagName { get; set; }
        public bool IsVerpflegungsmehraufwand { get; set; }
        public bool IsKuerzungFruehstueck { get; set; }
        public bool IsKuerzungMittagessen { get; set; }
        public bool IsKuerzungAbendessen { get; set; }
        public bool IsUebernachtung { get; set; }
        public bool IsUebernachtungLkw { get; set; }
        public Visibility UebernachtungVisibility { get; set; }
        public Visibility UebernachtungLkwVisibility { get; set; }
    }
}
