using System;

namespace drateTro.Controls.Calendar.Model
{
    /// <summary>
    /// The sides of a day cell on which an annotation draws its border; combined as flags.
    /// </summary>
    [Flags]
    public enum eEdge
    {
        None = 0,
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8
    }
}
