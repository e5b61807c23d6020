/*
 * Maintains the autocomplete terms for travel expenses, one input field at a time. BeginRefresh
 * loads every term and the access rights from the payroll web API into _result. EndRefresh shows
 * only the terms for AktFeld and sets IsReadWrite from the write right. Row removals and saves go
 * straight to the server one item at a time. SelectFeld reloads the list through the parent page's
 * refresh.
 */
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Reisekosten;
using drateTro.Session;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static privoRo.Lohn.DataLohnAutosuggest;
using static privoRo.Lohn.LohnRequestXamarin;

namespace drateTro.LohnEinstellungenModel.Reisekosten;

public class ModelLohnEinstellungenReisekostenAutovervollstaendigen : BindableBase
{
	private MyZugriffsrechte _zugriffsrechte;

	private eFeld _aktFeld;

	private bool _isReadWrite;

	private LohnResult _result;

	public PageLohnEinstellungenReisekostenAutovervollstaendigen Parent
	{
		get;
		set;
	}

	public eFeld AktFeld
	{
		get
		{
			return _aktFeld;
		}
		set
		{
			SetProperty(ref _aktFeld, value, "AktFeld");
		}
	}

	public bool IsReadWrite
	{
		get
		{
			return _isReadWrite;
		}
		set
		{
			// IsReadOnly is computed from the same field as IsReadWrite, so both property names
			// are passed to the change notification.
			SetPropertyEx(ref _isReadWrite, value, "IsReadOnly", null, null, "IsReadWrite");
		}
	}

	public bool IsReadOnly => !_isReadWrite;

	public RadObservableCollection<DataLohnAutosuggest> TableBegriffe
	{
		get;
		set;
	}

	public ModelLohnEinstellungenReisekostenAutovervollstaendigen()
	{
		TableBegriffe = new RadObservableCollection<DataLohnAutosuggest>();
		AktFeld = eFeld.Reisezweck;
		IsReadWrite = false;
		_zugriffsrechte = new MyZugriffsrechte();
		_result = null;
	}

	public void BeginRefresh(eAction action)
	{
		// _result is not reset here, so any other action keeps the previous reply for a later
		// EndRefresh.
		if (action == eAction.RefreshChildPage)
		{
			LohnRequest request = new LohnRequest();
			_result = WebApi.WebApiLohn.Execute(eCommand.SelectAllReisekostenAutovervollstaendigen, request);
			_zugriffsrechte.Init(_result);
		}
	}

	public void EndRefresh(eAction action)
	{
		if (action == eAction.RefreshChildPage)
		{
			// The table is rebuilt on each refresh and holds only the current field's terms,
			// sorted by Begriff and then by Benutzername.
			TableBegriffe.Clear();
			if (_result?.LohnAutosuggest != null)
			{
				TableBegriffe.AddRange(from a in _result.LohnAutosuggest.FindAll((DataLohnAutosuggest x) => x.Feld == AktFeld).OrderBy((DataLohnAutosuggest a) => a.Begriff).ThenBy((DataLohnAutosuggest a) => a.Benutzername)
					select a);
			}
			// The page stays read-only, as set in the constructor, until a refresh finds the write
			// right.
			IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Reisekosten#Autovervollstaendigen#Schreiben");
		}
	}

	public void SelectFeld(DataCombobox<eFeld> item)
	{
		// The item argument is not read, so the reload filters by whatever AktFeld holds when the
		// refresh runs.
		Parent.ParentPage.RefreshData(eAction.RefreshChildPage);
	}

	public void RemoveZeile(DataLohnAutosuggest item)
	{
		// Only rows that carry a number of 1 or more are sent. The reply is ignored, and the row
		// is removed from the local table right after the call.
		if (item != null && item.BridalorAutosuggestLfdNr >= 1)
		{
			LohnRequest request = new LohnRequest();
			request.LohnAutosuggest = item;
			WebApi.WebApiLohn.Execute(eCommand.RemoveReisekostenAutovervollstaendigen, request);
			TableBegriffe.Remove(item);
		}
	}

	public void SaveZeile(DataLohnAutosuggest item)
	{
		// The item is sent as it is, and the local table is left unchanged.
		if (item != null)
		{
			LohnRequest request = new LohnRequest();
			request.LohnAutosuggest = item;
			WebApi.WebApiLohn.Execute(eCommand.UpdateReisekostenAutovervollstaendigen, request);
		}
	}

	public void CheckButtons()
	{
	}

	public void OnPageExit()
	{
	}
}
