/*
 * Settings page for data matching that has no model: it only loads its XAML, and its refresh and
 * page-exit hooks are empty.
 */
using drateTro.GlobalPages;

namespace drateTro.LohnEinstellungenPages;

/// <summary>
/// Interaction logic for pageLohnEinstellungenDatenabgleich.xaml
/// </summary>
public partial class PageLohnEinstellungenDatenabgleich : MyPageEinstellungen
{
	public PageLohnEinstellungenDatenabgleich()
	{
		InitializeComponent();
	}

	public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
	{
	}

	public override void EndRefresh(MyPageBackgroundWorker.eAction action)
	{
	}

	public override void OnPageExit()
	{
	}
}
