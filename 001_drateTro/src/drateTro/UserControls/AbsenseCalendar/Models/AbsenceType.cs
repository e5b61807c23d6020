namespace drateTro.UserControls.AbsenseCalendar.Models
{
    /// <summary>
    /// Kind of an Absence in the absence calendar.
    /// </summary>
    public enum AbsenceType
    {
        Vacation
    }
}
