/*
 * Holds the state of the main page for payroll evaluations: four empty field entries and the view
 * model shown as CurrentView. LoadAuswertungenEinstellungenUebersicht creates the overview model,
 * registers it with the parent page as the background model, makes it current and starts a
 * refresh. BeginRefresh forwards to CurrentView, so that view must be set first.
 */
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using privoRo.Global;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Data;

namespace drateTro.LohnAuswertungenNeu;

public class ModelLohnAuswertungenMain : BindableBase, GlobalPages.IMyModelBackgroundWorker
{
	private RadObservableCollection<DataLohnAuswertungEinstellungenFeld> _felder;
	private ModelLohnAuswertungEinstellungenViewBase _currentView;

	public ModelLohnAuswertungenMain()
	{
		// Felder starts with exactly these four default entries.
		Felder.Add(new DataLohnAuswertungEinstellungenFeld());
		Felder.Add(new DataLohnAuswertungEinstellungenFeld());
		Felder.Add(new DataLohnAuswertungEinstellungenFeld());
		Felder.Add(new DataLohnAuswertungEinstellungenFeld());
	}

	public void BeginRefresh(MyPageBackgroundWorker.eAction action)
	{
		CurrentView.BeginRefresh(action);
	}

	public void EndRefresh(MyPageBackgroundWorker.eAction action)
	{
	}

	public void LoadAuswertungenEinstellungenUebersicht()
	{
		ModelLohnAuswertungenUebersicht newModel = new()
		{
			ParentPage = ParentPage
		};

		ParentPage.UpdateBackgroundModel(newModel);
		
		CurrentView = newModel;
		ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
	}
	
	public ModelLohnAuswertungEinstellungenViewBase CurrentView
	{
		get => _currentView;
		set => SetProperty(ref _currentView, value);
	}

	public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> Felder => _felder ??= new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();

	public PageLohnAuswertungEinstellungMain ParentPage { get; set; }
}
