/*
 * Holds one travel expense trip in AktReise, with its master data lists and its components in
 * bindable collections, and sends changes to the payroll web API through WebApiLohn.Execute.
 * Loading goes through Init, either called directly or through the BeginRefresh and EndRefresh
 * pair, which share the _result field. Editing a component follows a fixed path: an Insert method
 * creates the row on the server, ReisebestandteilBearbeiten reloads it and opens the dialog for
 * its kind, and a save sends an Update call and then RefreshData, which makes the parent dialog
 * reload; a cancelled new row is removed again. The OnRecalc overloads turn a row's amounts, the
 * VAT key table and the trip's OhneErstattung lists into a currency total, a euro total, bank fees
 * and BetragAuszahlen. Status commands run through FestschreibenHelper, and CheckButtons derives
 * the command flags from the trip state and the access rights.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnReisekostenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnReisekostenModel
{
  /// <summary>
  /// Created once for each hosting dialog with empty collections. ParentWindow must be set before
  /// RefreshData, MyViewer, the dialog owners or the confirmation prompts can reach the parent.
  /// </summary>
  public class ModelReise : BindableBase, IMyModelBackgroundWorker
  {
    public RadObservableCollection<DataReisekostenStammSonderpauschale> TableSonderpauschalen { get; set; }
    public RadObservableCollection<DataReisekostenStammReiseart> TableReisearten { get; set; }
    public RadObservableCollection<DataReisekostenClientReiseTag> TableReiseTage { get; set; }
    public RadObservableCollection<DataReisekostenStammKostenart> TableKostenart { get; set; }
    public RadObservableCollection<DataReisekostenStammKostengruppe> TableKostengruppe { get; set; }
    public RadObservableCollection<DataReisekostenStammReiseziel> TableReiseziele { get; set; }
    public RadObservableCollection<DataReisekostenStammProjekt> TableProjekte { get; set; }
    public RadObservableCollection<DataReisekostenStammKost> TableKost { get; set; }
    public RadObservableCollection<DataReisekostenStammOrt> TableLaender { get; set; }
    public RadObservableCollection<DataReisekostenStammReisezielgruppe> TableReisezielgruppen { get; set; }
    public RadObservableCollection<DataReisekostenStammFibukonto> TableKunden { get; set; }
    public RadObservableCollection<DataReisekostenStammFibukonto> TableLieferanten { get; set; }
    /// <summary>
    /// Filled from AktReise.Zahlungsarten in Init, while the private OnRecalc reads
    /// AktReise.Zahlungsarten directly rather than this collection.
    /// </summary>
    public RadObservableCollection<DataReisekostenZahlungsart> TableZahlungsarten { get; set; }
    public RadObservableCollection<DataReisekostenStammWaehrung> TableWaehrungen { get; set; }
    /// <summary>
    /// Holds Hotel, Beleg, Reise and day rows behind one interface; the edit and delete methods
    /// switch on the concrete type of an entry.
    /// </summary>
    public RadObservableCollection<IReisekostenReisebestandteil> TableReisebestandteile { get; set; }
    /// <summary>
    /// CalcUst looks keys up here by number and uses ProzentUmsatzsteuer as a fraction, so a value
    /// of 0.19 turns a net 100 into 119.
    /// </summary>
    public RadObservableCollection<DataReisekostenStammLandUstSteuerschluessel> TableUmsatzsteuerschluessel { get; set; }
    public RadObservableCollection<DataLohnAutosuggest> TableAutosuggestKennzeichen { get; set; }
    public RadObservableCollection<DataLohnAutosuggest> TableAutosuggestReisezweck { get; set; }

    /// <summary>
    /// Each collection is created once. Init and InitReiseAnlegen later clear and refill these same
    /// instances instead of assigning new ones, so anything bound to them stays attached.
    /// </summary>
    public ModelReise()
    {
      // AktReise starts as an empty trip, so code that reads it before Init has an object to work
      // on.
      AktReise = new DataReisekostenClientReiseBase();

      TableKost = new RadObservableCollection<DataReisekostenStammKost>();
      TableLaender = new RadObservableCollection<DataReisekostenStammOrt>();
      TableKunden = new RadObservableCollection<DataReisekostenStammFibukonto>();
      TableLieferanten = new RadObservableCollection<DataReisekostenStammFibukonto>();
      TableProjekte = new RadObservableCollection<DataReisekostenStammProjekt>();
      TableReiseziele = new RadObservableCollection<DataReisekostenStammReiseziel>();
      TableKostenart = new RadObservableCollection<DataReisekostenStammKostenart>();
      TableKostengruppe = new RadObservableCollection<DataReisekostenStammKostengruppe>();
      TableReiseTage = new RadObservableCollection<DataReisekostenClientReiseTag>();
      TableZahlungsarten = new RadObservableCollection<DataReisekostenZahlungsart>();
      TableReisearten = new RadObservableCollection<DataReisekostenStammReiseart>();
      TableSonderpauschalen = new RadObservableCollection<DataReisekostenStammSonderpauschale>();
      TableWaehrungen = new RadObservableCollection<DataReisekostenStammWaehrung>();
      TableReisebestandteile = new RadObservableCollection<IReisekostenReisebestandteil>();
      TableReisezielgruppen = new RadObservableCollection<DataReisekostenStammReisezielgruppe>();
      TableUmsatzsteuerschluessel = new RadObservableCollection<DataReisekostenStammLandUstSteuerschluessel>();
      TableAutosuggestKennzeichen = new RadObservableCollection<DataLohnAutosuggest>();
      TableAutosuggestReisezweck = new RadObservableCollection<DataLohnAutosuggest>();

      // The command flags start off; CheckButtons sets them once a trip has been loaded.
      IsFestschreibenEnabled = false;
      IsFestschreibenUndoEnabled = false;
      IsEingabeBeendetEnabled = false;
      IsEingabeBeendetUndoEnabled = false;
      IsHinweiseVisible = false;
      IsGeprueftVisible = false;
      // A null dialog reference means that no modeless dialog of that kind is open;
      // ReisebestandteilBearbeiten and CheckVma test these references before they open one.
      ReiseKreditkartenabrechnungNeu = null;
      ReiseVma = null;
      // The access rights stay empty until Init or InitReiseAnlegen passes a result to them.
      _zugriffsrechte = new MyZugriffsrechte();

      _result = null;
    }

    /// <summary>
    /// Loads a trip result into the model. With isInitAll false, only the trip, its components and
    /// its days are reloaded and the master data lists are kept; EndRefresh calls it that way. A
    /// null result reaches the Replace calls as null arguments and skips the AddRange blocks.
    /// </summary>
    public void Init(LohnResult result, bool isInitAll)
    {
      // The component and day lists are cleared first because further down they are rebuilt with
      // AddRange rather than replaced.
      TableReiseTage.Clear();
      TableReisebestandteile.Clear();
      // AktReise is updated in place with CopyFrom rather than replaced, so dialogs and bindings
      // that hold the same object see the new values.
      AktReise.CopyFrom(result?.ReisekostenInsertReise);
      if (isInitAll)
      {
        TableAutosuggestKennzeichen.Clear();
        TableAutosuggestReisezweck.Clear();
        TableKost.Replace(result?.ReisekostenStammKost);
        TableKostenart.Replace(result?.ReisekostenStammKostenart);
        TableKostengruppe.Replace(result?.ReisekostenStammKostengruppe);
        TableKunden.Replace(result?.ReisekostenStammDebitoren);
        TableLaender.Replace(result?.ReisekostenStammOrt);
        TableLieferanten.Replace(result?.ReisekostenStammKreditoren);
        TableProjekte.Replace(result?.ReisekostenStammProjekt);
        TableReisearten.Replace(result?.ReisekostenStammReiseart);
        TableReiseziele.Replace(result?.ReisekostenStammReiseziel);
        TableReisezielgruppen.Replace(result?.ReisekostenStammReisezielgruppe);
        TableSonderpauschalen.Replace(result?.ReisekostenStammSonderpauschale);
        TableUmsatzsteuerschluessel.Replace(result?.LandUstSteuerschluessel);
        // Currencies are replaced like the other master data lists.
        TableWaehrungen.Replace(result?.ReisekostenStammWaehrung);
        // The payment types are taken from AktReise, so this line depends on the CopyFrom above
        // having run first.
        TableZahlungsarten.Replace(AktReise.Zahlungsarten);
        // Both autosuggest lists are filtered out of the same LohnAutosuggest list by Feld;
        // entries with any other Feld value are dropped.
        if (result?.LohnAutosuggest != null)
          TableAutosuggestReisezweck.AddRange(result.LohnAutosuggest.FindAll(a => a.Feld == DataLohnAutosuggest.eFeld.Reisezweck));
        if (result?.LohnAutosuggest != null)
          TableAutosuggestKennzeichen.AddRange(result.LohnAutosuggest.FindAll(a => a.Feld == DataLohnAutosuggest.eFeld.Autokennzeichen));
      }

      // Hotel, Beleg and Reise rows are merged into one list for the component grid.
      List<IReisekostenReisebestandteil> arBeleg = new List<IReisekostenReisebestandteil>();
      if (result?.ReisekostenReiseHotel != null)
        arBeleg.AddRange(result.ReisekostenReiseHotel);
      if (result?.ReisekostenReiseBeleg != null)
        arBeleg.AddRange(result.ReisekostenReiseBeleg);
      if (result?.ReisekostenReiseReise != null)
        arBeleg.AddRange(result.ReisekostenReiseReise);
      // Day rows join the component list only while ReiseVma is null; TableReiseTage below
      // receives them in either case.
      if (result?.ReisekostenReiseTage != null && ReiseVma == null)
        arBeleg.AddRange(result.ReisekostenReiseTage);
      // Sorted by DesktopSortierung, with ties broken by TextBlau, so rows of different kinds
      // interleave by that number rather than being grouped by kind.
      var aliste = arBeleg.OrderBy(r => r.DesktopSortierung).ThenBy(r => r.TextBlau);
      TableReisebestandteile.AddRange(aliste);
      if (result?.ReisekostenReiseTage != null)
        TableReiseTage.AddRange(result.ReisekostenReiseTage);

      // The rights are refreshed from the same result before CheckButtons runs, because
      // CheckButtons reads them.
      _zugriffsrechte.Init(result);
      CheckButtons();
    }

    // ***********************************
    // Initialisierungen der Reise-Anlagen
    // ***********************************
    public void InitReiseAnlegen()
    {
      // Prepares the model for creating a new trip. Only the lists the creation form needs are
      // cleared. InitReisekostenReise is keyed by the employee number already held in AktReise,
      // and each list is filled only when the result carries it, so a missing list stays empty.
      // CheckButtons is not called here.
      TableReisearten.Clear();
      TableReiseziele.Clear();
      TableLaender.Clear();
      TableReisezielgruppen.Clear();
      TableAutosuggestReisezweck.Clear();
      {
        LohnRequest request = new LohnRequest();
        request.InternetMandantMitarbeiterLfdNr = AktReise.FkInternetMandantMitarbeiterLfdNr;
        LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InitReisekostenReise, request);
        // The template trip is copied only when it is present, so a failed call leaves AktReise as
        // it was.
        if (result?.ReisekostenInsertReise != null)
          AktReise.CopyFrom(result.ReisekostenInsertReise);
        if (result?.ReisekostenStammReiseart != null)
          TableReisearten.AddRange(result.ReisekostenStammReiseart);
        if (result?.ReisekostenStammReiseziel != null)
          TableReiseziele.AddRange(result.ReisekostenStammReiseziel);
        if (result?.ReisekostenStammReisezielgruppe != null)
          TableReisezielgruppen.AddRange(result.ReisekostenStammReisezielgruppe);
        if (result?.ReisekostenStammOrt != null)
          TableLaender.AddRange(result.ReisekostenStammOrt);
        if (result?.LohnAutosuggest != null)
          TableAutosuggestReisezweck.AddRange(result.LohnAutosuggest.FindAll(a => a.Feld == DataLohnAutosuggest.eFeld.Reisezweck));
        _zugriffsrechte.Init(result);
      }
    }

    // Reiseeingabe aktualisieren
    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
      // Only fetches the trip by its ReisekostenReiseStammLfdNr into _result and touches no
      // collection; EndRefresh has to follow to apply it.
      LohnRequest request = new LohnRequest() { QueryParamKey1 = AktReise.ReisekostenReiseStammLfdNr };
      _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectReisekostenReise, request);
    }

    // Hintergrundseite vor Anzeige füllen
    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
      // Applies the fetched result without reloading the master data and clears the preview. It
      // then raises the change for IsKreditkartenabrechnungVorhanden, which is computed and has no
      // setter to notify by itself. _result is cleared last, so a later EndRefresh cannot apply it
      // twice.
      Init(_result, false);
      if (MyViewer != null)
        MyViewer.DmsDocumentBase = null;
      OnPropertyChanged("IsKreditkartenabrechnungVorhanden");
      _result = null;
    }

    /// <summary>
    /// Shows a component's PDF in the parent's viewer. When there is no viewer, as under
    /// DlgReiseNeu, nothing happens, and a null component clears the preview. The document is
    /// identified by VorschauId, with a fixed file name and the Pdf format.
    /// </summary>
    public void SelectVorschau(IReisekostenReisebestandteil data)
    {
      if (MyViewer == null)
        return;
      if (data == null)
      {
        MyViewer.DmsDocumentBase = null;
        return;
      }
      DataDmsDocumentBase ddd = new DataDmsDocumentBase();
      ddd.Id = data.VorschauId;
      ddd.Dateiformat = MyGlobalEnums.eDateiformat.Pdf;
      ddd.Dateiname = "reisekosten.pdf";
      MyViewer.DmsDocumentBase = ddd;
    }

    /// <summary>
    /// Opens DlgReiseVma modeless, at most one at a time, and skips trips flagged
    /// IsKeinVerpflegungsmehraufwand. ReiseVma is set before RefreshData, so a reload that goes
    /// through Init leaves the day rows out of the component list while the dialog exists.
    /// </summary>
    public void CheckVma()
    {
      if (ReiseVma != null || AktReise.IsKeinVerpflegungsmehraufwand)
        return;
      ReiseVma = new DlgReiseVma(this);
      ReiseVma.Show();
      RefreshData();
    }

    /// <summary>
    /// Opens the editor for one component. The row first takes IsAuslaendischeUstErfassen from the
    /// trip and is then reloaded from the server; if the server returns no row, the method stops
    /// without opening a dialog. Each kind picks its dialog by Art or Belegart, and a dialog
    /// reports a save through a non-null result object. On save the row is updated and the parent
    /// refreshed. On cancel a row with isNew true, just created by an Insert method, is removed
    /// again.
    /// </summary>
    public void ReisebestandteilBearbeiten(IReisekostenReisebestandteil zeile, bool isNew)
    {
      if (zeile == null)
        return;
      zeile.IsAuslaendischeUstErfassen = AktReise.IsAuslaendischeUstErfassen;
      // Hotels
      if (zeile is DataReisekostenReiseHotel)
      {
        DataReisekostenReiseHotel aktReiseHotel = null;
        DataDmsDocumentReise datei;
        DataReisekostenReiseHotel data = zeile as DataReisekostenReiseHotel;
        // SelectReiseHotel overwrites data in place with the server copy and returns the attached
        // file, if there is one, for the dialog.
        if (!SelectReiseHotel(data, out datei))
          return;
        if (data.Art == DataReisekostenReiseHotel.eArt.Uebernachtung)
        {
          DlgReiseHotelNeu dlg = new DlgReiseHotelNeu(this, data, datei);
          dlg.ShowDialog();
          aktReiseHotel = dlg.AktReiseHotel;
        }
        else if (data.Art == DataReisekostenReiseHotel.eArt.Bewirtung)
        {
          DlgReiseRestaurantNeu dlg = new DlgReiseRestaurantNeu(this, data, datei);
          dlg.ShowDialog();
          aktReiseHotel = dlg.AktReiseHotel;
        }
        // An Art other than Uebernachtung or Bewirtung opens no dialog and leaves aktReiseHotel
        // null, so it is handled like a cancel.
        if (aktReiseHotel != null)
          UpdateReiseHotel(aktReiseHotel, true);
        else if (isNew)
          RemoveReiseHotel(data);
      }

      // DataReisekostenReiseBeleg
      if (zeile is DataReisekostenReiseBeleg)
      {
        DataReisekostenReiseBeleg aktReiseBeleg = null;
        DataDmsDocumentReise datei;
        DataReisekostenReiseBeleg data = zeile as DataReisekostenReiseBeleg;
        if (!SelectReiseBeleg(data, out datei))
          return;
        if (data.Belegart == DataReisekostenReiseBeleg.eBelegart.Beleg)
        {
          DlgReiseBelegNeu dlg = new DlgReiseBelegNeu(this, data, datei);
          dlg.ShowDialog();
          aktReiseBeleg = dlg.AktReiseBeleg;
        }
        else if (data.Belegart == DataReisekostenReiseBeleg.eBelegart.Eigenbeleg)
        {
          DlgReiseEigenbelegNeu dlg = new DlgReiseEigenbelegNeu(this, data);
          dlg.ShowDialog();
          aktReiseBeleg = dlg.AktReiseBeleg;
        }
        else if (data.Belegart == DataReisekostenReiseBeleg.eBelegart.Rueckzahlung)
        {
          DlgReiseRueckzahlungNeu dlg = new DlgReiseRueckzahlungNeu(this, data, datei);
          dlg.ShowDialog();
          aktReiseBeleg = dlg.AktReiseBeleg;
        }
        else if (data.Belegart == DataReisekostenReiseBeleg.eBelegart.Kreditkarte)
        {
          // Kreditkarte rows use one modeless dialog, and a request made while that dialog is open
          // is ignored, even for a new row.
          if (ReiseKreditkartenabrechnungNeu != null)
            return;
          ReiseKreditkartenabrechnungNeu = new DlgReiseKreditkartenabrechnungNeu(this, data, datei, isNew);
          ReiseKreditkartenabrechnungNeu.Show();
          // Returning here skips the update and remove steps below; the modeless dialog receives
          // isNew together with the row.
          return;
        }

        if (aktReiseBeleg != null)
          UpdateReiseBeleg(aktReiseBeleg, true);
        else if (isNew)
          RemoveReiseBeleg(data);
      }

      // Reisen
      if (zeile is DataReisekostenReiseReise)
      {
        DataReisekostenReiseReise aktReiseReise = null;
        DataDmsDocumentReise datei;
        DataReisekostenReiseReise data = zeile as DataReisekostenReiseReise;
        if (!SelectReiseReise(data, out datei))
          return;
        // Zugfahrt, Busfahrt, Flugreise, Mietwagen, Oepnv and Taxi share one dialog that receives
        // the file; the two car groups below are given no file.
        if (data.Art == DataReisekostenReiseReise.eArt.Zugfahrt ||
               data.Art == DataReisekostenReiseReise.eArt.Busfahrt ||
               data.Art == DataReisekostenReiseReise.eArt.Flugreise ||
               data.Art == DataReisekostenReiseReise.eArt.Mietwagen ||
               data.Art == DataReisekostenReiseReise.eArt.Oepnv ||
               data.Art == DataReisekostenReiseReise.eArt.Taxi)
        {
          DlgReiseReisekostenNeu dlg = new DlgReiseReisekostenNeu(this, data, datei);
          dlg.ShowDialog();
          aktReiseReise = dlg.AktReiseReise;
        }
        else if ((data.Art == DataReisekostenReiseReise.eArt.Dienstfahrt ||
                data.Art == DataReisekostenReiseReise.eArt.ErsteTaetigkeitsstaette ||
                data.Art == DataReisekostenReiseReise.eArt.Familienheimfahrt))
        {
          DlgReisePrivatPkwNeu dlg = new DlgReisePrivatPkwNeu(this, data);
          dlg.ShowDialog();
          aktReiseReise = dlg.AktReiseReise;
        }
        else if (data.Art == DataReisekostenReiseReise.eArt.FirmenwagenDienstfahrt ||
                   data.Art == DataReisekostenReiseReise.eArt.FirmenwagenErsteTaetigkeitsstaette ||
                   data.Art == DataReisekostenReiseReise.eArt.FirmenwagenFamilienheimfahrt)
        {
          DlgReiseFirmenwagenNeu dlg = new DlgReiseFirmenwagenNeu(this, data);
          dlg.ShowDialog();
          aktReiseReise = dlg.AktReiseReise;
        }
        // Uses the same save-or-discard rule as Hotel and Beleg rows. Day rows, which are tested
        // next, open a modal DlgReiseVma and get no update or remove step here.
        if (aktReiseReise != null)
          UpdateReiseReise(aktReiseReise, true);
        else if (isNew)
          RemoveReiseReise(data);
      }

      // Tage
      if (zeile is DataReisekostenClientReiseTag)
        new DlgReiseVma(this).ShowDialog();
    }

    /// <summary>
    /// Deletes a component on the server according to its concrete type and then refreshes once.
    /// Day rows match no branch, so for them only the refresh runs.
    /// </summary>
    public void ReisebestandteilLoeschen(IReisekostenReisebestandteil zeile)
    {
      if (zeile == null)
        return;
      if (zeile is DataReisekostenReiseHotel)
        RemoveReiseHotel(zeile as DataReisekostenReiseHotel);
      // DataReisekostenReiseBeleg
      if (zeile is DataReisekostenReiseBeleg)
        RemoveReiseBeleg(zeile as DataReisekostenReiseBeleg);
      // Reisen
      if (zeile is DataReisekostenReiseReise)
        RemoveReiseReise(zeile as DataReisekostenReiseReise);
      RefreshData();
    }

    /// <summary>
    /// Has the server compute the payout of a Reise row and copies only BetragAuszahlen from the
    /// first returned row. The other fields of zeile stay as they are, and an empty result changes
    /// nothing.
    /// </summary>
    public void OnReiseRecalc(DataReisekostenReiseReise zeile)
    {
      LohnRequest request = new LohnRequest() { ReisekostenReiseReise = zeile };
      LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.CalcReisekostenReiseReise, request);
      List<DataReisekostenReiseReise> aliste = result?.ReisekostenReiseReise;
      if (aliste != null && aliste.Count > 0)
        zeile.BetragAuszahlen = aliste[0].BetragAuszahlen;
    }

    /// <summary>
    /// The OnAdd methods map an action to a kind and go through InsertReiseReise, InsertReiseHotel
    /// or InsertReiseBeleg, so each new row is created on the server first and then edited with
    /// isNew true.
    /// </summary>
    public void OnAddAirplane()
    {
      InsertReiseReise(DataReisekostenReiseReise.eArt.Flugreise);
    }

    public void OnAddBus()
    {
      InsertReiseReise(DataReisekostenReiseReise.eArt.Busfahrt);
    }

    /// <summary>
    /// Starts as FirmenwagenDienstfahrt; the dialog that ReisebestandteilBearbeiten opens for it
    /// also handles the other two Firmenwagen kinds.
    /// </summary>
    public void OnAddFirmenwagen()
    {
      InsertReiseReise(DataReisekostenReiseReise.eArt.FirmenwagenDienstfahrt);
    }

    public void OnAddHotel()
    {
      InsertReiseHotel(DataReisekostenReiseHotel.eArt.Uebernachtung);
    }

    public void OnAddInvoice()
    {
      InsertReiseBeleg(DataReisekostenReiseBeleg.eBelegart.Beleg);
    }

    public void OnAddCreditCard()
    {
      InsertReiseBeleg(DataReisekostenReiseBeleg.eBelegart.Kreditkarte);
    }

    public void OnAddMeal()
    {
      InsertReiseHotel(DataReisekostenReiseHotel.eArt.Bewirtung);
    }

    /// <summary>
    /// Starts as Dienstfahrt, one of the three kinds that are routed to DlgReisePrivatPkwNeu.
    /// </summary>
    public void OnAddPrivatwagen()
    {
      InsertReiseReise(DataReisekostenReiseReise.eArt.Dienstfahrt);
    }

    public void OnAddRentalCar()
    {
      InsertReiseReise(DataReisekostenReiseReise.eArt.Mietwagen);
    }

    public void OnAddLocalPublicTransport()
    {
      InsertReiseReise(DataReisekostenReiseReise.eArt.Oepnv);
    }

    public void OnAddTaxi()
    {
      InsertReiseReise(DataReisekostenReiseReise.eArt.Taxi);
    }

    public void OnAddTrain()
    {
      InsertReiseReise(DataReisekostenReiseReise.eArt.Zugfahrt);
    }

    public void OnAddSelfCertification()
    {
      InsertReiseBeleg(DataReisekostenReiseBeleg.eBelegart.Eigenbeleg);
    }

    public void OnRueckzahlung()
    {
      InsertReiseBeleg(DataReisekostenReiseBeleg.eBelegart.Rueckzahlung);
    }

    /// <summary>
    /// Opens DlgReiseVma modally; this instance is separate from the modeless one tracked in
    /// ReiseVma.
    /// </summary>
    public void OnVma()
    {
      new DlgReiseVma(this).ShowDialog();
    }

    /// <summary>
    /// Releases the trip after input. When IsVmaBeimReiseAbschliessenAnzeigen is set, DlgReiseVma
    /// is shown first, except for the Ausgabenbeleg and FahrtWohnungArbeit templates, and closing
    /// it without IsSpeichern stops the release. The trip is saved before the ReisekostenFreigeben
    /// command, and FestschreibenHelper can still stop at its confirmation.
    /// </summary>
    public void OnEingabeBeendet()
    {
      bool isFreigabe = AktReise.IsVmaBeimReiseAbschliessenAnzeigen;
      if (AktReise.EingabeTemplate == DataReisekostenReiseStamm.eEingabeTemplate.Ausgabenbeleg ||
        AktReise.EingabeTemplate == DataReisekostenReiseStamm.eEingabeTemplate.FahrtWohnungArbeit)
        isFreigabe = false;
      if (isFreigabe)
      {
        DlgReiseVma dlg = new DlgReiseVma(this);
        dlg.ShowDialog();
        if (!dlg.IsSpeichern)
          return;
      }
      ReiseSpeichern();
      FestschreibenHelper(LohnRequest.eCommand.ReisekostenFreigeben);
    }

    /// <summary>
    /// The undo commands save nothing and skip the confirmation in FestschreibenHelper.
    /// </summary>
    public void OnEingabeBeendetUndo()
    {
      FestschreibenHelper(LohnRequest.eCommand.ReisekostenFreigebenZuruecksetzen);
    }

    /// <summary>
    /// Saves the trip header before the status command. ReiseSpeichern does nothing once
    /// IsFestgeschrieben is set.
    /// </summary>
    public void OnFestschreiben()
    {
      ReiseSpeichern();
      FestschreibenHelper(LohnRequest.eCommand.ReisekostenFestschreiben);
    }

    public void OnFestschreibenUndo()
    {
      FestschreibenHelper(LohnRequest.eCommand.ReisekostenFestschreibenZuruecksetzen);
    }

    public void OnGeprueft()
    {
      ReiseSpeichern();
      FestschreibenHelper(LohnRequest.eCommand.ReisekostenSachlichGeprueft);
    }

    public void OnGeprueftUndo()
    {
      FestschreibenHelper(LohnRequest.eCommand.ReisekostenSachlichGeprueftZuruecksetzen);
    }

    /// <summary>
    /// Derives the command flags from three exclusive trip states: IsFestgeschrieben,
    /// IsEingabeAbgeschlossen, or still open. Example: an IsEingabeAbgeschlossen trip with a
    /// DatumSachlichePruefung set, seen by a user who holds ReisekostenUserFestschreiben, gets
    /// Festschreiben and GeprueftUndo enabled and Geprueft disabled.
    /// </summary>
    public void CheckButtons()
    {
      // Buttons zuruecksetzen
      IsFestschreibenEnabled = false;
      // The enabled flags are reset first, so a flag from an earlier state cannot stay set.
      IsFestschreibenUndoEnabled = false;
      IsEingabeBeendetEnabled = false;
      IsEingabeBeendetUndoEnabled = false;
      // The visibility of the Geprueft buttons depends only on this trip flag; the states below
      // only enable them.
      IsGeprueftVisible = AktReise.IsSachlichePruefungErforderlich;
      IsGeprueftEnabled = false;
      IsGeprueftUndoEnabled = false;
      // Buttons nach Status setzen
      if (AktReise.IsFestgeschrieben)
      {
        // A trip with IsFestgeschrieben set allows only FestschreibenUndo, and only with the
        // matching right.
        if (_zugriffsrechte.IsAccess("Lohn#Reisekosten#ReisekostenUserFestschreibenUndo"))
          IsFestschreibenUndoEnabled = true;
      }
      else if (AktReise.IsEingabeAbgeschlossen)
      {
        if (_zugriffsrechte.IsAccess("Lohn#Reisekosten#ReisekostenUserFestschreiben"))
        {
          IsFestschreibenEnabled = true;
          // A date later than DateTime.MinValue counts as already checked, so it enables the undo
          // instead of the check.
          if(AktReise.DatumSachlichePruefung > DateTime.MinValue)
            IsGeprueftUndoEnabled = true;
          else
            IsGeprueftEnabled = true;
        }
        // FreigebenUndo needs its own right, independent of the Festschreiben right above.
        if (_zugriffsrechte.IsAccess("Lohn#Reisekosten#ReisekostenUserFreigebenUndo"))
          IsEingabeBeendetUndoEnabled = true;
      }
      else
      {
        if (_zugriffsrechte.IsAccess("Lohn#Reisekosten#ReisekostenUserFreigeben"))
          IsEingabeBeendetEnabled = true;
      }
      // The hints are shown whenever Plausibilitaetspruefungen has entries, whatever the trip
      // state.
      IsHinweiseVisible = AktReise.Plausibilitaetspruefungen.Count > 0;
    }

    public void OnRecalc(DataReisekostenReiseBeleg aktBeleg)
    {
      if (aktBeleg == null)
        return;
      decimal aktEigenanteil = 0;
      // A Rueckzahlung uses only position 1, negated, so 50 becomes -50, and its Eigenanteil stays
      // 0.
      if (aktBeleg.Belegart == DataReisekostenReiseBeleg.eBelegart.Rueckzahlung)
        aktBeleg.BetragSummeWaehrung = -aktBeleg.BetragPosition1;
      else
      {
        // Sums up to three positions as gross amounts; CalcUst returns 0 for a position without a
        // Kostenart.
        aktBeleg.BetragSummeWaehrung =
        CalcUst(aktBeleg, aktBeleg.FkReisekostenStammKostenart1LfdNr, aktBeleg.BetragPosition1, aktBeleg.FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr) +
        CalcUst(aktBeleg, aktBeleg.FkReisekostenStammKostenart2LfdNr, aktBeleg.BetragPosition2, aktBeleg.FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr) +
        CalcUst(aktBeleg, aktBeleg.FkReisekostenStammKostenart3LfdNr, aktBeleg.BetragPosition3, aktBeleg.FkReisekostenStammLandUstSteuerschluesselPosition3LfdNr);
        // The Eigenanteil is the gross sum of the positions whose Kostenart is in
        // KostenartenOhneErstattung. Example: position 1 with net 100 and a 19 percent key gives
        // 119 in both sums when its Kostenart is on that list, and 119 with an Eigenanteil of 0
        // when it is not.
        aktEigenanteil =
        CalcUst2(aktBeleg, aktBeleg.FkReisekostenStammKostenart1LfdNr, aktBeleg.BetragPosition1, aktBeleg.FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr) +
        CalcUst2(aktBeleg, aktBeleg.FkReisekostenStammKostenart2LfdNr, aktBeleg.BetragPosition2, aktBeleg.FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr) +
        CalcUst2(aktBeleg, aktBeleg.FkReisekostenStammKostenart3LfdNr, aktBeleg.BetragPosition3, aktBeleg.FkReisekostenStammLandUstSteuerschluesselPosition3LfdNr);
      }
      // The shared overload converts the total to euros and sets the payout.
      OnRecalc(aktBeleg, aktEigenanteil);
    }

    /// <summary>
    /// Recalculates a Hotel row. Each amount field is added with its own Sonderfunktion and VAT key
    /// into aktBetrag, and the fields whose Sonderfunktion is in BestandteileOhneErstattung are
    /// added to betragEigenanteil as well.
    /// </summary>
    public void OnRecalc(DataReisekostenReiseHotel aktHotel)
    {
      if (aktHotel == null)
        return;
      decimal aktBetrag = 0;
      decimal betragEigenanteil = 0;
      CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisFlughafentransfer, aktHotel.BetragFlughafentransfer, aktHotel.FkReisekostenStammLandUstSteuerschluesselFlughafentransferLfdNr);
      CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisKommunikationskosten, aktHotel.BetragKommunikationskosten, aktHotel.FkReisekostenStammLandUstSteuerschluesselKommunikationskostenLfdNr);
      CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisKurtaxe, aktHotel.BetragKurtaxe, aktHotel.FkReisekostenStammLandUstSteuerschluesselKurtaxeLfdNr);
      CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisMinibar, aktHotel.BetragMinibar, aktHotel.FkReisekostenStammLandUstSteuerschluesselMinibarLfdNr);
      CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisParken, aktHotel.BetragParken, aktHotel.FkReisekostenStammLandUstSteuerschluesselParkenLfdNr);
      CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisServicepauschale, aktHotel.BetragServicepauschale, aktHotel.FkReisekostenStammLandUstSteuerschluesselServicepauschaleLfdNr);
      CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisSonstiges, aktHotel.BetragSonstiges1, aktHotel.FkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr);
      CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisSonstiges, aktHotel.BetragSonstiges2, aktHotel.FkReisekostenStammLandUstSteuerschluesselSonstiges2LfdNr);
      // Trinkgeld and, two lines below, BetragEigenanteil are passed 0 as their VAT key instead of
      // a key field.
      CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisTrinkgeld, aktHotel.BetragTrinkgeld, 0);
      CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisUebernachtung, aktHotel.BetragUebernachtung, aktHotel.FkReisekostenStammLandUstSteuerschluesselUebernachtungLfdNr);
      // BetragEigenanteil is classed as KostLogisEigenanteil, so it counts toward the Eigenanteil
      // only when that Sonderfunktion is in BestandteileOhneErstattung.
      CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisEigenanteil, aktHotel.BetragEigenanteil, 0);
      // The meal and drink amounts change class with the row: KostLogisFruehstueck for
      // Uebernachtung, KostLogisBewirtungskosten when IsBewirtungsbeleg is set, and
      // KostLogisMahlzeit otherwise. BestandteileOhneErstattung is checked against that class.
      if (aktHotel.Art == DataReisekostenReiseHotel.eArt.Uebernachtung)
      {
        CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisFruehstueck, aktHotel.BetragMahlzeit, aktHotel.FkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr);
        CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisFruehstueck, aktHotel.BetragGetraenke, aktHotel.FkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr);
      }
      else if (aktHotel.IsBewirtungsbeleg)
      {
        CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisBewirtungskosten, aktHotel.BetragMahlzeit, aktHotel.FkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr);
        CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisBewirtungskosten, aktHotel.BetragGetraenke, aktHotel.FkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr);
      }
      else
      {
        CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisMahlzeit, aktHotel.BetragMahlzeit, aktHotel.FkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr);
        CalcUst(aktHotel, ref aktBetrag, ref betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion.KostLogisMahlzeit, aktHotel.BetragGetraenke, aktHotel.FkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr);
      }
      // The gross sum in the receipt currency is stored before the shared step converts it.
      aktHotel.BetragSummeWaehrung = aktBetrag;
      OnRecalc(aktHotel, betragEigenanteil);
    }

    /// <summary>
    /// Reise rows have two positions, each with its own Sonderfunktion, and go through the same
    /// summing and conversion as Hotel rows.
    /// </summary>
    public void OnRecalc(DataReisekostenReiseReise aktReise)
    {
      if (aktReise == null)
        return;
      decimal aktBetrag = 0;
      decimal betragEigenanteil = 0;
      CalcUst(aktReise, ref aktBetrag, ref betragEigenanteil, aktReise.SonderfunktionPosition1, aktReise.BetragPosition1, aktReise.FkReisekostenStammLandUstSteuerschluesselPosition1LfdNr);
      CalcUst(aktReise, ref aktBetrag, ref betragEigenanteil, aktReise.SonderfunktionPosition2, aktReise.BetragPosition2, aktReise.FkReisekostenStammLandUstSteuerschluesselPosition2LfdNr);
      aktReise.BetragSummeWaehrung = aktBetrag;
      OnRecalc(aktReise, betragEigenanteil);
    }

    /// <summary>
    /// Shared last step of the recalculation. It converts the currency total to euros, scales the
    /// Eigenanteil by the same rate, adds bank fees for foreign currency and sets the payout. The
    /// rate is chosen in this order: IsEuro uses 1, a non-zero BetragSummeEuroManuell comes before
    /// the stored Wechselkurs, and Wechselkurs comes last. Example: 110 at a Wechselkurs of 1.1
    /// gives 100 euros, and an Eigenanteil of 22 becomes 20.
    /// </summary>
    private void OnRecalc(IReisekostenReisebestandteilFremdwaehrung bestandteil, decimal betragEigenanteil)
    {
      // If none of the branches below applies, the rate stays 0, BetragSummeEuro keeps its earlier
      // value and the Eigenanteil is not converted.
      decimal wechselkurs = 0;
      if (bestandteil.IsEuro)
      {
        bestandteil.BetragSummeEuro = bestandteil.BetragSummeWaehrung;
        wechselkurs = 1;
      }
      else if (Math.Abs(bestandteil.BetragSummeEuroManuell) > 0)
      {
        bestandteil.BetragSummeEuro = bestandteil.BetragSummeEuroManuell;
        // The rate is derived back as currency per euro: 110 against a manual 100 gives 1.1, so
        // the Eigenanteil is scaled the same way as with a stored rate.
        wechselkurs = bestandteil.BetragSummeWaehrung / bestandteil.BetragSummeEuroManuell;
      }
      else if (Math.Abs(bestandteil.Wechselkurs) > 0)
      {
        bestandteil.BetragSummeEuro = bestandteil.BetragSummeWaehrung / bestandteil.Wechselkurs;
        wechselkurs = bestandteil.Wechselkurs;
      }
      // This guard keeps a zero rate from being used as a divisor.
      if (Math.Abs(wechselkurs) > 0)
        betragEigenanteil /= wechselkurs;
      // Bankgebuehren setzen
      bestandteil.BankgebuehrenProzent = 0;
      // Bank fees apply only to foreign-currency rows that are not RechnungFirma. The fee fraction
      // comes from the matching payment type entry; with several matches the last one wins, and
      // with none it stays 0.
      if (bestandteil.Zahlungsart != DataReisekostenStammReisekostenrichtlinie.eZahlungsart.RechnungFirma && !bestandteil.IsEuro)
      {
        foreach (DataReisekostenZahlungsart zahlungsart in AktReise.Zahlungsarten)
          if (zahlungsart.Zahlungsart == bestandteil.Zahlungsart)
            bestandteil.BankgebuehrenProzent = zahlungsart.ZuschlagBankgebuehren;
        // The fee raises the total and the Eigenanteil alike: with 0.02, 100 euros become 102 and
        // an Eigenanteil of 20 becomes 20.4.
        bestandteil.BetragSummeEuro += bestandteil.BetragSummeEuro * bestandteil.BankgebuehrenProzent;
        betragEigenanteil += betragEigenanteil * bestandteil.BankgebuehrenProzent;
      }
      // The payout is the euro total minus BetragAnzahlung minus the Eigenanteil. Continuing the
      // example with an advance of 50: 102 - 50 - 20.4 = 31.6. The result is negative when the
      // advance and the Eigenanteil exceed the total.
      bestandteil.BetragAuszahlen = bestandteil.BetragSummeEuro - bestandteil.BetragAnzahlung - betragEigenanteil;
      // Overrides the computed payout: an invoice the company pays is never paid out.
      if (bestandteil.Zahlungsart == DataReisekostenStammReisekostenrichtlinie.eZahlungsart.RechnungFirma)
    bestandteil.BetragAuszahlen = 0;
      else
      {
        // A payment type with IsAuszahlungLohn false also gives a payout of 0, while the euro
        // total and fees set above stay as they are.
        foreach (DataReisekostenZahlungsart zahlungsart in AktReise.Zahlungsarten)
          if (zahlungsart.Zahlungsart == bestandteil.Zahlungsart && !zahlungsart.IsAuszahlungLohn)
            bestandteil.BetragAuszahlen = 0;
      }
      // The amount passed on is the full euro total including fees, or 0 when IsWeiterberechnen is
      // false.
      bestandteil.BetragWeiterberechnen = bestandteil.IsWeiterberechnen ? bestandteil.BetragSummeEuro : 0;
    }

    /// <summary>
    /// Adds one amount to the running gross sum, and also to betragEigenanteil when its
    /// Sonderfunktion is in BestandteileOhneErstattung. A net amount is grossed up with the
    /// matching key unless that key is BetraegeImmerBrutto; a key that matches no entry leaves the
    /// amount as entered.
    /// </summary>
    private void CalcUst(IReisekostenReisebestandteilFremdwaehrung aktBestandteil, ref decimal betragSummeWaehrung, ref decimal betragEigenanteil, DataReisekostenStammLohnart.eSonderfunktion sonderfunktion, decimal betrag, int ustSchluessel)
    {
      if (aktBestandteil.IsBetraegeSindNetto)
      {
        // Keys are matched against TableUmsatzsteuerschluessel, which Init fills only when
        // isInitAll is true; with an empty table, net amounts stay net.
        foreach (DataReisekostenStammLandUstSteuerschluessel aktLandSteuerschluessel in TableUmsatzsteuerschluessel)
          if (aktLandSteuerschluessel.ReisekostenStammLandUstSteuerschluesselLfdNr == ustSchluessel &&
            aktLandSteuerschluessel.ArtUmsatzsteuerschluessel != DataReisekostenStammLandUstSteuerschluessel.eArtUmsatzsteuerschluessel.BetraegeImmerBrutto)
            betrag *= 1 + aktLandSteuerschluessel.ProzentUmsatzsteuer;
      }
      betragSummeWaehrung += betrag;
      // The Eigenanteil uses the grossed-up amount, so a net 50 at 19 percent adds 59.5 to both
      // sums when its Sonderfunktion is on the list.
      if (AktReise.BestandteileOhneErstattung.Contains(sonderfunktion))
        betragEigenanteil += betrag;
    }

    /// <summary>
    /// Returns the gross value of one Beleg position. A Kostenart number below 1 gives 0 whatever
    /// the amount. Gross rows, and keys that match no entry, return the amount unchanged.
    /// </summary>
    private decimal CalcUst(IReisekostenReisebestandteilFremdwaehrung aktBestandteil, int reisekostenStammKostenartLfdNr, decimal betrag, int ustSchluessel)
    {
      if (reisekostenStammKostenartLfdNr < 1)
        return 0;
      if (!aktBestandteil.IsBetraegeSindNetto)
        return betrag;
      // Returns at the first entry that matches the key and is not BetraegeImmerBrutto: 100 at
      // 0.19 gives 119.
      foreach (DataReisekostenStammLandUstSteuerschluessel aktLandSteuerschluessel in TableUmsatzsteuerschluessel)
        if (aktLandSteuerschluessel.ReisekostenStammLandUstSteuerschluesselLfdNr == ustSchluessel &&
          aktLandSteuerschluessel.ArtUmsatzsteuerschluessel != DataReisekostenStammLandUstSteuerschluessel.eArtUmsatzsteuerschluessel.BetraegeImmerBrutto)
          return betrag * (1 + aktLandSteuerschluessel.ProzentUmsatzsteuer);
      return betrag;
    }

    /// <summary>
    /// Returns the gross value only when the Kostenart is in KostenartenOhneErstattung and 0
    /// otherwise; OnRecalc sums these values as the Eigenanteil.
    /// </summary>
    private decimal CalcUst2(IReisekostenReisebestandteilFremdwaehrung aktBestandteil, int reisekostenStammKostenartLfdNr, decimal betrag, int ustSchluessel)
    {
      if (!AktReise.KostenartenOhneErstattung.Contains(reisekostenStammKostenartLfdNr))
        return 0;
      return CalcUst(aktBestandteil, reisekostenStammKostenartLfdNr, betrag, ustSchluessel);
    }

    /// <summary>
    /// Gray marks an entry of the same list that the Eigenanteil sums use, so the colour and the
    /// amounts follow one rule.
    /// </summary>
    public Brush TextFarbe(DataReisekostenStammLohnart.eSonderfunktion sonderfunktion)
    {
        return AktReise.BestandteileOhneErstattung.Contains(sonderfunktion) ? Brushes.Gray : Brushes.Black;
    }

    public Brush TextFarbe(int kostenartLfdNr)
    {
      return AktReise.KostenartenOhneErstattung.Contains(kostenartLfdNr) ? Brushes.Gray : Brushes.Black;
    }

    /// <summary>
    /// Runs only while FreigebenUndo is enabled. It sends ReisekostenFreigebenZuruecksetzen for the
    /// trip, changes the local trip state without a full reload, reloads just this row and
    /// recalculates the flags.
    /// </summary>
    public void OnFehler(DataReisekostenReiseHotel aktReiseHotel)
    {
      if (!IsEingabeBeendetUndoEnabled)
        return;
      LohnRequest request = new LohnRequest() { PrimaryKey = AktReise.ReisekostenReiseStammLfdNr };
      WebApiLohn.Execute(LohnRequest.eCommand.ReisekostenFreigebenZuruecksetzen, request);
      // These fields are set directly because no RefreshData follows here, and CheckButtons below
      // reads IsFestgeschrieben.
      AktReise.DatumFestgeschrieben = DateTime.MinValue;
      AktReise.IsFestgeschrieben = false;
      DataDmsDocumentReise datei;
      SelectReiseHotel(aktReiseHotel, out datei);
      CheckButtons();
    }

    /// <summary>
    /// Clears BearbeitungshinweisKontrolle, stores the row without refreshing the parent, then
    /// reloads only this row from the server and recalculates the flags.
    /// </summary>
    public void OnFehlerLoeschen(DataReisekostenReiseHotel aktReiseHotel)
    {
      aktReiseHotel.BearbeitungshinweisKontrolle = "";
      UpdateReiseHotel(aktReiseHotel, false);
      DataDmsDocumentReise datei;
      SelectReiseHotel(aktReiseHotel, out datei);
      CheckButtons();
    }

    /// <summary>
    /// Follows the same sequence as the Hotel overload, for a Reise row.
    /// </summary>
    public void OnFehler(DataReisekostenReiseReise aktReiseReise)
    {
      if (!IsEingabeBeendetUndoEnabled)
        return;
      LohnRequest request = new LohnRequest() { PrimaryKey = AktReise.ReisekostenReiseStammLfdNr };
      WebApiLohn.Execute(LohnRequest.eCommand.ReisekostenFreigebenZuruecksetzen, request);
      AktReise.DatumFestgeschrieben = DateTime.MinValue;
      AktReise.IsFestgeschrieben = false;
      DataDmsDocumentReise datei;
      SelectReiseReise(aktReiseReise, out datei);
      CheckButtons();
    }

    /// <summary>
    /// Follows the same sequence as the Hotel overload, for a Reise row.
    /// </summary>
    public void OnFehlerLoeschen(DataReisekostenReiseReise aktReiseReise)
    {
      aktReiseReise.BearbeitungshinweisKontrolle = "";
      UpdateReiseReise(aktReiseReise, false);
      DataDmsDocumentReise datei;
      SelectReiseReise(aktReiseReise, out datei);
      CheckButtons();
    }

    /// <summary>
    /// Follows the same sequence as the Hotel overload, for a Beleg row.
    /// </summary>
    public void OnFehler(DataReisekostenReiseBeleg aktReiseBeleg)
    {
      if (!IsEingabeBeendetUndoEnabled)
        return;
      LohnRequest request = new LohnRequest() { PrimaryKey = AktReise.ReisekostenReiseStammLfdNr };
      WebApiLohn.Execute(LohnRequest.eCommand.ReisekostenFreigebenZuruecksetzen, request);
      AktReise.DatumFestgeschrieben = DateTime.MinValue;
      AktReise.IsFestgeschrieben = false;
      DataDmsDocumentReise datei;
      SelectReiseBeleg(aktReiseBeleg, out datei);
      CheckButtons();
    }

    /// <summary>
    /// Follows the same sequence as the Hotel overload, for a Beleg row.
    /// </summary>
    public void OnFehlerLoeschen(DataReisekostenReiseBeleg aktReiseBeleg)
    {
      aktReiseBeleg.BearbeitungshinweisKontrolle = "";
      UpdateReiseBeleg(aktReiseBeleg, false);
      DataDmsDocumentReise datei;
      SelectReiseBeleg(aktReiseBeleg, out datei);
      CheckButtons();
    }

    /// <summary>
    /// Toggles IsGeprueft locally; nothing is sent to the server here.
    /// </summary>
    public void OnGeprueft(IReisekostenReisebestandteil aktReisebestandteil)
    {
      aktReisebestandteil.IsGeprueft = !aktReisebestandteil.IsGeprueft;
      // The caption names the opposite state: a row that has just become checked shows the
      // NichtGeprueft text.
      aktReisebestandteil.BezeichnungButtonGeprueft = aktReisebestandteil.IsGeprueft ? MyGlobal.GetTranslation("GlobalHeader-NichtGeprueft") : MyGlobal.GetTranslation("GlobalHeader-Geprueft");
    }

    /// <summary>
    /// Hands the file viewer the trip and the insert and update commands to use for trip files.
    /// </summary>
    public DataMySingleFileViewerLohn OnSaveFile()
    {
      DataMySingleFileViewerLohn ret = new DataMySingleFileViewerLohn();
      ret.AktReise = AktReise;
      ret.CmdInsert = LohnRequest.eCommand.InsertReisekostenReiseDatei;
      ret.CmdUpdate = LohnRequest.eCommand.UpdateReisekostenReiseDatei;
      return ret;
    }

    // Stammdaten
    public void ReiseSpeichern()
    {
      // Saves the trip header unless IsFestgeschrieben is set. A new DataReisekostenReiseStamm is
      // filled from AktReise and stamped with the session's MandantLfdNr before it is sent.
      if (AktReise.IsFestgeschrieben)
        return;
      DataReisekostenReiseStamm tmp = new DataReisekostenReiseStamm();
      tmp.CopyFrom(AktReise);
      tmp.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
      LohnRequest request = new LohnRequest() { ReisekostenReiseStamm = tmp };
      WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReise, request);
    }

    // Reisedaten aendern
    public void ReisedatenAendern()
    {
      // A null AktReise from the dialog means no change; otherwise its DatumVon and DatumBis are
      // sent with UpdateReisekostenReiseZeitraum. No refresh follows here.
      DlgReiseZeitraumAendern dlg = new DlgReiseZeitraumAendern(AktReise);
      dlg.Owner = ParentWindow;
      dlg.ShowDialog();
      if (dlg.AktReise != null)
      {
        DataReisekostenReiseStamm tmp = new DataReisekostenReiseStamm();
        tmp.CopyFrom(dlg.AktReise);
        tmp.DatumVon = dlg.AktReise.DatumVon;
        tmp.DatumBis = dlg.AktReise.DatumBis;
        tmp.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
        LohnRequest request = new LohnRequest();
        request.ReisekostenReiseStamm = tmp;
        WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReiseZeitraum, request);
      }
    }

    // Stammdaten aendern
    public void ReisestammdatenAendern()
    {
      // Only the Kost number is taken from the dialog, as FkKostenstelleDefaultLfdNr; everything
      // else comes from the current AktReise.
      DlgReiseSonstigesAendern dlg = new DlgReiseSonstigesAendern(this);
      dlg.Owner = ParentWindow;
      dlg.ShowDialog();
      if (dlg.AktReise != null)
      {
        DataReisekostenReiseStamm tmp = new DataReisekostenReiseStamm();
        tmp.CopyFrom(AktReise);
        tmp.FkKostenstelleDefaultLfdNr = dlg.AktReise.FkReisekostenStammKostLfdNr;
        tmp.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
        LohnRequest request = new LohnRequest();
        request.ReisekostenReiseStamm = tmp;
        // The Kostenstelle field is added to QueryParamFelder only when the dialog's
        // IsKostenstelleAendern is set.
        if (dlg.IsKostenstelleAendern)
          request.QueryParamFelder.Add(MyGlobalEnums.eFeldStammdaten.Kostenstelle);
        WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReiseSonstiges, request);
      }
    }

    /// <summary>
    /// Deletes the whole trip on the server unless IsFestgeschrieben is set; the model itself is
    /// left unchanged.
    /// </summary>
    public void ReiseAbbrechen()
    {
      if (AktReise.IsFestgeschrieben)
        return;
      LohnRequest request = new LohnRequest() { PrimaryKey = AktReise.ReisekostenReiseStammLfdNr };
      WebApiLohn.Execute(LohnRequest.eCommand.RemoveReisekostenReise, request);
    }

    /// <summary>
    /// Fetches the rate for the component's currency on its Belegdatum. The optional dialog runs
    /// first and receives the component, so whatever FkWechselkursWaehrungLfdNr holds after it
    /// closes is what is looked up. The rate and its key are written to the component; no
    /// recalculation runs here.
    /// </summary>
    public void OnWaehrungClick(IReisekostenReisebestandteilFremdwaehrung bestandteil, DataReisekostenStammWaehrung waehrung, bool isShowDialog)
    {
      if (isShowDialog)
      {
        DlgWaehrungAuswaehlen dlg = new DlgWaehrungAuswaehlen(TableWaehrungen, bestandteil, waehrung);
        dlg.ShowDialog();
      }
      LohnRequest request = new LohnRequest();
      request.QueryParamKey1 = AktReise.ReisekostenReiseStammLfdNr;
      request.QueryParamKey2 = bestandteil.FkWechselkursWaehrungLfdNr;
      request.QueryParamDate1 = bestandteil.Belegdatum;
      LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.SelectReisekostenWechselkurs, request);
      if (result != null)
      {
        bestandteil.Wechselkurs = result.ReisekostenWechselkurs.Wechselkurs;
        bestandteil.FkWechselkursLfdNr = result.ReisekostenWechselkurs.WechselkursLfdNr;
      }
    }

    /// <summary>
    /// Copies the master currency that matches the component's currency key into waehrung. With no
    /// match, waehrung keeps its values; with several matches, the last one wins.
    /// </summary>
    public void CopyWaehrung(IReisekostenReisebestandteilFremdwaehrung bestandteil, DataReisekostenStammWaehrung waehrung)
    {
      foreach (DataReisekostenStammWaehrung wrhg in TableWaehrungen)
        if (wrhg.WechselkursWaehrungLfdNr == bestandteil.FkWechselkursWaehrungLfdNr)
          waehrung.CopyFrom(wrhg);
    }

    /// <summary>
    /// Sends one status command for the trip. Freigeben, Festschreiben and SachlichGeprueft ask for
    /// confirmation first when Plausibilitaetspruefungen has entries, while the undo commands go
    /// straight through. Freigeben saves the trip before sending, and the parent reloads
    /// afterwards.
    /// </summary>
    public void FestschreibenHelper(LohnRequest.eCommand cmd)
    {
      if (AktReise?.Plausibilitaetspruefungen.Count > 0)
        if (cmd == LohnRequest.eCommand.ReisekostenFestschreiben ||
          cmd == LohnRequest.eCommand.ReisekostenFreigeben || cmd == LohnRequest.eCommand.ReisekostenSachlichGeprueft)
        {
          // The prompt is the translated warning followed by a blank line and then each hint on
          // its own line; two hints give warning, empty line, hint 1, hint 2.
          string hinweis = "\r\n\r\n";
          foreach (string hinw in AktReise.Plausibilitaetspruefungen)
            hinweis += hinw + "\r\n";
          if (cmd == LohnRequest.eCommand.ReisekostenFreigeben)
            hinweis = MyGlobal.GetTranslation("GlobalHeader-ReisekostenFreigebenWarnung") + hinweis;
          if (cmd == LohnRequest.eCommand.ReisekostenSachlichGeprueft)
            hinweis = MyGlobal.GetTranslation("GlobalHeader-ReisekostenSachlichGeprueftWarnung") + hinweis;
          if (cmd == LohnRequest.eCommand.ReisekostenFestschreiben)
            hinweis = MyGlobal.GetTranslation("GlobalHeader-ReisekostenFestschreibenWarnung") + hinweis;
          // A cancel returns before anything is saved or sent.
          if (!MyRadWindow.Confirm(hinweis, true, ParentWindow))
            return;
        }
      if (cmd == LohnRequest.eCommand.ReisekostenFreigeben)
        ReiseSpeichern();
      // Status commands identify the trip by PrimaryKey alone.
      LohnRequest request = new LohnRequest() { PrimaryKey = AktReise.ReisekostenReiseStammLfdNr };
      WebApiLohn.Execute(cmd, request);
      RefreshData();
    }

    /// <summary>
    /// Reloads a Hotel row into the same object and returns its attached file. False means the
    /// server returned no row; in that case data is left untouched and datei is null.
    /// </summary>
    private bool SelectReiseHotel(DataReisekostenReiseHotel data, out DataDmsDocumentReise datei)
    {
      datei = null;
      LohnRequest request = new LohnRequest() { ReisekostenReiseHotel = data };
      LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.SelectReisekostenReiseHotel, request);
      if (result?.ReisekostenReiseHotel == null || result.ReisekostenReiseHotel.Count < 1)
        return false;
      if (result?.ReisekostenDatei != null)
        datei = result.ReisekostenDatei;
      data.CopyFrom(result.ReisekostenReiseHotel.FirstOrDefault());
      return true;
    }

    /// <summary>
    /// Follows the same pattern as SelectReiseHotel, for Beleg rows.
    /// </summary>
    private bool SelectReiseBeleg(DataReisekostenReiseBeleg data, out DataDmsDocumentReise datei)
    {
      datei = null;
      LohnRequest request = new LohnRequest() { ReisekostenReiseBeleg = data };
      LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.SelectReisekostenReiseBeleg, request);
      if (result?.ReisekostenReiseBeleg == null || result.ReisekostenReiseBeleg.Count < 1)
        return false;
      if (result?.ReisekostenDatei != null)
        datei = result.ReisekostenDatei;
      data.CopyFrom(result.ReisekostenReiseBeleg.FirstOrDefault());
      return true;
    }

    /// <summary>
    /// Follows the same pattern as SelectReiseHotel, for Reise rows.
    /// </summary>
    private bool SelectReiseReise(DataReisekostenReiseReise data, out DataDmsDocumentReise datei)
    {
      datei = null;
      LohnRequest request = new LohnRequest() { ReisekostenReiseReise = data };
      LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.SelectReisekostenReiseReise, request);
      if (result?.ReisekostenReiseReise == null || result.ReisekostenReiseReise.Count < 1)
        return false;
      if (result?.ReisekostenDatei != null)
        datei = result.ReisekostenDatei;
      data.CopyFrom(result.ReisekostenReiseReise.FirstOrDefault());
      return true;
    }

    /// <summary>
    /// Creates an empty Beleg of the given kind on the server, keyed by the trip and the kind
    /// number, and opens it as new, so a cancelled dialog deletes it again. If no row comes back,
    /// nothing is opened.
    /// </summary>
    private void InsertReiseBeleg(DataReisekostenReiseBeleg.eBelegart art)
    {
      LohnRequest request = new LohnRequest();
      request.QueryParamKey1 = AktReise.ReisekostenReiseStammLfdNr;
      request.QueryParamKey2 = (int)art;
      LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InsertReisekostenReiseBeleg, request);
      if (result?.ReisekostenReiseBeleg != null && result?.ReisekostenReiseBeleg.Count > 0)
        ReisebestandteilBearbeiten(result.ReisekostenReiseBeleg[0], true);
    }

    /// <summary>
    /// Follows the same create-then-edit pattern as InsertReiseBeleg, for Reise rows.
    /// </summary>
    private void InsertReiseReise(DataReisekostenReiseReise.eArt art)
    {
      LohnRequest request = new LohnRequest();
      request.QueryParamKey1 = AktReise.ReisekostenReiseStammLfdNr;
      request.QueryParamKey2 = (int)art;
      LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InsertReisekostenReiseReise, request);
      if (result?.ReisekostenReiseReise != null && result?.ReisekostenReiseReise.Count > 0)
        ReisebestandteilBearbeiten(result.ReisekostenReiseReise[0], true);
    }

    /// <summary>
    /// Follows the same create-then-edit pattern as InsertReiseBeleg, for Hotel rows.
    /// </summary>
    private void InsertReiseHotel(DataReisekostenReiseHotel.eArt art)
    {
      LohnRequest request = new LohnRequest();
      request.QueryParamKey1 = AktReise.ReisekostenReiseStammLfdNr;
      request.QueryParamKey2 = (int)art;
      LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InsertReisekostenReiseHotel, request);
      if (result?.ReisekostenReiseHotel != null && result?.ReisekostenReiseHotel.Count > 0)
        ReisebestandteilBearbeiten(result.ReisekostenReiseHotel[0], true);
    }

    /// <summary>
    /// Creates an empty destination for the current Mandant and employee, appends the returned one
    /// to TableReiseziele and returns it; the result is null when the server returns nothing.
    /// </summary>
    public DataReisekostenStammReiseziel InsertReiseReiseziel()
    {
      LohnRequest request = new LohnRequest();
      request.ReisekostenStammReiseziel = new DataReisekostenStammReiseziel();
      request.ReisekostenStammReiseziel.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
      request.ReisekostenStammReiseziel.FkInternetMandantLohnMitarbeiterLfdNr = AktReise.FkInternetMandantMitarbeiterLfdNr;
      LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InsertReisekostenReiseReiseziel, request);
      if (result?.ReisekostenStammReiseziel == null || result.ReisekostenStammReiseziel.Count < 1)
        return null;
      DataReisekostenStammReiseziel aktReiseziel = result.ReisekostenStammReiseziel.FirstOrDefault();
      TableReiseziele.Add(aktReiseziel);
      return aktReiseziel;
    }

    private void RemoveReiseHotel(DataReisekostenReiseHotel data)
    {
      LohnRequest request = new LohnRequest() { ReisekostenReiseHotel = data };
      WebApiLohn.Execute(LohnRequest.eCommand.RemoveReisekostenReiseHotel, request);
    }

    public void RemoveReiseBeleg(DataReisekostenReiseBeleg data)
    {
      LohnRequest request = new LohnRequest() { ReisekostenReiseBeleg = data };
      WebApiLohn.Execute(LohnRequest.eCommand.RemoveReisekostenReiseBeleg, request);
    }

    private void RemoveReiseReise(DataReisekostenReiseReise data)
    {
      LohnRequest request = new LohnRequest() { ReisekostenReiseReise = data };
      WebApiLohn.Execute(LohnRequest.eCommand.RemoveReisekostenReiseReise, request);
    }

    public void RemoveReiseReiseziel(DataReisekostenStammReiseziel reiseziel)
    {
      // Only destinations with an employee number of 1 or more are removed, and only after the
      // user confirms.
      if (reiseziel == null || reiseziel.FkInternetMandantLohnMitarbeiterLfdNr < 1 || !MyRadWindow.Confirm("GlobalHeader-ReisezielLoeschen"))
        return;
      LohnRequest request = new LohnRequest();
      request.ReisekostenStammReiseziel = reiseziel;
      // The result is kept in _result, the same field that BeginRefresh fills; the list it returns
      // replaces TableReiseziele.
      _result = WebApiLohn.Execute(LohnRequest.eCommand.RemoveReisekostenReiseReiseziel, request);
      if (_result?.ReisekostenStammReiseziel != null)
      {
        TableReiseziele.Clear();
        TableReiseziele.AddRange(_result.ReisekostenStammReiseziel);
      }
    }

    public void RemoveAutosuggestReisezweck(DataLohnAutosuggest data)
    {
      // The entry is removed locally first, then the removal is sent to the server for the same
      // entry.
      TableAutosuggestReisezweck.Remove(data);
      LohnRequest request = new LohnRequest();
      request.LohnAutosuggest = data;
      WebApiLohn.Execute(LohnRequest.eCommand.RemoveReisekostenReiseAutovervollstaendigen, request);
    }

    public void RemoveAutosuggestKennzeichen(DataLohnAutosuggest data)
    {
      TableAutosuggestKennzeichen.Remove(data);
      LohnRequest request = new LohnRequest();
      request.LohnAutosuggest = data;
      WebApiLohn.Execute(LohnRequest.eCommand.RemoveReisekostenReiseAutovervollstaendigen, request);
    }

    /// <summary>
    /// Reloads a destination into the same object, so lists that hold it show the new values; an
    /// empty result leaves it unchanged.
    /// </summary>
    public void SelectReiseReiseziel(DataReisekostenStammReiseziel reiseziel)
    {
      LohnRequest request = new LohnRequest();
      request.ReisekostenStammReiseziel = reiseziel;
      LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.SelectReisekostenReiseReiseziel, request);
      if (result?.ReisekostenStammReiseziel != null && result.ReisekostenStammReiseziel.Count > 0)
      {
        reiseziel.CopyFrom(result.ReisekostenStammReiseziel.FirstOrDefault());
      }
    }

    /// <summary>
    /// The Update methods send the row and refresh the parent only when isRefresh is true;
    /// OnFehlerLoeschen passes false and reloads just the one row.
    /// </summary>
    private void UpdateReiseHotel(DataReisekostenReiseHotel data, bool isRefresh)
    {
      LohnRequest request = new LohnRequest() { ReisekostenReiseHotel = data };
      WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReiseHotel, request);
      if (isRefresh)
        RefreshData();
    }

    private void UpdateReiseReise(DataReisekostenReiseReise data, bool isRefresh)
    {
      LohnRequest request = new LohnRequest() { ReisekostenReiseReise = data };
      WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReiseReise, request);
      if (isRefresh)
        RefreshData();
    }

    public void UpdateReiseBeleg(DataReisekostenReiseBeleg data, bool isRefresh)
    {
      LohnRequest request = new LohnRequest() { ReisekostenReiseBeleg = data };
      WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReiseBeleg, request);
      if (isRefresh)
        RefreshData();
    }

    public void UpdateReiseReiseziel(DataReisekostenStammReiseziel reiseziel)
    {
        // Destinations that have no server number, or that belong to no employee, are ignored
        // without notice.
        if (reiseziel == null || reiseziel.ReisekostenStammReisezielLfdNr < 1 || reiseziel.FkInternetMandantLohnMitarbeiterLfdNr < 1)
            return;
        LohnRequest request = new LohnRequest();
        request.ReisekostenStammReiseziel = reiseziel;
        WebApiLohn.Execute(LohnRequest.eCommand.UpdateReisekostenReiseReiseziel, request);
    }

    /// <summary>
    /// Asks the parent to reload by testing it against the three dialog types that offer
    /// RefreshData; any other parent, or none, gets no reload.
    /// </summary>
    public void RefreshData()
    {
      DlgReiseBearbeiten tmp1 = ParentWindow as DlgReiseBearbeiten;
      tmp1?.RefreshData(MyPageBackgroundWorker.eAction.Unknown);
      DlgReiseBearbeitenAusgabenbeleg tmp2 = ParentWindow as DlgReiseBearbeitenAusgabenbeleg;
      tmp2?.RefreshData(MyPageBackgroundWorker.eAction.Unknown);
      DlgReiseNeu tmp3 = ParentWindow as DlgReiseNeu;
      tmp3?.RefreshData(MyPageBackgroundWorker.eAction.Unknown);
    }

    public bool IsAccess(string recht)
    {
      // Falls back to false when no rights object exists.
      return _zugriffsrechte?.IsAccess(recht) ?? false;
    }

    #region Properties

    // Haupt-Parameter dieses Fenster
    public DataReisekostenClientReiseBase AktReise { get; set; }

    /// <summary>
    /// True when any loaded component is a Kreditkarte Beleg. It is computed on each read, which is
    /// why EndRefresh raises its change notification by name.
    /// </summary>
    public bool IsKreditkartenabrechnungVorhanden
    {
      get
      {
        foreach (IReisekostenReisebestandteil aktBestandteil in TableReisebestandteile)
        {
          DataReisekostenReiseBeleg aktBeleg = aktBestandteil as DataReisekostenReiseBeleg;
          if (aktBeleg != null && aktBeleg.Belegart == DataReisekostenReiseBeleg.eBelegart.Kreditkarte)
            return true;
        }
        return false;
      }
    }

    /// <summary>
    /// The flag properties notify through SetProperty, so bound buttons follow every change that
    /// CheckButtons makes.
    /// </summary>
    public bool IsEingabeBeendetEnabled
    {
      get
      {
        return _isEingabeBeendetEnabled;
      }
      set
      {
        SetProperty(ref _isEingabeBeendetEnabled, value);
      }
    }

    public bool IsEingabeBeendetUndoEnabled
    {
      get
      {
        return _isEingabeBeendetUndoEnabled;
      }
      set
      {
        SetProperty(ref _isEingabeBeendetUndoEnabled, value);
      }
    }

    public bool IsFestschreibenEnabled
    {
      get
      {
        return _isFestschreibenEnabled;
      }
      set
      {
        SetProperty(ref _isFestschreibenEnabled, value);
      }
    }

    public bool IsFestschreibenUndoEnabled
    {
      get
      {
        return _isFestschreibenUndoEnabled;
      }
      set
      {
        SetProperty(ref _isFestschreibenUndoEnabled, value);
      }
    }

    public bool IsHinweiseVisible
    {
      get
      {
        return _isHinweiseVisible;
      }
      set
      {
        SetProperty(ref _isHinweiseVisible, value);
      }
    }

    public bool IsGeprueftVisible
    {
      get
      {
        return _isGeprueftVisible;
      }
      set
      {
        SetProperty(ref _isGeprueftVisible, value);
      }
    }

    public bool IsGeprueftEnabled
    {
      get
      {
        return _isGeprueftEnabled;
      }
      set
      {
        SetProperty(ref _isGeprueftEnabled, value);
      }
    }

    public bool IsGeprueftUndoEnabled
    {
      get
      {
        return _isGeprueftUndoEnabled;
      }
      set
      {
        SetProperty(ref _isGeprueftUndoEnabled, value);
      }
    }

    /// <summary>
    /// Non-null while the modeless Kreditkarte dialog is open; ReisebestandteilBearbeiten will not
    /// open a second one.
    /// </summary>
    public DlgReiseKreditkartenabrechnungNeu ReiseKreditkartenabrechnungNeu
    {
      get
      {
        return _reiseKreditkartenabrechnungNeu;
      }
      set
      {
        SetProperty(ref _reiseKreditkartenabrechnungNeu, value);
      }
    }

    /// <summary>
    /// Non-null while the modeless DlgReiseVma from CheckVma exists; during that time Init keeps
    /// day rows out of TableReisebestandteile.
    /// </summary>
    public DlgReiseVma ReiseVma
    {
      get
      {
        return _reiseVma;
      }
      set
      {
        SetProperty(ref _reiseVma, value);
      }
    }

    /// <summary>
    /// Looked up on each read; parents other than DlgReiseBearbeiten and
    /// DlgReiseBearbeitenAusgabenbeleg give null, so SelectVorschau and EndRefresh skip the
    /// preview.
    /// </summary>
    public UserControls.MySingleFileViewerLohn MyViewer
    {
      get
      {
        DlgReiseBearbeiten tmp1 = ParentWindow as DlgReiseBearbeiten;
        if (tmp1 != null)
          return tmp1.MyViewer;
        DlgReiseBearbeitenAusgabenbeleg tmp2 = ParentWindow as DlgReiseBearbeitenAusgabenbeleg;
        if (tmp2 != null)
          return tmp2.MyViewer;
        return null;
      }
    }

    /// <summary>
    /// Owner for the dialogs and prompts opened here, and the target of RefreshData and MyViewer;
    /// it must be set before any of these are used.
    /// </summary>
    public ContentControl ParentWindow { get; set; }


    #endregion Properties

    #region Attribute

    /// <summary>
    /// Holds the result that BeginRefresh fetched until EndRefresh applies and clears it;
    /// RemoveReiseReiseziel writes to it as well.
    /// </summary>
    LohnResult _result;
    /// <summary>
    /// Rights loaded from the latest result; CheckButtons and IsAccess query them by key string.
    /// </summary>
    MyZugriffsrechte _zugriffsrechte;
    bool _isHinweiseVisible;
    bool _isFestschreibenUndoEnabled;
    bool _isEingabeBeendetUndoEnabled;
    bool _isEingabeBeendetEnabled;
    bool _isFestschreibenEnabled;
    bool _isGeprueftEnabled;
    bool _isGeprueftUndoEnabled;
    bool _isGeprueftVisible;
    DlgReiseVma _reiseVma;
    DlgReiseKreditkartenabrechnungNeu _reiseKreditkartenabrechnungNeu;
    #endregion Attribute

  }
}
