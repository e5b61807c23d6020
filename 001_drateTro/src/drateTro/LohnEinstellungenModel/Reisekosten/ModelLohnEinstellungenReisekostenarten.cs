/*
 * Maintains the travel-expense cost types of the current mandant. BeginRefresh loads the cost
 * types, cost groups, VAT keys and access rights into _result, and EndRefresh fills the three
 * tables. Selecting a grid row reloads it from the server and copies it into the AktKostenart
 * buffer. The buffer's default VAT number is then matched against TableUmsatzsteuerschluessel to
 * fill AktUstDefault. Edits go to the buffer, and SaveKostenart copies the buffer back into the
 * grid row and sends it to the server. IsEditEnabled is true only while the buffer holds a stored
 * record.
 */
using System;
using System.Linq;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Betriebsveranstaltung;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static privoRo.Lohn.LohnRequestXamarin;

namespace drateTro.LohnEinstellungenModel.Reisekosten;

public class ModelLohnEinstellungenReisekostenarten : BindableBase
{
	private MyZugriffsrechte _zugriffsrechte;

	private LohnResult _result;

	private bool _isEditEnabled;

	public LohnEinstellungenPages.PageLohnEinstellungenReisekostenarten Parent
	{
		get;
		set;
	}

	public bool IsEditEnabled
	{
		get
		{
			return _isEditEnabled;
		}
		set
		{
			SetProperty(ref _isEditEnabled, value, "IsEditEnabled");
		}
	}

	/// <summary>
	/// This working copy is edited apart from the grid row. SaveKostenart writes it back into the
	/// row, and OnUmsatzsteuer changes its default VAT number.
	/// </summary>
	public DataReisekostenStammKostenart AktKostenart
	{
		get;
		set;
	}

	/// <summary>
	/// This is a copy of the VAT key whose number matches AktKostenart's default, kept for display
	/// and for the selection dialog.
	/// </summary>
	public DataReisekostenStammLandUstSteuerschluessel AktUstDefault
	{
		get;
		set;
	}

	public RadObservableCollection<DataReisekostenStammKostengruppe> TableKostengruppen
	{
		get;
		set;
	}

	public RadObservableCollection<DataReisekostenStammKostenart> TableKostenarten
	{
		get;
		set;
	}

	public RadObservableCollection<DataReisekostenStammLandUstSteuerschluessel> TableUmsatzsteuerschluessel
	{
		get;
		set;
	}

	public ModelLohnEinstellungenReisekostenarten()
	{
		_zugriffsrechte = new MyZugriffsrechte();
		AktKostenart = new DataReisekostenStammKostenart();
		AktUstDefault = new DataReisekostenStammLandUstSteuerschluessel();
		TableKostengruppen = new RadObservableCollection<DataReisekostenStammKostengruppe>();
		TableKostenarten = new RadObservableCollection<DataReisekostenStammKostenart>();
		TableUmsatzsteuerschluessel = new RadObservableCollection<DataReisekostenStammLandUstSteuerschluessel>();
		// Starts as enabled and stays so until the first CheckButtons call, which EndRefresh and
		// SelectKostenart both make.
		IsEditEnabled = true;
	}

	public void BeginRefresh(eAction action)
	{
		_result = null;
		if (action == eAction.RefreshChildPage)
		{
			LohnRequest request = new LohnRequest();
			// The request is limited to the mandant of the current session.
			request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
			_result = WebApi.WebApiLohn.Execute(eCommand.SelectAllReisekostenKostenarten, request);
			_zugriffsrechte.Init(_result);
		}
	}

	public void EndRefresh(eAction action)
	{
		if (action != eAction.RefreshChildPage)
		{
			return;
		}
		// The buffers are cleared because a previously selected cost type may no longer match the
		// reloaded tables.
		AktKostenart.Clear();
		AktUstDefault.Clear();
		TableKostenarten.Replace(_result?.ReisekostenStammKostenart);
		TableKostengruppen.Replace(_result?.ReisekostenStammKostengruppe);
		// SelectKostenart searches this table for the default VAT key, so it must be filled before
		// a row is selected.
		TableUmsatzsteuerschluessel.Replace(_result?.LandUstSteuerschluessel);
		CheckButtons();
	}

