/*
 * Backs a page listing Kostengruppen. BeginRefresh loads every group into a private list, and
 * EndRefresh moves it into the bound TableKostengruppen. Selecting a group fetches its server copy
 * into both the grid row and AktKostengruppe, which the form edits. SaveKostengruppe writes those
 * edits back to the row and the server. A ReisekostenStammKostengruppeLfdNr above zero marks a
 * stored group, and both saving and editing depend on it.
 */
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;


namespace drateTro.LohnEinstellungenModel.Reisekosten
{
  public class ModelLohnEinstellungenReisekostengruppen : BindableBase
  {
    private bool isEditEnabled;
    MyZugriffsrechte _zugriffsrechte;

    /// <summary>
    /// Staging list filled by BeginRefresh, so the bound collection changes only in EndRefresh.
    /// </summary>
    List<DataReisekostenStammKostengruppe> _tableKostengruppen;

    public ModelLohnEinstellungenReisekostengruppen()
    {
      _tableKostengruppen = new List<DataReisekostenStammKostengruppe>();

      _zugriffsrechte = new MyZugriffsrechte();

      AktKostengruppe = new DataReisekostenStammKostengruppe();
      TableKostengruppen = new RadObservableCollection<DataReisekostenStammKostengruppe>();

      // Recomputed by CheckButtons on each reload and selection.
      IsEditEnabled = true;
    }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
      {
        // Cleared before the request, so a failed or empty response leads to an empty grid.
        _tableKostengruppen.Clear();

        LohnRequest req = new LohnRequest();

        var resp = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllReisekostenKostengruppen, req);

        if (resp?.ReisekostenStammKostengruppe != null)
        {
          _tableKostengruppen.AddRange(resp.ReisekostenStammKostengruppe);
        }

        _zugriffsrechte.Init(resp);
      }
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
      {
        TableKostengruppen.Clear();
        AktKostengruppe.Clear();

        // A reload also clears AktKostengruppe, so no group is in edit until one is selected
        // again.
        TableKostengruppen.AddRange(_tableKostengruppen);

        CheckButtons();
      }
    }

    /// <summary>
    /// Creates a blank group for the current Mandant on the server, then appends and selects the
    /// returned row; nothing happens if no row comes back.
    /// </summary>
    public void NewKostengruppe()
    {
      LohnRequest req = new LohnRequest();

      req.ReisekostenStammKostengruppe = new DataReisekostenStammKostengruppe();
      req.ReisekostenStammKostengruppe.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;

      var resp = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertReisekostenKostengruppe, req);

      if (resp?.ReisekostenStammKostengruppe == null || resp.ReisekostenStammKostengruppe.Count < 1) return;

      var neu = resp.ReisekostenStammKostengruppe.FirstOrDefault();

      TableKostengruppen.Add(neu);

      Parent.GridGruppen.SelectedItem = neu;
    }

    public void SelectKostengruppe(DataReisekostenStammKostengruppe kostengruppe)
    {
      // Null clears AktKostengruppe; no lookup or copy is done.
      if (kostengruppe == null)
      {
        AktKostengruppe.Clear();
        CheckButtons();
        return;
      }

      // The server row overwrites the grid row first, and AktKostengruppe then copies it, so the
      // form edits a copy of the grid row.
      LohnRequest req = new LohnRequest();

      req.ReisekostenStammKostengruppe = kostengruppe;

      var resp = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenKostengruppe, req);

      if (resp?.ReisekostenStammKostengruppe != null && resp.ReisekostenStammKostengruppe.Count > 0)
      {
        kostengruppe.CopyFrom(resp.ReisekostenStammKostengruppe.FirstOrDefault());
      }

      AktKostengruppe.CopyFrom(kostengruppe);

      CheckButtons();
    }

    /// <summary>
    /// Skips groups with LfdNr below 1. The grid row gets the local edits, and the server response
    /// is not read back.
    /// </summary>
    public void SaveKostengruppe(DataReisekostenStammKostengruppe kostengruppe)
    {
      if (kostengruppe == null || AktKostengruppe == null || AktKostengruppe.ReisekostenStammKostengruppeLfdNr < 1) return;

      kostengruppe.CopyFrom(AktKostengruppe);
   
      LohnRequest req = new LohnRequest();

      req.ReisekostenStammKostengruppe = AktKostengruppe;

      WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenKostengruppe, req);
    }

    /// <summary>
    /// After a confirmed delete the page reloads in full rather than removing the row locally.
    /// </summary>
    public void LoescheKostengruppe(DataReisekostenStammKostengruppe kostengruppe)
    {
      if(kostengruppe == null || MyRadWindow.Confirm("GlobalHeader-KostengruppeLoeschen") == false) return;

      LohnRequest req = new LohnRequest();

      req.ReisekostenStammKostengruppe = kostengruppe;

      WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenKostengruppe, req);

      Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    /// <summary>
    /// Editing is allowed only for an active group with a LfdNr above zero, so 0 disables it and 1
    /// or more enables it.
    /// </summary>
    public void CheckButtons()
    {
      IsEditEnabled = AktKostengruppe != null && AktKostengruppe.ReisekostenStammKostengruppeLfdNr > 0;
    }

    public DataReisekostenStammKostengruppe AktKostengruppe { get; set; }
    public RadObservableCollection<DataReisekostenStammKostengruppe> TableKostengruppen { get; set; }
    public PageLohnEinstellungenReisekostengruppen Parent { get; set; }

    /// <summary>
    /// Saves the selected group; with no selection, SaveKostengruppe returns early.
    /// </summary>
    public void OnPageExit()
    {
      SaveKostengruppe(Parent.GridGruppen.SelectedItem as DataReisekostenStammKostengruppe);
    }

    #region Properties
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
    #endregion
  }
}
