/*
 * Backs a settings page that loads one settings record (AktEinstellungen) plus three tables
 * (TableVerbuchung, TableSteuerschluessel, TableFibuKonten) through WebApiLohn commands and writes
 * edits back the same way. Refresh and export work in two steps. BeginRefresh only runs the
 * request and keeps the response in _result, and EndRefresh, called with the same action, applies
 * that response to the bound collections or writes the export file. Selecting a booking row copies
 * it into AktVerbuchung for editing, while a selected tax key is edited in place. OnPageExit saves
 * the settings and both selected rows, so Parent and its grids must be set before these calls.
 */
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.Collections.Generic;
using System.Windows;
using drateTro.Global;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using Telerik.Windows.Data;
using privoRo.Lohn.Auswertungen;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
  public class ModelLohnEinstellungenReisekostenFibu : BindableBase
  {
    /// <summary>
    /// Filled from the refresh response by Init in BeginRefresh.
    /// </summary>
    MyZugriffsrechte _zugriffsrechte;
    /// <summary>
    /// Last response from BeginRefresh, read by EndRefresh; refresh and export share it, so an
    /// Export replaces the loaded data response.
    /// </summary>
    LohnResult _result;
    bool isEditEnabled;
    Visibility fibuEinstellungenVisibility;

    public ModelLohnEinstellungenReisekostenFibu()
    {
      AktEinstellungen = new DataLohnBridalorStammFibuLohn();
      AktVerbuchung = new DataReisekostenStammVerbuchung();

      IsEditEnabled = false;

      Dateiname = "";

      FibuEinstellungenVisibility = Visibility.Visible;

      TableVerbuchung = new RadObservableCollection<DataReisekostenStammVerbuchung>();
      TableSteuerschluessel = new RadObservableCollection<DataReisekostenStammLandUstSteuerschluessel>();
      TableFibuKonten = new List<DataLohnLuGFibukonto>();

      _zugriffsrechte = new MyZugriffsrechte();
    }

    /// <summary>
    /// Touches only _result and the access rights, leaving all bound collections to EndRefresh;
    /// actions other than RefreshChildPage and Export do nothing.
    /// </summary>
    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
      {
        LohnRequest req = new LohnRequest();

        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenFibuStamm, req);

        _zugriffsrechte.Init(_result);
      }

      if (action == MyPageBackgroundWorker.eAction.Export)
      {
        LohnRequest req = new LohnRequest();

        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportReisekostenFibuStamm, req);
      }
    }

    /// <summary>
    /// Expects BeginRefresh to have run for the same action; a reload first empties every table and
    /// the active rows, then refills only from the lists present in _result.
    /// </summary>
    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
      {
        AktEinstellungen.Clear();
        // Clearing the active booking means no row is in edit after a reload until
        // SelectVerbuchung runs again.
        AktVerbuchung.Clear();
        TableVerbuchung.Clear();
        TableSteuerschluessel.Clear();
        TableFibuKonten.Clear();

        if (_result?.ReisekostenStammVerbuchung != null)
        {
          TableVerbuchung.AddRange(_result.ReisekostenStammVerbuchung);
        }

        if (_result?.LohnLugKontonummer != null)
        {
          TableFibuKonten.AddRange(_result.LohnLugKontonummer);
        }

        if (_result?.LandUstSteuerschluessel != null)
        {
          TableSteuerschluessel.AddRange(_result.LandUstSteuerschluessel);
        }

        if (_result?.BridalorStammFibuLohn != null)
        {
          AktEinstellungen.CopyFrom(_result.BridalorStammFibuLohn);
        }
        else
        {
          AktEinstellungen.Clear();
        }

        // With AktVerbuchung just cleared, this turns editing off and sets the settings panel
        // visibility from the loaded Fibuanbindung.
        CheckButtons();
      }

      if (action == MyPageBackgroundWorker.eAction.Export)
      {
        // An export with no content returns quietly, with no message and no file.
        if (_result?.Content == null) return;

        try
        {
          // Dateiname must be set before the Export action runs; any write failure is reported
          // through DlgException instead of propagating.
          File.WriteAllBytes(Dateiname, _result.Content);

          MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
        }
        catch (Exception exp)
        {
          DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), exp);
        }
      }
    }

    /// <summary>
    /// A null row clears AktVerbuchung and returns without sending a request.
    /// </summary>
    public void SelectVerbuchung(DataReisekostenStammVerbuchung verbuchung)
    {
      if (verbuchung == null)
      {
        AktVerbuchung.Clear();
        CheckButtons();
        return;
      }

      // Fetches the current server state of the row, writes it into the grid row, then copies that
      // row into AktVerbuchung, so the form edits a copy and the grid row changes only on save.
      LohnRequest req = new LohnRequest();

      req.ReisekostenStammVerbuchung = verbuchung;

      var resp = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenFibuVerbuchung, req);

      if (resp?.ReisekostenStammVerbuchung != null && resp.ReisekostenStammVerbuchung.Count > 0)
      {
        // Only the first returned row is used; an empty or null response leaves the grid row as it
        // was.
        verbuchung.CopyFrom(resp.ReisekostenStammVerbuchung.FirstOrDefault(), false);
      }

      AktVerbuchung.CopyFrom(verbuchung, false);

      CheckButtons();
    }

    /// <summary>
    /// Skips rows without an Ordnungsbegriff, the same test CheckButtons uses to enable editing.
    /// Local edits reach the grid row before the request, so they show even if the server returns
    /// nothing.
    /// </summary>
    public void SaveVerbuchung(DataReisekostenStammVerbuchung verbuchung)
    {
      if (verbuchung == null || AktVerbuchung == null || string.IsNullOrWhiteSpace(AktVerbuchung.Ordnungsbegriff)) return;

      verbuchung.CopyFrom(AktVerbuchung, false);

      LohnRequest req = new LohnRequest();

      req.ReisekostenStammVerbuchung = AktVerbuchung;

      var resp = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenFibuVerbuchung, req);

      if (resp?.ReisekostenStammVerbuchung != null && resp.ReisekostenStammVerbuchung.Count > 0)
      {
        // The server's first returned row then overwrites the grid row.
        verbuchung.CopyFrom(resp.ReisekostenStammVerbuchung.FirstOrDefault(), false);
      }
    }

    /// <summary>
    /// Asks the server to create a blank key for the current Mandant, then appends the returned row
    /// and selects it in the grid; nothing is added if the response has no rows.
    /// </summary>
    public void NewSteuerschluessel()
    {
      LohnRequest req = new LohnRequest();

      req.LandUstSteuerschluessel = new DataReisekostenStammLandUstSteuerschluessel();
      req.LandUstSteuerschluessel.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;

      var resp = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertReisekostenFibuSteuerschluessel, req);

      if (resp?.LandUstSteuerschluessel == null || resp.LandUstSteuerschluessel.Count < 1) return;

      var neu = resp.LandUstSteuerschluessel.FirstOrDefault();

      TableSteuerschluessel.Add(neu);

      Parent.GridSteuerschluessel.SelectedItem = neu;
    }

    public void LoescheSteuerschluessel(DataReisekostenStammLandUstSteuerschluessel steuerschluessel)
    {
      if(steuerschluessel == null || MyRadWindow.Confirm("GlobalHeader-SteuerschluesselLoeschen") == false) return;

      LohnRequest req = new LohnRequest();

      req.LandUstSteuerschluessel = steuerschluessel;

      WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenFibuSteuerschluessel, req);

      // After a delete the whole page reloads instead of removing the row locally, which also
      // clears the active booking.
      Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    /// <summary>
    /// Unlike bookings, there is no separate working copy: the server row is copied straight into
    /// the passed grid row, and SaveSteuerschluessel later sends that same object.
    /// </summary>
    public void SelectSteuerschluessel(DataReisekostenStammLandUstSteuerschluessel steuerschluessel)
    {
      LohnRequest req = new LohnRequest();

      req.LandUstSteuerschluessel = steuerschluessel;

      var resp = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenFibuSteuerschluessel, req);

      if (resp?.LandUstSteuerschluessel != null && resp.LandUstSteuerschluessel.Count > 0)
      {
        steuerschluessel.CopyFrom(resp.LandUstSteuerschluessel.FirstOrDefault());
      }

      CheckButtons();
    }

    public void SaveSteuerschluessel(DataReisekostenStammLandUstSteuerschluessel steuerschluessel)
    {
      if (steuerschluessel == null) return;

      LohnRequest req = new LohnRequest();

      req.LandUstSteuerschluessel = steuerschluessel;

      var resp = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenFibuSteuerschluessel, req);

      if (resp?.LandUstSteuerschluessel != null && resp.LandUstSteuerschluessel.Count > 0)
      {
        steuerschluessel.CopyFrom(resp.LandUstSteuerschluessel.FirstOrDefault());
      }
    }

    /// <summary>
    /// Shows the account picker over TableFibuKonten starting at kontonummer. With no choice made,
    /// it returns a new account carrying only that number, so the caller always gets an account;
    /// for example, 1200 with no pick gives an account whose Kontonummer is 1200.
    /// </summary>
    public DataLohnLuGFibukonto KontoAuswaehlen(Int32 kontonummer)
    {
      DlgKontoAuswaehlen dlg = new DlgKontoAuswaehlen(TableFibuKonten, kontonummer);

      dlg.ShowDialog();

      if (dlg.Auswahl == null)
      {
        return new DataLohnLuGFibukonto()
        {
          Kontonummer = kontonummer
        };
      }
      else
      {
        return dlg.Auswahl;
      }
    }

    /// <summary>
    /// The file is read before confirming, so a read error ends here without a prompt. After
    /// confirmation the server import runs and the page reloads.
    /// </summary>
    public void Import(string dateiname)
    {
      LohnRequest req = new LohnRequest();

      try
      {
        req.Content = File.ReadAllBytes(dateiname);
      }
      catch (Exception exp)
      {
        DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), exp);
        return;
      }

      if (MyRadWindow.Confirm("GlobalHeader-DatenUeberschreiben") == false) return;

      WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportReisekostenFibuStamm, req);

      Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    /// <summary>
    /// The settings are sent on every exit; each row save then returns early when nothing is
    /// selected.
    /// </summary>
    public void OnPageExit()
    {
      LohnRequest req = new LohnRequest();

      req.BridalorStammFibuLohn = AktEinstellungen;

      WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenFibuStamm, req);

      SaveVerbuchung(Parent.GridKontierungen.SelectedItem as DataReisekostenStammVerbuchung);
      SaveSteuerschluessel(Parent.GridSteuerschluessel.SelectedItem as DataReisekostenStammLandUstSteuerschluessel);
    }

    /// <summary>
    /// Editing needs an active booking with a non-blank Ordnungsbegriff; the settings panel is
    /// hidden only when Fibuanbindung is Keine.
    /// </summary>
    public void CheckButtons()
    {
      IsEditEnabled = AktVerbuchung != null && string.IsNullOrWhiteSpace(AktVerbuchung.Ordnungsbegriff) == false;
      
      FibuEinstellungenVisibility = AktEinstellungen.Fibuanbindung != DataLohnBridalorStammFibuLohn.eFibuanbindung.Keine ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Target path for the Export action.
    /// </summary>
    public string Dateiname
    {
      get; set;
    }

    public DataLohnBridalorStammFibuLohn AktEinstellungen { get; set; }
    public DataReisekostenStammVerbuchung AktVerbuchung { get; set; }
    public RadObservableCollection<DataReisekostenStammVerbuchung> TableVerbuchung { get; set; }
    public RadObservableCollection<DataReisekostenStammLandUstSteuerschluessel> TableSteuerschluessel { get; set; }
    public List<DataLohnLuGFibukonto> TableFibuKonten { get; set; }
    /// <summary>
    /// Owning page whose grids and ParentPage are used by insert, delete, import and exit.
    /// </summary>
    public PageLohnEinstellungenReisekostenFibu Parent { get; set; }

    public bool IsEditEnabled
    {
      get
      {
        return isEditEnabled;
      }
      set
      {
        SetProperty(ref isEditEnabled, value);
      }
    }

    public Visibility FibuEinstellungenVisibility
    {
      get
      {
        return fibuEinstellungenVisibility;
      }
      set
      {
        SetProperty(ref fibuEinstellungenVisibility, value);
      }
    }
  }
}
