/*
 * Base page for the Anleitung area. It gives derived pages empty OnPageExit and CheckButtons
 * hooks, plus slots for the main model, their own model and MainPage.
 */
using System.Windows.Controls;

namespace drateTro.LohnAnleitungPages
{
	public class MyAnleitungBasePage: Page
	{
		public MyAnleitungBasePage()
		{
		}

		public virtual void OnPageExit()
		{
		}

		public virtual void CheckButtons()
		{
		}

		public LohnAnleitungModel.ModelAnleitungMain MainModel { get; set; }
		public LohnAnleitungModel.ModelAnleitungBase Model { get; set; }
		public PageLohnAnleitungMain MainPage { get; set; }
	}
}
