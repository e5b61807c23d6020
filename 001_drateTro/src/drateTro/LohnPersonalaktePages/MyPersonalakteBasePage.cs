/*
 * Base page for personnel file pages, holding the main model, page model and main page, with empty
 * virtual hooks that subclasses may override.
 */
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;

namespace drateTro.LohnPersonalaktePages
{
	public class MyPersonalakteBasePage : Page
	{
		public MyPersonalakteBasePage()
		{
		}

		public ModelPersonalakteMain MainModel { get; set; }
		public ModelPersonalakteBase Model { get; set; }

		public PageLohnPersonalakteMain MainPage { get; set; }

		public virtual void OnPageExit()
		{
		}

		public virtual void CheckButtons()
		{

		}
	}
}
