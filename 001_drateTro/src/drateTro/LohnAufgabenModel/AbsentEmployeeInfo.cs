/*
 * Plain holder of Name, Avatar and an int Days count, with no change notification.
 */
namespace drateTro.LohnAufgabenModel
{
	// ---------------------------------------------------------------------
	public class AbsentEmployeeInfo
    {
        public string Name { get; set; }
        public int Days { get; set; }
        public string Avatar { get; set; }
    }
}
