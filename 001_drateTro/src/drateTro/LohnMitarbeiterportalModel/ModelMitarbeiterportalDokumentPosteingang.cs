/*
 * Lists the documents in the portal inbox and opens a modal editing dialog for new or existing
 * entries. BeginRefresh loads all inbox documents, the enterprise employee list and the access
 * rights in one call when BackgroundAction is RefreshMitarbeiter. EndRefresh fills the two bound
 * collections from that result. Creating and editing each build a fresh edit model that shares the
 * access rights and gets a copy of the employee list. After each dialog closes, or after a
 * confirmed deletion, the parent page is asked to refresh.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;
using privoRo.Lohn.Mitarbeiterportal;

namespace drateTro.LohnMitarbeiterportalModel
{
  public class ModelMitarbeiterportalDokumentPosteingang : BindableBase , IMyBackgroundModel
  {
    #region private

    private MyZugriffsrechte _zugriffsrechte;
    private LohnResult _result;

    #endregion //private

    #region Konstruktor

    public ModelMitarbeiterportalDokumentPosteingang()
    {
      _zugriffsrechte = new MyZugriffsrechte();
      _result = null;

      TableDokumente = new RadObservableCollection<DataMitarbeiterportalDokumentPosteingang>();
      TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
    }

    #endregion //Konstruktor

    #region public

    public void BeginRefresh()
    {
      // The result is cleared first, so EndRefresh for another action cannot reuse data from a
      // previous load.
      _result = null;
      if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
      {
        LohnRequest lohnRequest = new LohnRequest();
        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterportalDokumentPosteingang, lohnRequest);
        _zugriffsrechte.Init(_result);
      }
    }

    public void EndRefresh()
    {
      if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
      {
        TableDokumente.Replace(_result?.MitarbeiterportalDokumentPosteingang);
        TableMitarbeiter.Replace(_result?.MitarbeiterlisteEnterprise);

        // IsMitarbeiterAnzeigen is computed from the access rights and the employee count, both of
        // which change during a refresh, so its change is raised by hand.
        OnPropertyChanged("IsMitarbeiterAnzeigen");
      }
    }

    public void CreatePosteingang()
    {
      ModelMitarbeiterportalEditDokumentPosteingang model = new ModelMitarbeiterportalEditDokumentPosteingang(_zugriffsrechte);
      // New entries start with the category SonstigeLohnunterlagen; the dialog's second argument
      // is true here and false when editing.
      model.AktPosteingang.Art = DataMitarbeiterportalDokumentPosteingang.eArt.SonstigeLohnunterlagen;

      // The edit model gets the employee list so that its selection dialog and its
      // IsMitarbeiterAnzeigen check work on the same data.
      model.TableMitarbeiter.Replace(TableMitarbeiter);

      DlgMitarbeiterportalEditDokumentPosteingang dlg = new DlgMitarbeiterportalEditDokumentPosteingang(model, true);
      dlg.Owner = System.Windows.Application.Current.MainWindow;
      dlg.ShowDialog();

      // ShowDialog blocks until the dialog closes; the list is reloaded whether or not anything
      // was saved.
      ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
    }

    public void EditPosteingang(DataMitarbeiterportalDokumentPosteingang posteingang)
    {
      // A key below 1 means the entry has not been stored yet, so there is nothing to edit.
      if (posteingang == null || posteingang.MitarbeiterportalDokumentPosteingangLfdNr < 1)
        return;

      ModelMitarbeiterportalEditDokumentPosteingang model = new ModelMitarbeiterportalEditDokumentPosteingang(_zugriffsrechte);
      model.TableMitarbeiter.Replace(TableMitarbeiter);

      // The employee list is filled first because SelectPosteingang looks up the entry's employee
      // in it.
      model.SelectPosteingang(posteingang);

      DlgMitarbeiterportalEditDokumentPosteingang dlg = new DlgMitarbeiterportalEditDokumentPosteingang(model, false);
      dlg.Owner = System.Windows.Application.Current.MainWindow;
      dlg.ShowDialog();

      ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
    }

    public void RemovePosteingang(DataMitarbeiterportalDokumentPosteingang posteingang)
    {
      if (posteingang == null || posteingang.MitarbeiterportalDokumentPosteingangLfdNr < 1)
        return;     

      // The whole entry object is sent with the remove command, and the list is reloaded only
      // after the user confirms.
      if (MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen"))
      {
        LohnRequest param = new LohnRequest();
        param.MitarbeiterportalDokumentPosteingang = posteingang;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalDokumentPosteingang, param);

        ParentPage.RefreshData( MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
      }
    }

    public void CheckButtons()
    {
    }

    public void OnPageExit()
    {
    }

    #endregion //public

    #region properties für Xaml-Bindings

    /// <summary>
    /// Returns true only when the access right exists and more than one employee is listed. For
    /// example, with a single employee there is nothing to choose, so the result is false.
    /// </summary>
    public bool IsMitarbeiterAnzeigen
    {
      get
      {
        if( this._zugriffsrechte == null || !this._zugriffsrechte.IsAccess("Lohn#Mitarbeiterportal#DokumentePosteingang#MitarbeiterAuwaehlen"))
          return false;

        if (TableMitarbeiter.Count > 1)
          return true;
        else
          return false;
      }
    }

    public RadObservableCollection<DataMitarbeiterportalDokumentPosteingang> TableDokumente { get; set; }
    public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }
    public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }

    #endregion //properties für Xaml-Bindings

    #region Variablen für Page-Referenzen

    public PageLohnMitarbeiterportalDokumentPosteingang ParentPage { get; set; }

    #endregion //Variablen für Page-Referenzen

  }
}
