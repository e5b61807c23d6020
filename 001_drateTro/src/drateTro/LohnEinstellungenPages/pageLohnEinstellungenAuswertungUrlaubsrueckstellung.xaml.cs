/*
 * Settings page for the holiday-provision evaluation that sets its model as DataContext and
 * forwards the refresh and exit hooks to it.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Auswertung;
using privoRo.Lohn.Auswertungen;

namespace drateTro.LohnEinstellungenPages;

/// <summary>
/// Interaction logic for pageLohnEinstellungenAuswertungUrlaubsrueckstellung.xaml
/// </summary>
public partial class PageLohnEinstellungenAuswertungUrlaubsrueckstellung : MyPageEinstellungen
{
	#region private

	private ModelLohnEinstellungenAuswertungUrlaubsrueckstellung _model;

	#endregion

	public PageLohnEinstellungenAuswertungUrlaubsrueckstellung()
	{
		_model = new ModelLohnEinstellungenAuswertungUrlaubsrueckstellung();

		InitializeComponent();
		_model.Parent = this;
		this.DataContext = _model;

		// The three combo boxes take their choices from static tables on the settings data class,
		// so every page instance shows the same option lists.
		CbGruppierung.ItemsSource = DataLohnAuswertungEinstellungenUrlaubsrueckstellung.TableGruppierung;
		CbDatenquelle.ItemsSource = DataLohnAuswertungEinstellungenUrlaubsrueckstellung.TableDatenquelle;
		CbMitarbeiterzuordnung.ItemsSource = DataLohnAuswertungEinstellungenUrlaubsrueckstellung.TableMitarbeiterzuordnung;
	}

	/// <summary>
	/// The begin and end of a refresh are both passed straight to the model with the same action
	/// value.
	/// </summary>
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
