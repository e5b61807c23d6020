/*
 * Backs the edit dialog for one absence request: it loads the request from the payroll web API,
 * checks the user's input, derives the button, approver and deputy flags, and saves the request
 * again. BeginRefresh fetches the data and EndRefresh applies it, passing the result through the
 * shared _result field. EndRefresh also takes a snapshot of the loaded request into
 * AktAntragFehlzeitCompare. Each edit that matters (approver, deputy, dialog choice, reload) ends
 * in CheckButtons, which rebuilds every flag and the Genehmigungen list from scratch. The nested
 * GenehmigungClient lets one approval level be approved, rejected or reset in place on the request
 * object.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.WorkflowsShared;
using System;

using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;
using DlgMitarbeiterAuswaehlen = drateTro.LohnPersonalaktePages.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnPersonalakteModel
{
  /// <summary>
  /// Works as a background-worker model: the page calls BeginRefresh off the UI thread and
  /// EndRefresh afterwards, and the two share _result between them.
  /// </summary>
  public class ModelPersonalakteAntragFehlzeitEdit : ModelPersonalakteBase, IMyModelBackgroundWorker
  {
    /// <summary>
    /// Starts a request for the session's current employee with both dates set to today, so the
    /// dialog opens on a valid one-day range before any data is loaded.
    /// </summary>
    public ModelPersonalakteAntragFehlzeitEdit(DataFehlzeitenStammFehlzeitenart.eWorkflowArt workflowArt)
    {
      AktAntragFehlzeit = new DataFehlzeitenAntragFehlzeit();
      AktAntragFehlzeit.BeginnFehlzeit = DateTime.Now.Date;
      AktAntragFehlzeit.EndeFehlzeit = DateTime.Now.Date;
      AktAntragFehlzeit.WorkflowArt = workflowArt;
      AktAntragFehlzeit.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
      AktAntragFehlzeitCompare = new DataFehlzeitenAntragFehlzeit();
      // Takes the comparison snapshot before the change handler is attached. WarnungGenehmigung
      // measures edits against this snapshot, and EndRefresh replaces it with the server copy.
      AktAntragFehlzeitCompare.CopyFrom(AktAntragFehlzeit);
      TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
      TableGenehmigerPflicht = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
      AktAntragFehlzeitZusatzinfo = new DataFehlzeitenAntragFehlzeitZusatzinfo();
      IsReadOnly = false;
      IsSpeichernEnabled = true;
      IsGenehmigung1Reset = false;
      IsGenehmigung1Schreiben = false;
      IsGenehmigung2Reset = false;
      IsGenehmigung2Schreiben = false;
      IsGenehmigungVertretungSchreiben = false;
      IsGenehmigungVertretungReset = false;
      IsVertretungAbfragen = false;
      IsEintaegig = false;
      IsMehrtaegig = false;
      _result = null;
      // This is attached only once, to this instance. EndRefresh therefore copies loaded data into
      // the same object instead of replacing it, so the subscription stays in place.
      AktAntragFehlzeit.PropertyChanged += AktAntragFehlzeit_PropertyChanged;
    }

    /// <summary>
    /// Holds the last web API response. BeginRefresh and Speichern write it; EndRefresh reads it.
    /// </summary>
    private privoRo.Lohn.LohnResult _result;

    /// <summary>
    /// Reacts to only three property names; all other changes wait for the next CheckButtons call.
    /// </summary>
    void AktAntragFehlzeit_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      switch (e.PropertyName)
      {
        case "FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr":
          CheckButtons();
          break;
        case "FkInternetMandantMitarbeiterVertretungLfdNr":
          CheckButtons();
          break;
        // Drags the end date forward so the range never turns negative. For example, with end on
        // the 8th and begin moved to the 10th, end becomes the 10th. Moving the end before the
        // begin is not corrected here; CheckButtons blocks saving instead.
        case "BeginnFehlzeit":
          if (AktAntragFehlzeit.BeginnFehlzeit > AktAntragFehlzeit.EndeFehlzeit)
          {
            AktAntragFehlzeit.EndeFehlzeit = AktAntragFehlzeit.BeginnFehlzeit;
          }
          break;
      }
    }

    /// <summary>
    /// Does only the network call, with no UI updates, and stores the response for EndRefresh.
    /// </summary>
    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
      // Cleared first, so an action other than RefreshDetails leaves EndRefresh nothing from an
      // earlier call.
      _result = null;
      switch (action)
      {
        case drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails:
          privoRo.Lohn.LohnRequest lohnRequest = new LohnRequest();
          lohnRequest.FehlzeitenAntragFehlzeit = AktAntragFehlzeit;
          _result = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectPersonalakteFehlzeitenAntragFehlzeit, lohnRequest);
          break;
      }
    }

    /// <summary>
    /// Applies the response from BeginRefresh to the existing objects and collections, fills in a
    /// default approver where the settings allow it, and then recomputes all flags.
    /// </summary>
    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
      switch (action)
      {
        case drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails:
          // Zusatzinfo is copied before anything that calls CheckButtons, because CheckButtons
          // reads its rules (approval levels, deputy threshold, entry and exit dates).
          AktAntragFehlzeitZusatzinfo.CopyFrom(_result?.FehlzeitenAntragFehlzeitZusatzinfo);
          AktAntragFehlzeit.CopyFrom(_result?.FehlzeitenAntragFehlzeit);
          AktAntragFehlzeitCompare.CopyFrom(_result?.FehlzeitenAntragFehlzeit);
          TableAusfallschluessel.Replace(_result?.FehlzeitenStammAusfallschluessel);
          TableMitarbeiterliste = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>(_result?.MitarbeiterlisteEnterprise);
          TableGenehmigerPflicht = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>(_result.FehlzeitenAntragFehlzeitZusatzinfo.AuswahlGenehmiger1);

          // Picks an approver automatically only for request numbers of 1 or less. Setting the
          // property fires the change handler and so runs CheckButtons early; the explicit call
          // below runs it again with IsReadOnly already updated.
          if (AktAntragFehlzeit.FehlzeitenAntragFehlzeitLfdNr <= 1)
          {
            // The configured default approver takes priority. Otherwise, when a choice is required
            // and there is exactly one candidate, that candidate is used. In every other case the
            // field is left as loaded.
            if (_result?.FehlzeitenAntragFehlzeitZusatzinfo.FkInternetMandantLohnMitarbeiterGenehmiger1DefaultLfdNr > 0
              && _result?.FehlzeitenAntragFehlzeitZusatzinfo.Genehmiger1Auswaehlen == DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.PflichtAuswaehlbarDefaultHauptverantwortlicher)
            {
              AktAntragFehlzeit.FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr = _result.FehlzeitenAntragFehlzeitZusatzinfo.FkInternetMandantLohnMitarbeiterGenehmiger1DefaultLfdNr;
            }
            else if (TableGenehmigerPflicht.Count == 1 && _result.FehlzeitenAntragFehlzeitZusatzinfo.Genehmiger1Auswaehlen == DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.PflichtAuswaehlbar)
            {
              AktAntragFehlzeit.FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr = TableGenehmigerPflicht[0].InternetMandantLohnMitarbeiterLfdNr;
            }
          }
          // Read-only state comes from the loaded request. It is applied before CheckButtons,
          // which disables saving when it is set.
          IsReadOnly = AktAntragFehlzeit.IsReadOnly;

          CheckButtons();
          break;
      }
    }

    /// <summary>
    /// Lets the user pick a deputy from TableMitarbeiterliste in a modal dialog. Read-only requests
    /// are ignored.
    /// </summary>
    public void MitarbeiterAuswaehlen()
    {
      if (AktAntragFehlzeit.IsReadOnly)
      {
        return;
      }

      DlgMitarbeiterAuswaehlen dlg = new DlgMitarbeiterAuswaehlen(TableMitarbeiterliste, "GlobalHeader-VertretungAuswaehlen");
      dlg.ShowDialog();
      // A cancelled dialog keeps the previous deputy; the flags are recomputed in either case.
      if (dlg.Auswahl != null)
      {
        AktAntragFehlzeit.BezeichnungVertretung = dlg.Auswahl.Kurzname2;
        AktAntragFehlzeit.FkInternetMandantMitarbeiterVertretungLfdNr = dlg.Auswahl.InternetMandantLohnMitarbeiterLfdNr;
      }

      CheckButtons();
    }

    /// <summary>
    /// Returns whether saving may go ahead, asking the user first when the edit would remove an
    /// approval that has already been given. Call it before Speichern.
    /// </summary>
    public bool WarnungGenehmigung()
    {
      // Requests with a number below 1 cannot carry approvals yet, so there is nothing to warn
      // about.
      if (AktAntragFehlzeit.FehlzeitenAntragFehlzeitLfdNr < 1)
        return true;

      // A level counts only when it is required (or, for the deputy, currently being asked for)
      // and its status is Genehmigt. Rejected or pending levels never trigger a warning.
      bool changeGenehmigung1 = AktAntragFehlzeitZusatzinfo.IsGenehmigung1Erforderlich && AktAntragFehlzeit.Genehmigung1.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
      bool changeGenehmigung2 = AktAntragFehlzeitZusatzinfo.IsGenehmigung2Erforderlich && AktAntragFehlzeit.Genehmigung2.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
      bool changeGenehmigungVertretung = IsVertretungAbfragen && AktAntragFehlzeit.GenehmigungVertreter.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
      // Only the dates and the half-day flags count as a change of content. They are compared with
      // the snapshot from the last load, not with the previous keystroke.
      bool semanticChange = (AktAntragFehlzeit.BeginnFehlzeit != AktAntragFehlzeitCompare.BeginnFehlzeit
        || AktAntragFehlzeit.EndeFehlzeit != AktAntragFehlzeitCompare.EndeFehlzeit
        || AktAntragFehlzeit.IsErsterTagNachmittag != AktAntragFehlzeitCompare.IsErsterTagNachmittag
        || AktAntragFehlzeit.IsLetzterTagVormittag != AktAntragFehlzeitCompare.IsLetzterTagVormittag);
      bool vertretungChange = AktAntragFehlzeit.FkInternetMandantMitarbeiterVertretungLfdNr != AktAntragFehlzeitCompare.FkInternetMandantMitarbeiterVertretungLfdNr;

      // A change of content endangers any granted level, so it is checked first and gets the
      // broader message. A change of deputy only endangers the deputy's own approval.
      if (semanticChange && (changeGenehmigung1 || changeGenehmigung2 || changeGenehmigungVertretung))
      {
        return MyRadWindow.Confirm("GlobalHeader-GenehmigungFehlzeitWirdGeloescht", false, null);
      }
      if (vertretungChange && changeGenehmigungVertretung)
      {
        return MyRadWindow.Confirm("GlobalHeader-GenehmigungVertretungFehlzeitWirdGeloescht", false, null);
      }

      return true;
    }

    /// <summary>
    /// Chooses update or insert by the request number: above 0 updates, anything else inserts. The
    /// response is stored in _result but not copied back into the request here.
    /// </summary>
    public void Speichern()
    {
      privoRo.Lohn.LohnRequest lohnRequest = new LohnRequest();
      lohnRequest.FehlzeitenAntragFehlzeit = AktAntragFehlzeit;
      if (AktAntragFehlzeit.FehlzeitenAntragFehlzeitLfdNr > 0)
      {
        _result = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdatePersonalakteFehlzeitenAntragFehlzeit, lohnRequest);
      }
      else
      {
        _result = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.InsertPersonalakteFehlzeitenAntragFehlzeit, lohnRequest);
      }

      // These three checks compare one Fehlermeldung value, so at most one alert is shown. The
      // alerts are started without waiting for them to finish.
      if (_result.Fehlermeldung == privoRo.Lohn.LohnResultXamarin.eFehlermeldung.UrlaubskontingentUeberschritten)
      {
        MyRadWindow.AlertAsync("GlobalMessage-UrlaubsanfrageUrlaubskontingentUeberschritten", false, null);
      }

      if (_result.Fehlermeldung == privoRo.Lohn.LohnResultXamarin.eFehlermeldung.VertretungFuerZeitraumUebernommen)
      {
        MyRadWindow.AlertAsync("Combobox-VertretungFuerZeitraumUebernommen", false, null);
      }

      if (_result.Fehlermeldung == privoRo.Lohn.LohnResultXamarin.eFehlermeldung.VertretungIstAbwesend)
      {
        MyRadWindow.AlertAsync("Combobox-VertretungIstAbwesend", false, null);
      }
    }

    /// <summary>
    /// Recomputes every derived flag from AktAntragFehlzeit and AktAntragFehlzeitZusatzinfo. It has
    /// no memory of its own, so calling it any number of times is harmless.
    /// </summary>
    public override void CheckButtons()
    {
      // Saving starts enabled, and the following rules can only disable it. The single exception
      // is the required-approver case, which assigns a value; it must stay ahead of the other
      // rules or it could switch saving back on after they turned it off.
      IsSpeichernEnabled = true;

      // For each approval level the current user may write, the approve/reject buttons show while
      // the level is undecided, and reset shows once it is approved or rejected. Without the right
      // to write, both stay off.
      if (AktAntragFehlzeitZusatzinfo.IsGenehmigung1Schreiben)
      {
        var value = AktAntragFehlzeit.Genehmigung1.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt || AktAntragFehlzeit.Genehmigung1.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
        IsGenehmigung1Schreiben = !value;
        IsGenehmigung1Reset = value;
      }
      else
      {
        IsGenehmigung1Schreiben = false;
        IsGenehmigung1Reset = false;
      }

      if (AktAntragFehlzeitZusatzinfo.IsGenehmigung2Schreiben)
      {
        var value = AktAntragFehlzeit.Genehmigung2.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt || AktAntragFehlzeit.Genehmigung2.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
        IsGenehmigung2Schreiben = !value;
        IsGenehmigung2Reset = value;
      }
      else
      {
        IsGenehmigung2Schreiben = false;
        IsGenehmigung2Reset = false;
      }

      if (AktAntragFehlzeitZusatzinfo.IsGenehmigungVertretungSchreiben)
      {
        var value = AktAntragFehlzeit.GenehmigungVertreter.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt || AktAntragFehlzeit.GenehmigungVertreter.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
        IsGenehmigungVertretungSchreiben = !value;
        IsGenehmigungVertretungReset = value;
      }
      else
      {
        IsGenehmigungVertretungSchreiben = false;
        IsGenehmigungVertretungReset = false;
      }

      // The approver picker shows only when there is a real choice. A required choice needs at
      // least two candidates, because a single one is preselected in EndRefresh; an optional
      // choice needs at least one.
      switch (AktAntragFehlzeitZusatzinfo.Genehmiger1Auswaehlen)
      {
        case DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.NichtAuswaehlbar:
          IsGenehmigerVisible = false;
          break;
        case DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.PflichtAuswaehlbar:
        case DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.PflichtAuswaehlbarDefaultHauptverantwortlicher:
          IsGenehmigerVisible = AktAntragFehlzeitZusatzinfo.AuswahlGenehmiger1.Count > 1;
          // When choosing approver 1 is required, saving stays disabled until an approver number
          // of 1 or more is set.
          IsSpeichernEnabled = AktAntragFehlzeit.FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr > 0;
          break;
        case DataWorkflowFehlzeiten.eGenehmigerAuswaehlen.OptionalAuswaehlbar:
          IsGenehmigerVisible = AktAntragFehlzeitZusatzinfo.AuswahlGenehmiger1.Count > 0;
          break;
      }

      // A request without a selected absence key (number below 1) cannot be saved.
      if (AktAntragFehlzeit.FkFehlzeitenStammAusfallschluesselLfdNr < 1)
      {
        IsSpeichernEnabled = false;
      }

      // Counts the working days in the range. Sundays never count; Saturdays count only when they
      // are working days. The count stops at 200 to cap the loop on long ranges. For example,
      // Friday to Monday with Saturday off gives Fri 1, Sat 1, Sun 1, Mon 2, so 2 days.
      var plannedDays = 0;
      for (var date = AktAntragFehlzeit.BeginnFehlzeit.Date; plannedDays < 200 && date.Date <= AktAntragFehlzeit.EndeFehlzeit.Date; date = date.AddDays(1))
      {
        if (date.DayOfWeek == DayOfWeek.Sunday || (date.DayOfWeek == DayOfWeek.Saturday && !AktAntragFehlzeitZusatzinfo.IsSamstagArbeitstag))
        {
          plannedDays--;
        }
        plannedDays++;
      }

      // A deputy is asked for when the absence has not yet ended and its working days reach the
      // configured threshold, or when a deputy is already set. For example, with a threshold of 3,
      // Monday to Wednesday next week gives 3, so a deputy is required and saving stays off until
      // one is chosen.
      IsVertretungAbfragen = (AktAntragFehlzeit.EndeFehlzeit.Date >= DateTime.Now.Date && plannedDays >= AktAntragFehlzeitZusatzinfo.VertretungErforderlichNachTagen) || (AktAntragFehlzeit.FkInternetMandantMitarbeiterVertretungLfdNr > 0);
      if (IsVertretungAbfragen && AktAntragFehlzeit.FkInternetMandantMitarbeiterVertretungLfdNr < 1)
      {
        IsSpeichernEnabled = false;
      }

      // The absence may not start before the employee's entry date.
      if (AktAntragFehlzeit.BeginnFehlzeit.Date < AktAntragFehlzeitZusatzinfo.Eintritt.Date)
      {
        IsSpeichernEnabled = false;
      }

      if (AktAntragFehlzeit.EndeFehlzeit < AktAntragFehlzeit.BeginnFehlzeit)
      {
        IsSpeichernEnabled = false;
      }

      // DateTime.MinValue marks "no exit date", in which case the end date is not limited.
      if (AktAntragFehlzeit.EndeFehlzeit.Date > AktAntragFehlzeitZusatzinfo.Austritt.Date && AktAntragFehlzeitZusatzinfo.Austritt != DateTime.MinValue)
      {
        IsSpeichernEnabled = false;
      }

      // These two opposite flags let the view switch between one-day and multi-day half-day
      // options. A range from a date to the same date counts as one day, whatever the time of day.
      IsEintaegig = AktAntragFehlzeit.BeginnFehlzeit.Date == AktAntragFehlzeit.EndeFehlzeit.Date;
      IsMehrtaegig = !IsEintaegig;

      // Read-only is applied last, so it overrides every other rule about saving.
      if (IsReadOnly)
      {
        IsSpeichernEnabled = false;
      }

      // The list is rebuilt on every call, with up to three entries in a fixed order: level 1,
      // level 2, deputy. Each entry carries the button flags just computed and points directly at
      // the request's approval object.
      Genehmigungen.Clear();
      if (AktAntragFehlzeitZusatzinfo.IsGenehmigung1Erforderlich)
      {
        Genehmigungen.Add(new GenehmigungClient() { Header = AktAntragFehlzeitZusatzinfo.BezeichnungGenehmigungStufe1, DataCtx = AktAntragFehlzeit.Genehmigung1, IsGenehmigungSchreiben = IsGenehmigung1Schreiben, IsGenehmigungReset = IsGenehmigung1Reset });
      }

      if (AktAntragFehlzeitZusatzinfo.IsGenehmigung2Erforderlich)
      {
        Genehmigungen.Add(new GenehmigungClient() { Header = AktAntragFehlzeitZusatzinfo.BezeichnungGenehmigungStufe2, DataCtx = AktAntragFehlzeit.Genehmigung2, IsGenehmigungSchreiben = IsGenehmigung2Schreiben, IsGenehmigungReset = IsGenehmigung2Reset });
      }

      // The deputy entry carries the deputy's number so that GenehmigungClient can tell when no
      // deputy is set.
      if (AktAntragFehlzeitZusatzinfo.IsVertretungMussGenehmigen)
      {
        Genehmigungen.Add(new GenehmigungClient() { Header = MyGlobal.GetTranslation("GlobalLabel-GenehmigungVertretung"), DataCtx = AktAntragFehlzeit.GenehmigungVertreter, IsGenehmigungSchreiben = IsGenehmigungVertretungSchreiben, IsGenehmigungReset = IsGenehmigungVertretungReset, FkVertreterInternetMandantLfdNr = AktAntragFehlzeit.FkInternetMandantMitarbeiterVertretungLfdNr, IsVertreterGenehmigung = true });
      }
    }

    /// <summary>
    /// Always null: this model reports no validation error text.
    /// </summary>
    public string Error { get { return null; } }

    /// <summary>
    /// IsReadWrite is derived from the same field and has no setter of its own, so the setter
    /// passes its name to SetPropertyEx alongside IsReadOnly.
    /// </summary>
    public bool IsReadOnly
    {
      get { return _isReadOnly; }
      set { SetPropertyEx(ref _isReadOnly, value, "IsReadWrite", null, null, "IsReadOnly"); }
    }
    private bool _isReadOnly;

    public bool IsSpeichernEnabled
    {
      get { return _isSpeichernEnabled; }
      set { SetProperty(ref _isSpeichernEnabled, value, "IsSpeichernEnabled"); }
    }
    private bool _isSpeichernEnabled;

    public bool IsEintaegig
    {
      get { return _isEintaegig; }
      set { SetProperty(ref _isEintaegig, value, "IsEintaegig"); }
    }
    private bool _isEintaegig;

    public bool IsMehrtaegig
    {
      get { return _isMehrtaegig; }
      set { SetProperty(ref _isMehrtaegig, value, "IsMehrtaegig"); }
    }
    private bool _isMehrtaegig;

    public bool IsGenehmigung1Schreiben
    {
      get { return _isGenehmigung1Schreiben; }
      set { SetProperty(ref _isGenehmigung1Schreiben, value, "IsGenehmigung1Schreiben"); }
    }
    private bool _isGenehmigung1Schreiben;

    public bool IsGenehmigung1Reset
    {
      get { return _isGenehmigung1Reset; }
      set { SetProperty(ref _isGenehmigung1Reset, value, "IsGenehmigung1Reset"); }
    }
    private bool _isGenehmigung1Reset;

    public bool IsGenehmigung2Schreiben
    {
      get { return _isGenehmigung2Schreiben; }
      set { SetProperty(ref _isGenehmigung2Schreiben, value, "IsGenehmigung2Schreiben"); }
    }
    private bool _isGenehmigung2Schreiben;

    public bool IsGenehmigung2Reset
    {
      get { return _isGenehmigung2Reset; }
      set { SetProperty(ref _isGenehmigung2Reset, value, "IsGenehmigung2Reset"); }
    }
    private bool _isGenehmigung2Reset;

    public bool IsGenehmigungVertretungSchreiben
    {
      get { return _isGenehmigungVertretungSchreiben; }
      set { SetProperty(ref _isGenehmigungVertretungSchreiben, value, "IsGenehmigungVertretungSchreiben"); }
    }
    private bool _isGenehmigungVertretungSchreiben;

    public bool IsGenehmigungVertretungReset
    {
      get { return _isGenehmigungVertretungReset; }
      set { SetProperty(ref _isGenehmigungVertretungReset, value, "IsGenehmigungVertretungReset"); }
    }
    private bool _isGenehmigungVertretungReset;

    public bool IsVertretungAbfragen
    {
      get { return _isVertretungAbfragen; }
      set { SetProperty(ref _isVertretungAbfragen, value, "IsVertretungAbfragen"); }
    }
    private bool _isVertretungAbfragen;

    public bool IsReadWrite { get { return !_isReadOnly; } }

    /// <summary>
    /// Created on first access and kept for the lifetime of the model; CheckButtons clears and
    /// refills it rather than replacing it.
    /// </summary>
    public RadObservableCollection<GenehmigungClient> Genehmigungen
    {
      get
      {
        return _genehmigungen == null ? (_genehmigungen = new RadObservableCollection<GenehmigungClient>()) : _genehmigungen;
      }
    }
    private RadObservableCollection<GenehmigungClient> _genehmigungen;

    public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluessel { get; set; }

    public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableGenehmigerPflicht { get; set; }

    /// <summary>
    /// Created empty on first access, so the deputy dialog receives a list even before any load.
    /// EndRefresh replaces it with the loaded employee list.
    /// </summary>
    public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiterliste
    {
      get
      {
        return _tableMitarbeiterliste == null ? (_tableMitarbeiterliste = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>()) : _tableMitarbeiterliste;
      }
      set { SetProperty(ref _tableMitarbeiterliste, value, "TableMitarbeiterliste"); }
    }
    private RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> _tableMitarbeiterliste;

    public bool IsGenehmigerVisible
    {
      get { return _isGenehmigerVisible; }
      set { SetProperty(ref _isGenehmigerVisible, value, "IsGenehmigerVisible"); }
    }
    private bool _isGenehmigerVisible;

    public DataFehlzeitenAntragFehlzeitZusatzinfo AktAntragFehlzeitZusatzinfo { get; set; }

    public DataFehlzeitenAntragFehlzeit AktAntragFehlzeit { get; set; }

    /// <summary>
    /// The request as last loaded. WarnungGenehmigung compares against it to find edits that would
    /// remove approvals.
    /// </summary>
    public DataFehlzeitenAntragFehlzeit AktAntragFehlzeitCompare { get; set; }

    public DlgPersonalakteAntragFehlzeitEdit ParentPage { get; set; }

    /// <summary>
    /// View model for one approval level in the Genehmigungen list. Its commands write the new
    /// status, time, user and display text straight into the request's approval object (DataCtx).
    /// </summary>
    public class GenehmigungClient : BindableBase
    {
      /// <summary>
      /// Stamps the approval with the current user, login and time before building the text, so the
      /// text shows the new time and user. The button flags are then recomputed the same way
      /// CheckButtons does it.
      /// </summary>
      public void UpdateGenehmigung(DataWorkflowGenehmigung data)
      {
        data.FkInternetMandantMitarbeiterLfdNr = MySession.AktMandant.CurrentUserMitarbeiterLfdNr;
        data.FkZugriffLoginLfdNr = MySession.ZugriffLoginLfdNr;
        data.GenehmigtAm = DateTime.Now;
        data.GenehmigtDurch = MySession.CurrentUserName;
        // For the deputy level, a missing deputy (number below 1) replaces the status just set
        // with Unbekannt and shows the "no approval required" text.
        if (IsVertreterGenehmigung)
        {
          InitGenehmigungText(data, FkVertreterInternetMandantLfdNr < 1);
        }
        else
        {
          InitGenehmigungText(data);
        }

        // Approved or rejected shows reset; any other status, including Unbekannt, shows
        // approve/reject.
        IsGenehmigungReset = data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt || data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
        IsGenehmigungSchreiben = !IsGenehmigungReset;
      }

      /// <summary>
      /// Sets the display text from the status. Ohne gives an empty text, Unbearbeitet gives the
      /// pending text, and approved or rejected give the date and approver. For any other status,
      /// unless isNichtErforderlich is set, the text is left as it was.
      /// </summary>
      public void InitGenehmigungText(DataWorkflowGenehmigung data, bool isNichtErforderlich = false)
      {
        if (isNichtErforderlich)
        {
          data.GenehmigungText = MyGlobal.GetTranslation("GlobalHeader-KeineGenehmigungErforderlich");
          data.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Unbekannt;
          return;
        }

        if (data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Ohne)
        {
          data.GenehmigungText = "";
        }

        if (data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet)
        {
          data.GenehmigungText = MyGlobal.GetTranslation("GlobalHeader-GenehmigungAusstehend");
        }

        if (data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt)
        {
          // The "g" format gives the short date and short time in the current culture.
          data.GenehmigungText = MyGlobal.GetTranslation("GlobalHeader-GenehmigtAm") + " " + data.GenehmigtAm.ToString("g") + " " + MyGlobal.GetTranslation("GlobalHeader-GenehmigtDurch") + " " + data.GenehmigtDurch;
        }

        if (data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt)
        {
          data.GenehmigungText = MyGlobal.GetTranslation("GlobalHeader-AbgelehntAm") + " " + data.GenehmigtAm.ToString("g") + " " + MyGlobal.GetTranslation("GlobalHeader-GenehmigtDurch") + " " + data.GenehmigtDurch;
        }
      }

      /// <summary>
      /// Approve, reject and reset each set only the status and then share UpdateGenehmigung. For
      /// example, reset sets Unbearbeitet, which gives the pending text and turns the
      /// approve/reject buttons back on.
      /// </summary>
      void ExecuteCommandGenehmigungJ(object obj)
      {
        DataCtx.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
        UpdateGenehmigung(DataCtx);
      }

      void ExecuteCommandGenehmigungN(object obj)
      {
        DataCtx.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;
        UpdateGenehmigung(DataCtx);
      }

      void ExecuteCommandGenehmigungR(object obj)
      {
        DataCtx.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet;
        UpdateGenehmigung(DataCtx);
      }

      /// <summary>
      /// Each command is created on first access and cached, so bindings always receive the same
      /// instance.
      /// </summary>
      public DelegateCommand CommandGenehmigungJ
      {
        get { return _commandGenehmigungJ == null ? (_commandGenehmigungJ = new DelegateCommand(ExecuteCommandGenehmigungJ)) : _commandGenehmigungJ; }
      }
      DelegateCommand _commandGenehmigungJ;

      public DelegateCommand CommandGenehmigungN
      {
        get { return _commandGenehmigungN == null ? (_commandGenehmigungN = new DelegateCommand(ExecuteCommandGenehmigungN)) : _commandGenehmigungN; }
      }
      DelegateCommand _commandGenehmigungN;

      public DelegateCommand CommandGenehmigungR
      {
        get { return _commandGenehmigungR == null ? (_commandGenehmigungR = new DelegateCommand(ExecuteCommandGenehmigungR)) : _commandGenehmigungR; }
      }
      DelegateCommand _commandGenehmigungR;

      public bool IsGenehmigungReset
      {
        get { return _isGenehmigungReset; }
        set { SetProperty(ref _isGenehmigungReset, value, "IsGenehmigungReset"); }
      }
      private bool _isGenehmigungReset;

      public bool IsGenehmigungSchreiben
      {
        get { return _isGenehmigungSchreiben; }
        set { SetProperty(ref _isGenehmigungSchreiben, value, "IsGenehmigungSchreiben"); }
      }
      private bool _isGenehmigungSchreiben;

      public bool IsVertreterGenehmigung
      {
        get { return _isVertreterGenehmigung; }
        set { SetProperty(ref _isVertreterGenehmigung, value, "IsVertreterGenehmigung"); }
      }
      private bool _isVertreterGenehmigung;

      /// <summary>
      /// Set only from within the assembly; the model fills this and DataCtx in when it builds the
      /// entry in CheckButtons.
      /// </summary>
      public int FkVertreterInternetMandantLfdNr { get; internal set; }

      public string Header { get; set; }

      public DataWorkflowGenehmigung DataCtx { get; internal set; }
    }
  }
}
