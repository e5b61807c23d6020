using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.Session;
using drateTro.UserControls;
using drateTro.WebApi;
using System;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using DlgMitarbeiterAuswaehlen = drateTro.LohnPersonalaktePages.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnMitarbeiterportalModel
{
  /// <summary>
  /// Mit Dokumenten
  /// </summary>
  public class ModelMitarbeiterportalArbeitsunfaehigMitDokument : BindableBase, IMyModelBackgroundWorker
  {
    public bool IsReadOnly
    {
      get
      {
        return IsReadOnly1;
      }
      set
      {
        // Also raises change notifications for IsReadWrite, WriteVisibility and
        // ReadOnlyVisibility, because all three are computed from IsReadOnly1 and have no setters
        // of their own.
        SetPropertyEx(ref IsReadOnly1, value, "IsReadWrite", "WriteVisibility", "ReadOnlyVisibility");
      }
    }
    public bool IsReadWrite
    {
      get
      {
        return !IsReadOnly1;
      }
    }
    public bool IsOpenVisible
    {
      get
      {
        return IsOpenVisible1;
      }
      set
      {
        SetProperty(ref IsOpenVisible1, value);
      }
    }
    public bool IsModifyVisible
    {
      get
      {
        return IsModifyVisible1;
      }
      set
      {
        SetProperty(ref IsModifyVisible1, value);
      }
    }
    public bool IsVertretungAbfragen
    {
      get
      {
        return IsVertretungAbfragen1;
      }
      set
      {
        SetProperty(ref IsVertretungAbfragen1, value);
      }
    }
    /// <summary>
    /// Visible when editable and Collapsed when read-only; ReadOnlyVisibility below is its exact
    /// opposite.
    /// </summary>
    public Visibility WriteVisibility
    {
      get
      {
        if (IsReadOnly1)
        {
          return Visibility.Collapsed;
        }
        return Visibility.Visible;
      }
    }
    public Visibility ReadOnlyVisibility
    {
      get
      {
        if (IsReadOnly1)
        {
          return Visibility.Visible;
        }
        return Visibility.Collapsed;
      }
    }
    public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluessel { get; set; }
    public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }
    public DataLohnMitarbeiterlisteEnterprise AktMitarbeiter { get; set; }
    public DataFehlzeitenArbeitsunfaehigZusatzinfo AktZusatzinfo { get; set; }

    public DataDmsDocumentBase DmsDocumentBase { get; set; }
    public DataFehlzeitenArbeitsunfaehigZeileClient AktArbeitsunfaehigkeitZeile { get; set; }

    /// <summary>
    /// Set from outside; CheckButtons, InsertUpdate and DeleteDocument reach the save button and
    /// the document viewer through it with null checks.
    /// </summary>
    public DlgMitarbeiterportalArbeitsunfaehigkeitMitDokument ParentPage;
    private bool IsOpenVisible1;
    private bool IsReadOnly1;

    private bool IsVertretungAbfragen1;
    private bool IsModifyVisible1;

    public ModelMitarbeiterportalArbeitsunfaehigMitDokument()
    {
      TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
      TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
      AktZusatzinfo = new DataFehlzeitenArbeitsunfaehigZusatzinfo();
      AktMitarbeiter = new DataLohnMitarbeiterlisteEnterprise();
      AktArbeitsunfaehigkeitZeile = new DataFehlzeitenArbeitsunfaehigZeileClient();
      // A new row defaults to a single day, today, for both actual dates; MySession.AktMandant
      // must already be set or the mandant line throws.
      AktArbeitsunfaehigkeitZeile.DatumVonIst = DateTime.Now.Date;
      AktArbeitsunfaehigkeitZeile.DatumBisIst = DateTime.Now.Date;
      AktArbeitsunfaehigkeitZeile.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;

      // Stays without a document reference until Select builds one from the row's BelegId.
      DmsDocumentBase = null;
      IsOpenVisible = true;
      IsModifyVisible = true;
      IsReadOnly = false;
    }
    /// <summary>
    /// Carries the server answer from BeginRefresh to EndRefresh; BeginRefresh resets it to null on
    /// every call, so a RefreshDetails EndRefresh must follow a BeginRefresh with the same action.
    /// </summary>
    private LohnResult result;
    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
      result = null;
      if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
      {
        // The request carries no row data, so the additional info, keys and employee list are
        // fetched without a row key.
        LohnRequest request = new LohnRequest() { };
        result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalArbeitsunfaehigkeitZusatzinfo, request);
      }
    }
    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
      if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
      {
        AktMitarbeiter.Clear();

        AktZusatzinfo.CopyFrom(result?.FehlzeitenArbeitsunfaehigZusatzinfo);
        // The row kind picks the key category: KrankmeldungKindKrank rows get only KindKrank keys,
        // and every other kind gets Arbeitsunfaehigkeit keys.
        if (AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile == DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrank)
        {
          TableAusfallschluessel.Replace(result?.FehlzeitenStammAusfallschluessel?.Where(a => a.FilterKategorie == DataFehlzeitenStammAusfallschluessel.eKategorie.KindKrank));
        }
        else
        {
          TableAusfallschluessel.Replace(result?.FehlzeitenStammAusfallschluessel?.Where(a => a.FilterKategorie == DataFehlzeitenStammAusfallschluessel.eKategorie.Arbeitsunfaehigkeit));
        }

        TableMitarbeiter.Replace(result?.MitarbeiterlisteEnterprise);
        foreach (DataLohnMitarbeiterlisteEnterprise Item in TableMitarbeiter)
        {
          if (Item.InternetMandantLohnMitarbeiterLfdNr == AktArbeitsunfaehigkeitZeile.FkInternetMandantMitarbeiterVertretungLfdNr)
          {
            AktMitarbeiter.CopyFrom(Item);
          }
        }
        // Preselects the only available key, but only when the row has none yet (0), so a loaded
        // choice is never overwritten.
        if (TableAusfallschluessel.Count == 1 && AktArbeitsunfaehigkeitZeile.FkFehlzeitenStammAusfallschluesselLfdNr == 0)
        {
          AktArbeitsunfaehigkeitZeile.FkFehlzeitenStammAusfallschluesselLfdNr = TableAusfallschluessel[0].FehlzeitenStammAusfallschluesselLfdNr;
        }
        CheckButtons();
      }
    }
    public void Select(DataFehlzeitenArbeitsunfaehigZeileClient data)
    {
      LohnRequest request = new LohnRequest() { };
      request.FehlzeitenArbeitsunfaehigZeileClient = data;
      LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalArbeitsunfaehigkeitZeile, request);
      // Replaces the local row with the server version; the passed data is still used below for
      // the read-only flag and the document id.
      AktArbeitsunfaehigkeitZeile.CopyFrom(result?.FehlzeitenArbeitsunfaehigZeileClient, true);
      AktMitarbeiter.Clear();

      // The backing field is written directly, so this line raises none of the setter's
      // notifications for IsReadOnly or the derived visibility properties.
      IsReadOnly1 = data.IsReadOnly;
      var BelegId = data.BelegId;
      // Builds the viewer's document reference from BelegId, with Read access for read-only rows
      // and Write access otherwise; the open and modify buttons are shown only for writable rows.
      DmsDocumentBase = new DataDmsDocumentBase();
      DmsDocumentBase.Id = BelegId;
      DmsDocumentBase.Zugriff = IsReadOnly ? MyGlobalEnums.eZugriff.Read : MyGlobalEnums.eZugriff.Write;
      IsOpenVisible = !IsReadOnly;
      IsModifyVisible = !IsReadOnly;
      CheckButtons();
    }
    /// <summary>
    /// Viewer settings for saving the attached file: the read-only flag mirrors the model, and new
    /// or changed content goes to the insert and update content commands.
    /// </summary>
    public DataMySingleFileViewerLohn OnSaveFile()
    {
      return new DataMySingleFileViewerLohn()
      {
        IsReadOnly = IsReadOnly,
        CmdInsert = LohnRequestXamarin.eCommand.InsertMitarbeiterportalArbeitsunfaehigkeitContent,
        CmdUpdate = LohnRequestXamarin.eCommand.UpdateMitarbeiterportalArbeitsunfaehigkeitContent,
      };
    }
    public void MitarbeiterAuswaehlen()
    {
      DlgMitarbeiterAuswaehlen dlg = new DlgMitarbeiterAuswaehlen(TableMitarbeiter);
      dlg.ShowDialog();
      AktMitarbeiter.CopyFrom(dlg.Auswahl);
      AktArbeitsunfaehigkeitZeile.FkInternetMandantMitarbeiterVertretungLfdNr = AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
      CheckButtons();
    }

    public void InsertUpdate()
    {
      // The viewer's current document, if any, is linked to the row through BelegId before the row
      // is sent.
      DataDmsDocumentBase dms = ParentPage?.MyViewer?.DmsDocumentBase;
      if (dms != null)
      {
        AktArbeitsunfaehigkeitZeile.BelegId = dms.Id;
      }
      LohnRequest request = new LohnRequest() { };
      request.FehlzeitenArbeitsunfaehigZeileClient = AktArbeitsunfaehigkeitZeile;
      // A sequence number below 1 marks a row not yet stored, so it is inserted, and any stored
      // row is updated; the server result is not read.
      if (AktArbeitsunfaehigkeitZeile.FehlzeitenArbeitsunfaehigZeileLfdNr < 1)
      {
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterportalArbeitsunfaehigkeit, request);
      }
      else
      {
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalArbeitsunfaehigkeit, request);
      }
    }
    public void DeleteDocument()
    {
      if (AktArbeitsunfaehigkeitZeile.FehlzeitenArbeitsunfaehigZeileLfdNr > 0)
      {
        // Delete nur bei Neuzugang
        return;
      }
      DataDmsDocumentBase dms = ParentPage?.MyViewer?.DmsDocumentBase;
      if (dms == null)
      {
        return;
      }
      // The viewer document is copied into a DataDmsDocumentLohn because the remove request takes
      // it through LohnPersonalakteDatei.
      DataDmsDocumentLohn doc = new DataDmsDocumentLohn() { };
      doc.CopyFrom(dms);
      LohnRequest request = new LohnRequest() { };
      request.LohnPersonalakteDatei = doc;
      WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalDokumentPosteingangContent, request);
    }
    public void CheckButtons()
    {
      bool enabled = true;

      if (AktArbeitsunfaehigkeitZeile.FkFehlzeitenStammAusfallschluesselLfdNr < 1)
      {
        enabled = false;
      }

      int tage = 0;
      // Counts working days from ArbeitsunfaehigSeit, or from DatumVon when that is MinValue, up
      // to DatumBis. Each day adds one, but Sundays and non-working Saturdays are cancelled by a
      // decrement, and counting stops at 200. Example: Monday to the following Sunday gives 5, or
      // 6 with Saturday as a working day.
      for (DateTime adatum = AktZusatzinfo.ArbeitsunfaehigSeit == DateTime.MinValue ? AktArbeitsunfaehigkeitZeile.DatumVon.Date : AktZusatzinfo.ArbeitsunfaehigSeit.Date; tage < 200 && adatum.Date <= AktArbeitsunfaehigkeitZeile.DatumBis; tage++, adatum = adatum.AddDays(1) )
      {
        if (adatum.DayOfWeek == DayOfWeek.Sunday)
        {
          tage--;
        }
        else if (adatum.DayOfWeek == DayOfWeek.Saturday && AktZusatzinfo.IsSamstagArbeitstag == false)
        {
          tage--;
        }
      }
      IsVertretungAbfragen = AktArbeitsunfaehigkeitZeile.DatumBis.Date >= DateTime.Now.Date && tage >= AktZusatzinfo.VertretungErforderlichNachTagen || AktArbeitsunfaehigkeitZeile.FkInternetMandantMitarbeiterVertretungLfdNr > 0;
      if (IsVertretungAbfragen && AktArbeitsunfaehigkeitZeile.FkInternetMandantMitarbeiterVertretungLfdNr < 1)
      {
        enabled = false;
      }

      // Rejects a start before Eintritt; an unset Eintritt (MinValue) can never be later, so it
      // always passes.
      if (AktArbeitsunfaehigkeitZeile.DatumVon.Date < AktZusatzinfo.Eintritt.Date)
      {
        enabled = false;
      }
      if (AktArbeitsunfaehigkeitZeile.DatumBis < AktArbeitsunfaehigkeitZeile.DatumVon)
      {
        enabled = false;
      }
      // An unset Austritt (MinValue) means no exit, so only a real exit date limits DatumBis.
      if (AktArbeitsunfaehigkeitZeile.DatumBis.Date > AktZusatzinfo.Austritt.Date && AktZusatzinfo.Austritt != DateTime.MinValue)
      {
        enabled = false;
      }

      if (ParentPage?.BtnSpeichern != null)
      {
        ParentPage.BtnSpeichern.IsEnabled = enabled;
      }
    }
  }
}
