/*
 * Plain data for calendar employees and their absences, with no change notification.
 */
using System;

namespace drateTro.UserControls.AbsenseCalendar.Models
{
    public class Employee
    {
        public int Id { get; set; }
        public string FullName { get; set; }
        public string Position { get; set; }
        public string AvatarUrl { get; set; }
    }

    public class Absence
    {
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public AbsenceType Type { get; set; }
        public string Description { get; set; }
        public string Color { get; set; }
        public bool IsHighlighted { get; set; }
        public bool IsHalfDayMorning { get; set; }
        public bool IsHalfDayAfternoon { get; set; }

        /// <summary>
        /// True when either half-day flag is set.
        /// </summary>
        public bool IsHalfDay => IsHalfDayMorning || IsHalfDayAfternoon;

        /// <summary>
        /// Both ends count: an absence that starts and ends on the same day lasts 1 day, and one
        /// running into the next day lasts 2.
        /// </summary>
        public int DurationInDays => (EndDate - StartDate).Days + 1;
    }
}
