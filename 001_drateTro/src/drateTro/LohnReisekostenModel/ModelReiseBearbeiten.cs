/*
 * Keeps the list of Hotel, Beleg, Reise and Tage entries for a trip and runs their editing and
 * creation through modal dialogs and the payroll web API. Init fills the shared collection from a
 * server result, sorted by Stichtag and then TextBlau. Editing first reloads the chosen row by
 * UID, then opens the matching dialog and sends an update if the dialog returned an object. It
 * copies each server answer back into the same row object, so the table keeps its reference. The
 * add methods open an empty dialog, send the result as a new entry and append the server's answer
 * to the end of the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using drateTro.LohnReisekostenPages;
using drateTro.WebApi;
using privoRo;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Data;
using static privoRo.Lohn.Reisekosten.DataReisekostenReiseReise;

namespace drateTro.LohnReisekostenModel
{
  #region Model

  // #############################################################################################################

  #region +  -  Dialogbearbeitung

  [PostSharp.Patterns.Model.NotifyPropertyChanged]
  public class ModelReiseBearbeiten
  {
    /// <summary>
    /// Handed unchanged to every dialog this class opens.
    /// </summary>
    private ModelReise _mainModel { get; set; }

    public ModelReiseBearbeiten(ModelReise mainModel)
    {
      _mainModel = mainModel;
      // Created once here; Init clears and refills this same instance instead of replacing it.
      TableReisebestandteile = new RadObservableCollection<IReisekostenReisebestandteil>();
    }

    #region Init

    public void Init(LohnResult result)
    {
      // Cleared first so that calling Init again does not duplicate rows.
      TableReisebestandteile.Clear();
      var reisebestandteile = new List<IReisekostenReisebestandteil>();
      // Each of the four lists may be null and is then skipped, so a result with all four null
      // leaves the table empty.
      if (result.ReisekostenReiseHotel != null)
        reisebestandteile.AddRange(result.ReisekostenReiseHotel);
      if (result.ReisekostenReiseBeleg != null)
        reisebestandteile.AddRange(result.ReisekostenReiseBeleg);
      if (result.ReisekostenReiseReise != null)
        reisebestandteile.AddRange(result.ReisekostenReiseReise);
      if (result.ReisekostenReiseTage != null)
        reisebestandteile.AddRange(result.ReisekostenReiseTage);

      // LINQ orderby is stable: two rows with equal Stichtag and equal TextBlau keep their
      // gathering order, which puts Hotel before Beleg, then Reise, then Tage.
      var reihenfolge =
        from r in reisebestandteile
        orderby r.Stichtag, r.TextBlau
        select r;

      TableReisebestandteile.AddRange(reihenfolge);
    }

    #endregion Init

    #region Bearbeitung

    /// <summary>
    /// A null row, or a row that matches none of the three types checked below, returns without any
    /// server call.
    /// </summary>
    public void ReisebestandteilBearbeiten(IReisekostenReisebestandteil zeile)
    {
      if (zeile == null)
        return;

      if (zeile is DataReisekostenReiseHotel)
      {
        var zeile1 = zeile as DataReisekostenReiseHotel;
        var request = new LohnRequest();
        request.ReisekostenReiseHotel = zeile1;
        // Reloads the row by its UID so the dialog starts from the server's current data; if
        // nothing comes back, no dialog is shown.
        var result = WebApiLohn.Execute(LohnRequest.eCommand.GetReiseHotelsByUID, request);
        if (result?.ReisekostenReiseHotel == null ||
          result.ReisekostenReiseHotel.Count < 1)
          return;
        // CopyFrom writes into the object already in the table, so the row updates in place rather
        // than being swapped.
        zeile1.CopyFrom(result.ReisekostenReiseHotel.FirstOrDefault());

        // The ReisekostenDatei from the reload result is passed to the dialog together with the
        // refreshed row.
        var dlgReiseHotelNeu = new DlgReiseHotelNeu(_mainModel, zeile1, result.ReisekostenDatei);
        dlgReiseHotelNeu.ShowDialog();
        // A null AktReiseHotel means the dialog gave no result, and no update is sent.
        if (dlgReiseHotelNeu.AktReiseHotel != null)
        {
          request = new LohnRequest();
          request.ReisekostenReiseHotel = dlgReiseHotelNeu.AktReiseHotel;
          result = WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReiseHotel, request);
          // The row takes on the server's answer only if that answer has at least one entry.
          if (result?.ReisekostenReiseHotel != null && result.ReisekostenReiseHotel.Count > 0)
            zeile1.CopyFrom(result.ReisekostenReiseHotel.FirstOrDefault());
        }
      }
      // Follows the same reload, dialog, update and copy-back steps as the hotel branch, using the
      // Beleg commands and dialog.
      if (zeile is DataReisekostenReiseBeleg)
      {
        var zeile1 = zeile as DataReisekostenReiseBeleg;
        var request = new LohnRequest();
        request.ReisekostenReiseBeleg = zeile1;
        var result = WebApiLohn.Execute(LohnRequest.eCommand.GetReiseBelegsByUID, request);
        if (result?.ReisekostenReiseBeleg == null ||
          result.ReisekostenReiseBeleg.Count < 1)
          return;
        zeile1.CopyFrom(result.ReisekostenReiseBeleg.FirstOrDefault());

        var dlgReiseBelegNeu = new DlgReiseBelegNeu(_mainModel, zeile1, result.ReisekostenDatei);
        dlgReiseBelegNeu.ShowDialog();
        if (dlgReiseBelegNeu.AktReiseBeleg != null)
        {
          request = new LohnRequest();
          request.ReisekostenReiseBeleg = dlgReiseBelegNeu.AktReiseBeleg;
          result = WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReiseBeleg, request);
          if (result?.ReisekostenReiseBeleg != null && result.ReisekostenReiseBeleg.Count > 0)
            zeile1.CopyFrom(result.ReisekostenReiseBeleg.FirstOrDefault());
        }
      }
      if (zeile is DataReisekostenReiseReise)
      {
        var zeile1 = zeile as DataReisekostenReiseReise;
        var request = new LohnRequest();
        request.ReisekostenReiseReise = zeile1;
        var result = WebApiLohn.Execute(LohnRequest.eCommand.GetReisekostenReiseReiseByUID, request);
        if (result?.ReisekostenReiseReise == null ||
          result.ReisekostenReiseReise.Count < 1)
          return;
        zeile1.CopyFrom(result.ReisekostenReiseReise.FirstOrDefault());
        // Receives the result of whichever dialog branch ran and decides below whether an update
        // is sent.
        DataReisekostenReiseReise neuerGang = null;

        // Only plane journeys and the three private-vehicle kinds (business trip, first place of
        // work, home trip) get a dialog.
        // Any other kind is reloaded from the server but never edited, and neuerGang stays null,
        // so no update is sent.
        if (zeile1.Art == eArt.Flugreise)
        {
          var dlg = new DlgReiseReisekostenNeu(_mainModel, zeile1, result.ReisekostenDatei);
          dlg.ShowDialog();
          neuerGang = dlg.AktReiseReise;
        }
        else if (zeile1.Art == eArt.Dienstfahrt || zeile1.Art == eArt.ErsteTaetigkeitsstaette || zeile1.Art == eArt.Familienheimfahrt)
        {
          // Unlike the plane dialog, this dialog is given no ReisekostenDatei.
          var dlg = new DlgReisePrivatPkwNeu(_mainModel, zeile1);
          dlg.ShowDialog();
          neuerGang = dlg.AktReiseReise;
        }

        if (neuerGang != null)
        {
          request = new LohnRequest();
          request.ReisekostenReiseReise = neuerGang;
          // As in the other branches, the update sends the dialog's object, and the answer is
          // copied into zeile1 so the table row reflects it.
          result = WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReiseReise, request);
          if (result?.ReisekostenReiseReise != null && result.ReisekostenReiseReise.Count > 0)
            zeile1.CopyFrom(result.ReisekostenReiseReise.FirstOrDefault());
        }
      }
    }

    #endregion Bearbeitung

    #region Hinzufügen

    public void OnAddAirplane()
    {
      // The new journey is preset to Flugreise and opened without a file, so the dialog starts
      // empty apart from that kind.
      DlgReiseReisekostenNeu dlgReiseReisekostenNeu =
        new DlgReiseReisekostenNeu(_mainModel, new DataReisekostenReiseReise { Art = DataReisekostenReiseReise.eArt.Flugreise }, null);
      dlgReiseReisekostenNeu.ShowDialog();
      if (dlgReiseReisekostenNeu.AktReiseReise != null)
      {
        LohnRequest request = new LohnRequest();
        request.ReisekostenReiseReise = dlgReiseReisekostenNeu.AktReiseReise;
        LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.AddReisekostenReiseReise, request);
        // Appended at the end without re-sorting; the Stichtag order is restored only by the next
        // Init.
        if (result?.ReisekostenReiseReise != null && result.ReisekostenReiseReise.Count > 0)
          TableReisebestandteile.AddRange(result.ReisekostenReiseReise);
      }
    }

    public void OnAddHotel()
    {
      // Null row and null file open the dialog for a new hotel entry.
      DlgReiseHotelNeu dlgReiseHotelNeu = new DlgReiseHotelNeu(_mainModel, null, null);
      dlgReiseHotelNeu.ShowDialog();
      if (dlgReiseHotelNeu.AktReiseHotel != null)
      {
        var request = new LohnRequest();
        request.ReisekostenReiseHotel = dlgReiseHotelNeu.AktReiseHotel;
        LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.AddReisekostenReiseHotel, request);
        if (result?.ReisekostenReiseHotel != null && result.ReisekostenReiseHotel.Count > 0)
          TableReisebestandteile.AddRange(result.ReisekostenReiseHotel);
      }
    }

    public void OnAddInvoice()
    {
      // Same add steps as OnAddHotel, with the Beleg dialog and the AddReisekostenReiseBeleg
      // command.
      DlgReiseBelegNeu dlgReiseBelegNeu = new DlgReiseBelegNeu(_mainModel, null, null);
      dlgReiseBelegNeu.ShowDialog();
      if (dlgReiseBelegNeu.AktReiseBeleg != null)
      {
        var request = new LohnRequest();
        request.ReisekostenReiseBeleg = dlgReiseBelegNeu.AktReiseBeleg;
        var result = WebApiLohn.Execute(LohnRequest.eCommand.AddReisekostenReiseBeleg, request);
        if (result?.ReisekostenReiseBeleg != null && result.ReisekostenReiseBeleg.Count > 0)
          TableReisebestandteile.AddRange(result.ReisekostenReiseBeleg);
      }
    }

    public void OnAddPrivatwagen()
    {
      // Unlike OnAddAirplane, no journey object or Art is preset; the dialog receives null.
      DlgReisePrivatPkwNeu dlgReisePrivatPkwNeu =
        new DlgReisePrivatPkwNeu(_mainModel, null);
      dlgReisePrivatPkwNeu.ShowDialog();
      if (dlgReisePrivatPkwNeu.AktReiseReise != null)
      {
        LohnRequest request = new LohnRequest();
        request.ReisekostenReiseReise = dlgReisePrivatPkwNeu.AktReiseReise;
        // Uses the same add command as OnAddAirplane; only the dialog differs.
        LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.AddReisekostenReiseReise, request);
        if (result?.ReisekostenReiseReise != null && result.ReisekostenReiseReise.Count > 0)
          TableReisebestandteile.AddRange(result.ReisekostenReiseReise);
      }
    }

    #endregion Hinzufügen

    /// <summary>
    /// Filled by Init and the add methods and changed in place by editing; entries are never
    /// removed here except by the Clear in Init.
    /// </summary>
    public RadObservableCollection<IReisekostenReisebestandteil> TableReisebestandteile { get; set; }
  }





  #endregion +  -  Dialogbearbeitung

  // #############################################################################################################

  #endregion Model
}
