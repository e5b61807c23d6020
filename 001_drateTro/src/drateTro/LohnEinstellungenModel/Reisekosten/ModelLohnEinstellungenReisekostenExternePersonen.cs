/*
 * Maintains the external persons used for travel expenses. BeginRefresh loads the persons, the
 * list of residence options and the access rights into _result. EndRefresh fills both tables and
 * sets IsWriteAccess. Creating, saving and deleting a person all check IsWriteAccess, which only
 * becomes true after a refresh. Each of these changes is sent to the web API at once and then
 * reflected in TablePersonenExtern.
 */
using System.Linq;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Reisekosten;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Betriebsveranstaltung;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static privoRo.Lohn.LohnRequestXamarin;

namespace drateTro.LohnEinstellungenModel.Reisekosten;

public class ModelLohnEinstellungenReisekostenExternePersonen : BindableBase
{
	private LohnResult _result;

	private MyZugriffsrechte _zugriffsrechte;

	private bool _isWriteAccess;

	public LohnEinstellungenPages.PageLohnEinstellungenReisekostenExternePersonen Parent
	{
		get;
		set;
	}

	public bool IsWriteAccess
	{
		get
		{
			return _isWriteAccess;
		}
		set
		{
			SetProperty(ref _isWriteAccess, value, "IsWriteAccess");
		}
	}

	public RadObservableCollection<DataBridalorPersonExtern> TablePersonenExtern
	{
		get;
		set;
	}

	public RadObservableCollection<DataComboboxAuswahl<int>> TableWohnort
	{
		get;
		set;
	}

	public ModelLohnEinstellungenReisekostenExternePersonen()
	{
		TablePersonenExtern = new RadObservableCollection<DataBridalorPersonExtern>();
		TableWohnort = new RadObservableCollection<DataComboboxAuswahl<int>>();
		_zugriffsrechte = new MyZugriffsrechte();
		_result = null;
		IsWriteAccess = false;
	}

	public void BeginRefresh(eAction action)
	{
		// Reset on every call, so for any other action EndRefresh does not reuse an old reply.
		_result = null;
		if (action == eAction.RefreshChildPage)
		{
			LohnRequest request = new LohnRequest();
			_result = WebApi.WebApiLohn.Execute(eCommand.SelectAllReisekostenPersonExtern, request);
			_zugriffsrechte.Init(_result);
		}
	}

	public void EndRefresh(eAction action)
	{
		if (action == eAction.RefreshChildPage)
		{
			// The access flag is set before the tables are filled.
			IsWriteAccess = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Reisekosten#ExternePersonen#Schreiben");
			TableWohnort.Replace(_result?.MandantMitarbeiterStammClient?.ListeStaatsnameWohnort);
			TablePersonenExtern.Replace(_result?.BridalorPersonExtern);
		}
	}

	public DataBridalorPersonExtern NewPersonExtern()
	{
		// Returns null when write access is missing, or when the server returns no record for the
		// insert.
		if (!IsWriteAccess)
		{
			return null;
		}
		LohnRequest request = new LohnRequest();
		request.BridalorPersonExtern = new DataBridalorPersonExtern();
		// The new record is tied to the mandant group of the current session before the server
		// inserts it.
		request.BridalorPersonExtern.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
		LohnResult lohnResult = WebApi.WebApiLohn.Execute(eCommand.InsertReisekostenPersonExtern, request);
		if (lohnResult?.BridalorPersonExtern == null || lohnResult.BridalorPersonExtern.Count < 1)
		{
			return null;
		}
		// Only the first record the server returns is added to the table, and it is returned so
		// the caller can work with it.
		DataBridalorPersonExtern dataBridalorPersonExtern = lohnResult.BridalorPersonExtern.FirstOrDefault();
		TablePersonenExtern.Add(dataBridalorPersonExtern);
		return dataBridalorPersonExtern;
	}

	public void SelectPersonExtern(DataBridalorPersonExtern personExtern)
	{
		if (personExtern != null)
		{
			LohnRequest request = new LohnRequest();
			request.BridalorPersonExtern = personExtern;
			LohnResult lohnResult = WebApi.WebApiLohn.Execute(eCommand.SelectReisekostenPersonExtern, request);
			// The server's copy is merged into the instance that was passed in, so the existing
			// table row is updated in place.
			personExtern.CopyFrom(lohnResult?.BridalorPersonExtern);
		}
	}

	public void SavePersonExtern(DataBridalorPersonExtern personExtern)
	{
		// A number of 1 or more marks a record that has been stored, so unsaved or empty rows are
		// never sent.
		if (IsWriteAccess && personExtern != null && personExtern.BridalorPersonExternLfdNr >= 1)
		{
			LohnRequest request = new LohnRequest();
			request.BridalorPersonExtern = personExtern;
			WebApi.WebApiLohn.Execute(eCommand.UpdateReisekostenPersonExtern, request);
		}
	}

	public void RemovePersonExtern(DataBridalorPersonExtern personExtern)
	{
		// The && checks stop early, so the confirmation dialog only appears when write access is
		// present and a person is given.
		if (IsWriteAccess && personExtern != null && MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen"))
		{
			LohnRequest request = new LohnRequest();
			request.BridalorPersonExtern = personExtern;
			WebApi.WebApiLohn.Execute(eCommand.RemoveReisekostenPersonExtern, request);
			TablePersonenExtern.Remove(personExtern);
		}
	}

	public void OnPageExit(DataBridalorPersonExtern zeile)
	{
		// Leaving the page saves the given row, subject to the same checks as SavePersonExtern.
		SavePersonExtern(zeile);
	}
}
