/*
 * Backs the dialog that edits one inbox entry. The constructor prepares a blank entry dated today,
 * with no document and full write access. SelectPosteingang loads an existing entry into that
 * instance, derives the read-only state and document access, and looks up the entry's employee in
 * `TableMitarbeiter`. InsertUpdate stamps the client number and the viewer's document id, then
 * chooses insert or update by the entry's key. Employee choice and CheckButtons together keep
 * saving disabled while a required employee is missing.
 */
using drateTro.LohnMitarbeiterportalPages;
using drateTro.Session;
using drateTro.WebApi;
using drateTro.UserControls;
using privoRo.Lohn;
using Telerik.Windows.Data;
using System;
using System.Windows;
using privoRo.Lohn.Mitarbeiterportal;
using Telerik.Windows.Controls.GridView;
using privoRo.Global;
using drateTro.Global;
using DlgMitarbeiterAuswaehlen = drateTro.LohnPersonalaktePages.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnMitarbeiterportalModel
{
  public class ModelMitarbeiterportalEditDokumentPosteingang : privoRo.Global.BindableBase
  {
    #region private

    private bool _isReadOnly;

    private bool _isModifyVisible;

    private bool _isOpenVisible;

    private MyZugriffsrechte _zugriffsrechte;

    #endregion //private

    #region Konstruktor

    /// <summary>
    /// AktPosteingang and AktMitarbeiter are created once here and later filled with CopyFrom, so
    /// dialog bindings keep pointing at the same instances.
    /// </summary>
    public ModelMitarbeiterportalEditDokumentPosteingang(MyZugriffsrechte zugriffsrechte)
    {
      TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
      AktMitarbeiter = new DataLohnMitarbeiterlisteEnterprise();

      AktPosteingang = new DataMitarbeiterportalDokumentPosteingang();
      AktPosteingang.DatumVon = DateTime.Now.Date;
      AktPosteingang.Bemerkung = "";

      this.DmsDocumentBase = null;

      this.IsOpenVisible = true;
      this.IsModifyVisible = true;
      this.IsReadOnly = false;

      this._zugriffsrechte = zugriffsrechte;
    }

    #endregion //Konstruktor

    #region public

    public  void SelectPosteingang(DataMitarbeiterportalDokumentPosteingang aktPosteingang)
    {
      // The passed entry is copied into the existing AktPosteingang. The employee is cleared
      // first, so an entry whose employee is not in the list shows none.
      AktPosteingang.CopyFrom(aktPosteingang);
      AktMitarbeiter.Clear();
      IsReadOnly = AktPosteingang.IsReadOnly;

      DmsDocumentBase = new DataDmsDocumentBase();
      DmsDocumentBase.Id = AktPosteingang.BelegId;
      // A read-only entry opens its document with Read access; any other entry opens it with
      // Write.
      DmsDocumentBase.Zugriff = this.IsReadOnly ? privoRo.Global.MyGlobalEnums.eZugriff.Read : privoRo.Global.MyGlobalEnums.eZugriff.Write;

      this.IsOpenVisible = !IsReadOnly;
      this.IsModifyVisible = !IsReadOnly;

      // The loop does not stop at the first hit, so if keys repeat, the last matching employee is
      // the one copied.
      foreach( DataLohnMitarbeiterlisteEnterprise item in TableMitarbeiter )
      {
        if( item.InternetMandantLohnMitarbeiterLfdNr == AktPosteingang.FkInternetMandantMitarbeiterLfdNr )
        {
          AktMitarbeiter.CopyFrom(item);
        }
      }

      CheckButtons();
    }

    public DataMySingleFileViewerLohn OnSaveFile()
    {
      // Describes the entry for the single-file viewer: it passes the current entry, the read-only
      // flag, and the commands for inserting or updating the file content.
      DataMySingleFileViewerLohn viewer =
        new DataMySingleFileViewerLohn
          { 
            AktPosteingang = this.AktPosteingang,
            IsReadOnly = this.IsReadOnly,
            CmdInsert = LohnRequestXamarin.eCommand.InsertMitarbeiterportalDokumentPosteingangContent,
            CmdUpdate = LohnRequestXamarin.eCommand.UpdateMitarbeiterportalDokumentPosteingangContent
          };

      return viewer;
    }

    public void InsertUpdate()
    {
      // The client number is always taken from the session before saving.
      AktPosteingang.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;

      DataDmsDocumentBase doc = ParentPage?.MyViewer?.DmsDocumentBase;

      // The document id is overwritten only when the viewer holds a document; otherwise the entry
      // keeps its previous BelegId.
      if (doc != null)
      {
        AktPosteingang.BelegId = doc.Id;
      }

      LohnRequest param = new LohnRequest();
      param.MitarbeiterportalDokumentPosteingang = AktPosteingang;

      // The key decides the command. A new entry with key 0 is inserted, while an entry with key 5
      // is updated.
      if (AktPosteingang.MitarbeiterportalDokumentPosteingangLfdNr < 1)
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterportalDokumentPosteingang, param);
      else
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalDokumentPosteingang, param);
    }

    public void DeleteDocument()
    {
      LohnRequest param = new LohnRequest();
      param.MitarbeiterportalDokumentPosteingang = AktPosteingang;
      WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalDokumentPosteingang, param);
    }

    public void MitarbeiterAuswaehlen()
    {
      DlgMitarbeiterAuswaehlen dlg = new DlgMitarbeiterAuswaehlen(TableMitarbeiter);
      dlg.ShowDialog();

      // Auswahl is null when nothing was chosen; the current employee is then kept, but the
      // buttons are still rechecked.
      if (dlg.Auswahl != null)
      {
        AktMitarbeiter.CopyFrom(dlg.Auswahl);
        AktPosteingang.FkInternetMandantMitarbeiterLfdNr = AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
      }

      CheckButtons();
    }

    /// <summary>
    /// Saving is blocked only when no employee is set (key below 1) and an employee choice is
    /// offered. For example, key 0 with three employees and the access right disables saving; with
    /// one employee it stays enabled.
    /// </summary>
    public void CheckButtons()
    {
      bool isEnabled = true;

      if (AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr < 1 && IsMitarbeiterAnzeigen)
        isEnabled = false;

      if(ParentPage?.BtnSpeichern != null)
        ParentPage.BtnSpeichern.IsEnabled = isEnabled;

    }

    #endregion //public

    #region properties für Xaml-Bindings

    public DataMitarbeiterportalDokumentPosteingang AktPosteingang { get; set; }
    public DataDmsDocumentBase DmsDocumentBase { get; set; }
    public DataLohnMitarbeiterlisteEnterprise AktMitarbeiter { get; set; }
    public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }

    public bool IsOpenVisible
    {
      get { return _isOpenVisible; }
      set { SetProperty(ref _isOpenVisible, value); }
    }

    public bool IsModifyVisible
    {
      get { return _isModifyVisible; }
      set { SetProperty(ref _isModifyVisible, value); }
    }

    /// <summary>
    /// WriteVisibility and ReadOnlyVisibility are opposites derived from IsReadOnly; they are
    /// refreshed by the IsReadOnly setter.
    /// </summary>
    public Visibility WriteVisibility
    {
      get
      {
        if (IsReadOnly)
          return Visibility.Collapsed;
        else
          return Visibility.Visible;
      }
    }

    public Visibility ReadOnlyVisibility
    {
      get
      {
        if (IsReadOnly)
          return Visibility.Visible;
        else
          return Visibility.Collapsed;
      }
    }

    public bool IsReadWrite
    {
      get
      {
        return !IsReadOnly;
      }
    }

    public bool IsMitarbeiterAnzeigen
    {
      get
      {
        // This applies the same rule as the inbox list: the access right plus more than one
        // employee to choose from.
        if( !this._zugriffsrechte.IsAccess("Lohn#Mitarbeiterportal#DokumentePosteingang#MitarbeiterAuwaehlen"))
          return false;

        if( TableMitarbeiter.Count > 1)
          return true;
        else
          return false;
      }
    }

    public bool IsReadOnly
    {
      get { return _isReadOnly; }
      // The extra names make bindings of the dependent computed properties update together with
      // IsReadOnly.
      set { SetPropertyEx(ref _isReadOnly, value, "IsReadWrite", "WriteVisibility", "ReadOnlyVisibility", "IsReadOnly"); }
    }

    #endregion //properties für Xaml-Bindings

    #region Variablen für Page-Referenzen

    /// <summary>
    /// The hosting dialog. InsertUpdate reads the viewer's document from it, and CheckButtons sets
    /// its save button; both tolerate it being unset.
    /// </summary>
    public DlgMitarbeiterportalEditDokumentPosteingang ParentPage;

    #endregion //Variablen für Page-Referenzen

  }
}