	public void NewKostenart()
	{
		LohnRequest request = new LohnRequest();
		request.ReisekostenStammKostenart = new DataReisekostenStammKostenart();
		request.ReisekostenStammKostenart.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
		// A new cost type is valid from 1 January 2000 to 31 December 2099 unless it is edited
		// later.
		request.ReisekostenStammKostenart.GueltigVon = new DateTime(2000, 1, 1);
		request.ReisekostenStammKostenart.GueltigBis = new DateTime(2099, 12, 31);
		LohnResult lohnResult = WebApi.WebApiLohn.Execute(eCommand.InsertReisekostenKostenart, request);
		if (lohnResult?.ReisekostenStammKostenart != null && lohnResult.ReisekostenStammKostenart.Count >= 1)
		{
			DataReisekostenStammKostenart dataReisekostenStammKostenart = lohnResult.ReisekostenStammKostenart.FirstOrDefault();
			// The new record is appended to the table, and the full list is not reloaded.
			TableKostenarten.Add(dataReisekostenStammKostenart);
			Parent.GridArten.SelectedItem = dataReisekostenStammKostenart;
		}
	}

	public void SelectKostenart(DataReisekostenStammKostenart kostenart)
	{
		// A null selection clears the buffers and returns.
		if (kostenart == null)
		{
			AktKostenart.Clear();
			AktUstDefault.Clear();
			CheckButtons();
			return;
		}
		LohnRequest request = new LohnRequest();
		request.ReisekostenStammKostenart = kostenart;
		// The row is read from the server again, so the grid row and the buffer both hold current
		// data before editing.
		LohnResult lohnResult = WebApi.WebApiLohn.Execute(eCommand.SelectReisekostenKostenart, request);
		if (lohnResult?.ReisekostenStammKostenart != null && lohnResult.ReisekostenStammKostenart.Count > 0)
		{
			kostenart.CopyFrom(lohnResult.ReisekostenStammKostenart.FirstOrDefault());
		}
		AktKostenart.CopyFrom(kostenart);
		// Linear search for the key matching the default number; if several match, the last one
		// wins, and if none match AktUstDefault stays cleared.
		AktUstDefault.Clear();
		foreach (DataReisekostenStammLandUstSteuerschluessel item in TableUmsatzsteuerschluessel)
		{
			if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == AktKostenart.FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr)
			{
				AktUstDefault.CopyFrom(item);
			}
		}
		CheckButtons();
	}

	public void OnUmsatzsteuer()
	{
		// The dialog receives all VAT keys and the current default. If nothing is chosen (Auswahl
		// stays null), both buffers stay unchanged.
		LohnEinstellungenPages.DlgUstAuswaehlen dlgUstAuswaehlen = new LohnEinstellungenPages.DlgUstAuswaehlen(TableUmsatzsteuerschluessel, AktUstDefault);
		dlgUstAuswaehlen.ShowDialog();
		if (dlgUstAuswaehlen.Auswahl != null)
		{
			AktUstDefault.CopyFrom(dlgUstAuswaehlen.Auswahl);
			// Only the buffer changes here. The new default reaches the server when SaveKostenart
			// runs.
			AktKostenart.FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr = AktUstDefault.ReisekostenStammLandUstSteuerschluesselLfdNr;
		}
	}

	public void SaveKostenart(DataReisekostenStammKostenart kostenart)
	{
		// The buffer must hold a stored record, numbered 1 or more. The row that is passed in is
		// overwritten with the buffer, so it must be the row the buffer was loaded from.
		if (kostenart != null && AktKostenart != null && AktKostenart.ReisekostenStammKostenartLfdNr >= 1)
		{
			kostenart.CopyFrom(AktKostenart);
			LohnRequest request = new LohnRequest();
			request.ReisekostenStammKostenart = AktKostenart;
			WebApi.WebApiLohn.Execute(eCommand.UpdateReisekostenKostenart, request);
		}
	}

	public void LoescheKostenart(DataReisekostenStammKostenart kostenart)
	{
		if (kostenart != null && MyRadWindow.Confirm("GlobalHeader-KostenartLoeschen"))
		{
			LohnRequest request = new LohnRequest();
			request.ReisekostenStammKostenart = kostenart;
			WebApi.WebApiLohn.Execute(eCommand.RemoveReisekostenKostenart, request);
			// After the delete, the page data is reloaded as a whole, and the row is not removed
			// locally.
			Parent.ParentPage.RefreshData(eAction.RefreshChildPage);
		}
	}

	public void CheckButtons()
	{
		IsEditEnabled = AktKostenart != null && AktKostenart.ReisekostenStammKostenartLfdNr > 0;
	}

	public void OnPageExit()
	{
		// If there is no selection or the item is of another type, the as cast gives null, and
		// SaveKostenart then does nothing.
		SaveKostenart(Parent.GridArten.SelectedItem as DataReisekostenStammKostenart);
	}
}
