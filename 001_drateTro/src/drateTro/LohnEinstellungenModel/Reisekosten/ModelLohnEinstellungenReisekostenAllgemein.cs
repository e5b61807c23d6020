/*
 * Exports the travel-expense settings to a file. For an export action, BeginRefresh asks the
 * payroll web API for the export and keeps the reply in _result. EndRefresh then writes the
 * returned bytes to Dateiname, so the two calls must run in that order and Dateiname must be set
 * first.
 */
using System;
using System.IO;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Betriebsveranstaltung;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnEinstellungenModel.Reisekosten;

public class ModelLohnEinstellungenReisekostenAllgemein : BindableBase
{
	private LohnResult _result;

	public LohnEinstellungenPages.PageLohnEinstellungenReisekostenAllgemein Parent
	{
		get;
		set;
	}

	public string Dateiname
	{
		get;
		set;
	}

	public ModelLohnEinstellungenReisekostenAllgemein()
	{
	}

	public void BeginRefresh(eAction action)
	{
		// Cleared on every call so that a non-export action, or a failed request, leaves nothing
		// for EndRefresh to write.
		_result = null;
		if (action == eAction.Export)
		{
			LohnRequest request = new LohnRequest();
			_result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportLohnEinstellungenReisekosten, request);
		}
	}

	public void EndRefresh(eAction action)
	{
		if (action == eAction.Export && _result?.Content != null)
		{
			try
			{
				// Any failure while writing is shown in an error dialog and does not reach the
				// caller.
				File.WriteAllBytes(Dateiname, _result.Content);
			}
			catch (Exception ex)
			{
				DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
			}
		}
	}

	public void OnPageExit()
	{
	}
}
