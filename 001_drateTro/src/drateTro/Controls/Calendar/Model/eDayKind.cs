using System;

namespace drateTro.Controls.Calendar.Model
{
    /// <summary>
    /// What kind of day a calendar date is; a date can be several at once, such as today on a
    /// weekend.
    /// </summary>
    [Flags]
    public enum eDayKind
    {
        Normal = 0,
        Today = 1,
        WeekEnd = 2,
        Holiday = 4
    }
}
