/*
 * View model for the dialog that edits a payroll-archive document tied to an Arbeitsmittel and,
 * optionally, an employee, plus a small model that records the choice made in the matching delete
 * dialog. The document to edit comes in through SelectDocument and the dialog through ParentPage.
 * BeginRefresh then loads the stored document, employees, document types and access rights from
 * WebApiLohn into _result. EndRefresh, which must follow it, copies that result into the bindable
 * properties, picks a concrete month entry and calls CheckButtons. OnSaveFile hands the edited
 * values to the file viewer, and UpdateProperties merges them into the viewer's document and sends
 * an update request.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static privoRo.Lohn.LohnRequestXamarin;
using DlgMitarbeiterAuswaehlen = drateTro.LohnLohnarchivPages.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnLohnarchivModel
{
  public class ModelLohnarchivArbeitsmittelDokumentEdit : BindableBase, IMyModelBackgroundWorker
  {
    /// <summary>
    /// Current employee. It starts as an empty object and is replaced in EndRefresh by the list
    /// entry whose number matches the document, or by the dialog choice in SelectMitarbeiter.
    /// </summary>
    private DataLohnMitarbeiterlisteEnterprise _aktMitarbeiter;
    public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttyp { get; set; }
    /// <summary>
    /// Month entries for the month selection; EndRefresh may insert a month at the top and removes
    /// the MinValue entry.
    /// </summary>
    public RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }

    public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }
    /// <summary>
    /// Document being edited. SelectDocument fills this same instance, BeginRefresh sends it as the
    /// request, and UpdateProperties replaces it with the object it sends.
    /// </summary>
    public DataDmsDocumentLohn Document { get; set; }
    public DataLohnMitarbeiterlisteEnterprise AktMitarbeiter
    {
      get { return _aktMitarbeiter; }
      set { SetProperty(ref _aktMitarbeiter, value); }
    }
    public DataArbeitsmittelStammArbeitsmittel AktArbeitsmittel { get; set; }
    private DataComboboxZeitraum _aktZeitraum;
    public DataComboboxZeitraum AktZeitraum
    {
      get { return _aktZeitraum; }
      set { SetProperty(ref _aktZeitraum, value); }
    }

    private string _bezeichnung;

    public string Bezeichnung
    {
      get { return _bezeichnung; }
      set { SetProperty(ref _bezeichnung, value); }
    }

    private string _kategorie;

    public string Kategorie
    {
      get { return _kategorie; }
      // Only a real change re-raises KategorieVisibility, which depends on this value.
      set { if (SetProperty(ref _kategorie, value)) OnPropertyChanged(nameof(KategorieVisibility)); }
    }


    private DateTime _datumDokument;
    public DateTime DatumDokument { get { return _datumDokument; } set { SetProperty(ref _datumDokument, value); } }

    private DateTime _zeitraumMonatserfassung;
    public DateTime ZeitraumMonatserfassung { get { return _zeitraumMonatserfassung; } set { SetProperty(ref _zeitraumMonatserfassung, value); } }
    private DateTime _zeitraumDokument;
    public DateTime ZeitraumDokument { get { return _zeitraumDokument; } set { SetProperty(ref _zeitraumDokument, value); } }
    private bool _isOpenVisible;
    public bool IsOpenVisible
    {
      get { return _isOpenVisible; }
      set { SetProperty(ref _isOpenVisible, value); }
    }



    private bool _isModifyVisible;
    public bool IsModifyVisible
    {
      get { return _isModifyVisible; }
      set { SetProperty(ref _isModifyVisible, value); }
    }
    private DataLohnBridalorDokumenttyp _selectedDokumenttyp;
    public DataLohnBridalorDokumenttyp SelectedDokumenttyp
    {
      get { return _selectedDokumenttyp; }
      set { SetProperty(ref _selectedDokumenttyp, value); }
    }

    /// <summary>
    /// Visible only when a category text exists and the document can be edited; both Kategorie and
    /// IsReadOnly raise its change.
    /// </summary>
    public Visibility KategorieVisibility
    {
      get
      {
        if (!String.IsNullOrWhiteSpace(_kategorie) && !IsReadOnly)
          return Visibility.Visible;
        else
          return Visibility.Collapsed;
      }
    }

    private bool _isReadOnly;

    /// <summary>
    /// Server answer stored by BeginRefresh and read by EndRefresh; the null-conditional reads
    /// there let it be null.
    /// </summary>
    private LohnResult _result;

    /// <summary>
    /// TableZeitraum keeps the caller's collection, so months that EndRefresh inserts or removes
    /// change that list too. ZeitraumMonatserfassung stays at its default MinValue, which
    /// EndRefresh turns into the current month when no stored document supplies one.
    /// </summary>
    public ModelLohnarchivArbeitsmittelDokumentEdit(RadObservableCollection<DataComboboxZeitraum> tableZeitraum)
    {
      AktArbeitsmittel = new DataArbeitsmittelStammArbeitsmittel();
      AktMitarbeiter = new DataLohnMitarbeiterlisteEnterprise();
      IsOpenVisible = true;
      IsModifyVisible = true;
      IsClipboardCopyVisible = true;
      IsClipboardPasteVisible = true;
      DatumDokument = DateTime.Now.Date;
      ZeitraumDokument = DatumDokument.BeginOfMonth();
      AktZeitraum = new DataComboboxZeitraum();
      Bezeichnung = "";
      Kategorie = "";
      TableDokumenttyp = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
      TableZeitraum = tableZeitraum;
      TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
      Document = new DataDmsDocumentLohn();
      IsReadOnly = false;
      Zugriffsrechte = new MyZugriffsrechte();
      IsArbeitsmittelUndMitarbeiter = true;
    }
    private MyZugriffsrechte _zugriffsrechte;
    public MyZugriffsrechte Zugriffsrechte
    {
      get { return _zugriffsrechte; }
      set { SetProperty(ref _zugriffsrechte, value); }
    }
    public bool IsClipboardPasteVisible { get; set; }
    public bool IsClipboardCopyVisible { get; set; }
    public bool IsReadOnly
    {
      get { return _isReadOnly; }
      set { SetProperty(ref _isReadOnly, value); OnPropertyChanged(nameof(KategorieVisibility)); }
    }
    /// <summary>
    /// Document type number used when saving; it is 0 until EndRefresh finds a matching type, and
    /// any value below 1 counts as no type.
    /// </summary>
    public int LohnPersonalakteStichwortPostartLfdNr { get; set; }
    private bool _isArbeitsmittelUndMitarbeiter;
    public bool IsArbeitsmittelUndMitarbeiter
    {
      get { return _isArbeitsmittelUndMitarbeiter; }
      set { SetProperty(ref _isArbeitsmittelUndMitarbeiter, value); }
    }
    private bool _isNurArbeitsmittelDokument;
    public bool IsNurArbeitsmittelDokument
    {
      get { return _isNurArbeitsmittelDokument; }
      set { SetProperty(ref _isNurArbeitsmittelDokument, value); }
    }

    private bool _isZuordnungAenderbar;
    public bool IsZuordnungAenderbar
    {
      get { return _isZuordnungAenderbar; }
      set { SetProperty(ref _isZuordnungAenderbar, value); }
    }
    private bool _isMitarbeiterVisible;
    public bool IsMitarbeiterVisible
    {
      get { return _isMitarbeiterVisible; }
      set { SetProperty(ref _isMitarbeiterVisible, value); }
    }
    public DlgLohnarchivArbeitsmittelEditDocument ParentPage { get; set; }

    /// <summary>
    /// Only RefreshDetails does work: the current Document goes out with
    /// SelectArbeitsmittelDokument, and the access rights are initialised from the same answer so
    /// that CheckButtons in EndRefresh can test them.
    /// </summary>
    public void BeginRefresh(eAction action)
    {
      if (action == eAction.RefreshDetails)
      {
        LohnRequest laRequest = new LohnRequest();
        laRequest.LohnPersonalakteDatei = Document;
        _result = WebApiLohn.Execute(eCommand.SelectArbeitsmittelDokument, laRequest);
        Zugriffsrechte.Init(_result);

      }
    }

    public void EndRefresh(eAction action)
    {
      if (action == eAction.RefreshDetails)
      {
        // IsReadOnly is derived anew from the loaded document below and the access right in
        // CheckButtons; a document that is not stored yet is not read-only by itself.
        IsReadOnly = false;
        //Mitarbeiter
        TableMitarbeiter.Replace(_result?.MitarbeiterlisteEnterprise);
        // Every entry is checked, so with several matches the last one wins; with none, the
        // previous employee stays.
        foreach (var item in TableMitarbeiter)
        {
          if (item.InternetMandantLohnMitarbeiterLfdNr == Document.MandantMitarbeiterLfdNr)
          {
            AktMitarbeiter = item;
          }
        }


        //Dokumenttypen
        TableDokumenttyp.Replace(_result?.BridalorDokumenttypen);
        // Only a returned document with a non-empty Id is copied; otherwise the fields keep their
        // defaults and only the month selection and buttons below are updated.
        if (_result?.LohnPersonalakteDatei != null)
        {
          if (_result?.LohnPersonalakteDatei.Id != Guid.Empty)
          {
            Document.CopyFrom(_result?.LohnPersonalakteDatei);
            // ParentPage must be set at this point; the viewer is given the same Document
            // instance.
            ParentPage.MyViewer.DmsDocumentBase = Document;
            Bezeichnung = Document.Bemerkung;
            DatumDokument = Document.DatumDokument;
            ZeitraumMonatserfassung = Document.ZeitraumMonatserfassung;
            if (Document.Id != Guid.Empty)
            {
              // As with the employees, the last type whose number matches sets the category text,
              // the selection and the number used for saving.
              foreach (var item in TableDokumenttyp)
              {
                if (item.FkLohnPersonalakteStichwortPostartLfdNr == Document.FkLohnPersonalakteStichwortPostartLfdNr)
                {
                  Kategorie = item.BezeichnungGlobal;
                  SelectedDokumenttyp = item;
                  LohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
                }
              }
            }
            // Jahr and Monat map back to a date: Jahr below 1 gives MinValue, Monat 0 with Jahr J
            // gives 1 January of J, and Monat 7 gives the first of July. UpdateProperties reverses
            // this mapping.
            if (Document.Jahr < 1)
              ZeitraumDokument = DateTime.MinValue;
            else if (Document.Monat < 1)
              ZeitraumDokument = new DateTime(Document.Jahr, 1, 1);
            else ZeitraumDokument = new DateTime(Document.Jahr, Document.Monat, 1);

            // Read-only when the document lacks write access or has no document type.
            IsReadOnly = Document.Zugriff != MyGlobalEnums.eZugriff.Write || Document.FkLohnPersonalakteStichwortPostartLfdNr < 1;

            // A read-only document without a matched type shows TextBlau as its category, and the
            // save button is relabelled with the GlobalHeader-Zurueck translation.
            if (IsReadOnly && LohnPersonalakteStichwortPostartLfdNr < 1)
            {
              Kategorie = Document.TextBlau;
              if (ParentPage?.BtnSpeichern?.Content != null)
                ParentPage.BtnSpeichern.Content = MyGlobal.GetTranslation("GlobalHeader-Zurueck");
            }
            IsOpenVisible = !IsReadOnly;
            IsModifyVisible = !IsReadOnly;
            // A stored document with no employee number is treated as belonging only to the
            // Arbeitsmittel, so OnSaveFile leaves the employee out.
            IsNurArbeitsmittelDokument = Document?.Id != Guid.Empty && Document.MandantMitarbeiterLfdNr < 1;
          }
        }
        // The loop picks the month entry equal to ZeitraumMonatserfassung; if none matches, the
        // cleared object stays current.
        AktZeitraum?.Clear();
        foreach (DataComboboxZeitraum item in TableZeitraum)
        {
          if (item.DatumVon == ZeitraumMonatserfassung)
            AktZeitraum = item;
        }
        // A DatumVon of MinValue means either that no entry matched or that the MinValue entry
        // matched a document without a month. In both cases a real month entry is chosen or
        // created.
        if (AktZeitraum?.DatumVon == DateTime.MinValue)
        {
          //Falls der Monat es nicht gibt, wird er erzeugt
          if (ZeitraumMonatserfassung == DateTime.MinValue)
          {
            //Aktueller Monat
            if (TableZeitraum.Any(a => a.DatumVon == DateTime.Now.BeginOfMonth()))
              AktZeitraum = TableZeitraum.FirstOrDefault(a => a.DatumVon == DateTime.Now.BeginOfMonth());
            else
            {
              // The current month is missing from the list, so an entry labelled like the others,
              // with month name and year, is put at the top.
              DataComboboxZeitraum dataComboboxZeitraum = new DataComboboxZeitraum()
              {
                DatumVon = DateTime.Now.BeginOfMonth(),
                DatumBis = DateTime.Now.EndOfMonth(),
                Bezeichnung = DateTime.Now.ToString("MMMM yyyy", MyGlobal.MyCultureInfoCurrency),
              };
              TableZeitraum.Insert(0, dataComboboxZeitraum);
              AktZeitraum = dataComboboxZeitraum;
            }
          }
          else
          {
            //aus Dokument
            DataComboboxZeitraum dataComboboxZeitraum = new DataComboboxZeitraum()
            {
              DatumVon = ZeitraumMonatserfassung.BeginOfMonth(),
              DatumBis = ZeitraumMonatserfassung.EndOfMonth(),
              Bezeichnung = ZeitraumMonatserfassung.ToString("MMMM yyyy", MyGlobal.MyCultureInfoCurrency),
            };
            // ZeitraumMonatserfassung is widened to its whole month, so a mid-month value still
            // yields an entry from the first to the last day.
            TableZeitraum.Insert(0, dataComboboxZeitraum);
            AktZeitraum = dataComboboxZeitraum;
          }
        }
        // The editor needs a concrete month, so the MinValue entry is dropped from the shared
        // list; Single expects exactly one such entry.
        if (TableZeitraum.Any(a => a.DatumVon == DateTime.MinValue))
        {
          //Eintrag "Alle Daten anzeigen" entfernen
          TableZeitraum.Remove(TableZeitraum.Single(a => a.DatumVon == DateTime.MinValue));
        }
        // Runs last so that the button state sees the final IsReadOnly and access rights.
        CheckButtons();
      }
    }
    public void SelectArbeitsmittel(DataArbeitsmittelStammArbeitsmittel aktArbeitsmittel)
    {
      AktArbeitsmittel = aktArbeitsmittel;
    }

    /// <summary>
    /// Copies into the existing instance rather than replacing it; call this before BeginRefresh,
    /// which sends this object.
    /// </summary>
    public void SelectDocument(DataDmsDocumentLohn data)
    {
      Document.CopyFrom(data);
    }

    /// <summary>
    /// Packs the edited values for the file viewer's save. AktZeitraum must be set here, which
    /// EndRefresh ensures.
    /// </summary>
    public DataMySingleFileViewerLohn OnSaveFile()
    {
      DataMySingleFileViewerLohn data = new DataMySingleFileViewerLohn();
      data.TableDokumenttyp = TableDokumenttyp;
      data.FkArbeitsmittelStammLfdNr = AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr;
      // Documents that belong only to the Arbeitsmittel are saved without an employee number.
      if (!IsNurArbeitsmittelDokument)
        data.FkMandantMitarbeiterLfdNr = AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
      data.LohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr;
      data.Bezeichnung = Bezeichnung;
      data.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
      data.ZeitraumDokument = ZeitraumDokument;
      data.DatumDokument = DatumDokument;
      data.IsReadOnly = IsReadOnly;
      // New files go through InsertArbeitsmittelDokument and changed file content through
      // UpdateArbeitsmittelDokumentContent, while UpdateProperties sends the metadata with
      // UpdateArbeitsmittelDokument.
      data.CmdInsert = LohnRequestXamarin.eCommand.InsertArbeitsmittelDokument;
      data.CmdUpdate = LohnRequestXamarin.eCommand.UpdateArbeitsmittelDokumentContent;
      data.BtnSpeichern = this.ParentPage.BtnSpeichern;
      return data;
    }

    public void SelectMitarbeiter()
    {
      // The dialog lists the employees loaded in EndRefresh.
      DlgMitarbeiterAuswaehlen dlg = new DlgMitarbeiterAuswaehlen(TableMitarbeiter);
      dlg.ShowDialog();
      // A cancelled dialog leaves the employee unchanged. The chosen list entry becomes the
      // current employee; the entry matched before stays unchanged in the list.
      if(dlg.Auswahl != null)
        AktMitarbeiter = dlg.Auswahl;
    }

    /// <summary>
    /// Builds the update from the viewer's document, so the file data stays as the viewer holds it
    /// and the edited fields are laid over it. Without a viewer document, nothing is sent.
    /// </summary>
    public void UpdateProperties()
    {
      DataDmsDocumentBase dataDmsDocumentBase = ParentPage?.MyViewer?.DmsDocumentBase;
      if (dataDmsDocumentBase == null)
        return;
      DataDmsDocumentLohn document = new DataDmsDocumentLohn();
      document.CopyFrom(dataDmsDocumentBase);
      document.Bemerkung = Bezeichnung;
      document.DatumDokument = DatumDokument;
      document.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
      // Inverse of the mapping in EndRefresh: a MinValue date is stored as Monat 0 and Jahr 0.
      document.Monat = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Month;
      document.Jahr = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Year;
      document.FkLohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr;
      document.FkArbeitsmittelStammArbeitsmittelLfdNr = AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr;
      document.IsAlteVersion = Document.IsAlteVersion;
      document.IsNichtFuerMonatserfassung = Document.IsNichtFuerMonatserfassung;
      // IsArbeitsmittelUndMitarbeiter is set to true in the constructor and not changed in this
      // class, so the current employee number is written.
      if (IsArbeitsmittelUndMitarbeiter)
        document.MandantMitarbeiterLfdNr = AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
      // Without a type, the last entry in TableDokumenttyp that has a positive number is used.
      if (document.FkLohnPersonalakteStichwortPostartLfdNr < 1)
      {
        foreach (DataLohnBridalorDokumenttyp item in TableDokumenttyp)
        {
          if (item.FkLohnPersonalakteStichwortPostartLfdNr > 0)
          {
            document.FkLohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
          }
        }
      }
      // Document now refers to the sent object; the server's answer is not read.
      Document = document;
      LohnRequest laRequest = new LohnRequest();
      laRequest.LohnPersonalakteDatei = document;
      WebApiLohn.Execute(eCommand.UpdateArbeitsmittelDokument, laRequest);
    }
    public void CheckButtons()
    {
      // The value derived from the document in EndRefresh is kept; without the Arbeitsmittel write
      // right the document is read-only as well.
      IsReadOnly = IsReadOnly || !Zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Arbeitsmittel#Schreiben");
      // Without a viewer, the buttons and the two assignment flags at the end are left as they
      // are.
      if (ParentPage?.MyViewer == null)
        return;

      ParentPage.MyViewer.BtnFileOpen.IsEnabled = !IsReadOnly;
      ParentPage.MyViewer.BtnFileScan.IsEnabled = !IsReadOnly;
      ParentPage.MyViewer.BtnDeletePage.IsEnabled = !IsReadOnly;

      //Speichern
      DataDmsDocumentBase dataDmsDocumentBase = ParentPage?.MyViewer?.DmsDocumentBase;
      // Saving needs a viewer document with an Id, an Arbeitsmittel number above 0 and a document
      // date.
      if (dataDmsDocumentBase == null || dataDmsDocumentBase.Id == Guid.Empty)
        ParentPage.BtnSpeichern.IsEnabled = false;
      else
      {
        bool isEnabled = AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr > 0
          && DatumDokument != DateTime.MinValue;

        ParentPage.BtnSpeichern.IsEnabled = isEnabled;
      }
      // The assignment can change only while the edited document has no Id yet.
      IsZuordnungAenderbar = Document.Id.Equals(Guid.Empty);
      IsMitarbeiterVisible = IsArbeitsmittelUndMitarbeiter;
    }
  }
  /// <summary>
  /// Holds the choice made in the delete dialog. It starts as Abbrechen, so closing without a
  /// choice counts as cancelling; LoescheDokument and ZuordnungDokument set the other two values
  /// for the caller to read.
  /// </summary>
  public class ModelLohnarchivArbeitsmittelDokumentLoeschen : BindableBase
  {
    public enum DialogAction { Abbrechen, DokumentLoeschen, VerknuepfungLoeschen }
    public DlgLohnarchivArbeitsmittelDokumentLoeschen ParentPage;
  

    public ModelLohnarchivArbeitsmittelDokumentLoeschen()
    {
      AuswahlAktion = DialogAction.Abbrechen;
    }
    public DialogAction AuswahlAktion { get; set; }

    internal void LoescheDokument()
    {
      AuswahlAktion = DialogAction.DokumentLoeschen;
    }

    internal void ZuordnungDokument()
    {
      AuswahlAktion = DialogAction.VerknuepfungLoeschen;
    }
  }
}
