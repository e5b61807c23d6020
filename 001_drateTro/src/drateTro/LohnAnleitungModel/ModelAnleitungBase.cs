/*
 * Empty virtual hooks that an Anleitung page model may override: refresh start and end for a given
 * action, toolbar commands, page clearing, button state and page exit.
 */
using drateTro.GlobalPages;
using privoRo.Global;

namespace drateTro.LohnAnleitungModel
{
	public class ModelAnleitungBase: BindableBase
	{
		public virtual void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
		}

		public virtual void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
		}

		public virtual void OnPrint() { }
		public virtual void OnSavePdf() { }
		public virtual void OnClipboardCopy() { }
		public virtual void ClearPage() { }
		public virtual void CheckButtons() { }
		public virtual void OnPageExit() { }
	}
}
