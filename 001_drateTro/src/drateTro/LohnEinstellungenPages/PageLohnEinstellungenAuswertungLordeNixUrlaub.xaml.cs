using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;

namespace drateTro.LohnEinstellungenPages;

/// <summary>
/// Settings page of the holiday report of this client; the report has no settings of its own, so
/// the page shows its title and hands the page lifecycle on to the model.
/// </summary>
public partial class PageLohnEinstellungenAuswertungLordeNixUrlaub : MyPageEinstellungen
{
	private ModelLohnEinstellungenAuswertungLordeNixUrlaub _model;

	public PageLohnEinstellungenAuswertungLordeNixUrlaub()
	{
		_model = new ModelLohnEinstellungenAuswertungLordeNixUrlaub();

		InitializeComponent();
		_model.Parent = this;
		this.DataContext = _model;
	}

	public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
	{
		_model.BeginRefresh(action);
	}

	public override void EndRefresh(MyPageBackgroundWorker.eAction action)
	{
		_model.EndRefresh(action);
	}

	public override void OnPageExit()
	{
		_model.OnPageExit();
	}
}
