/*
 * Drives a payroll pre-entry board for one folder: it loads a default period, the folder's
 * employees and the folder's containers through WebApiLohn, then sorts the containers into five
 * column collections by their Spalte value. Each refresh is split in two. BeginRefresh only makes
 * the web calls and parks the replies in _result and _resultMitarbeiter, and EndRefresh moves
 * those replies into the bound collections, so both must run in that order for the same action. A
 * RefreshChildPage pass can set ZeitraumDatum, whose setter asks ParentPage for a RefreshZeitraum
 * pass, and that second pass is the one that loads the containers. The create command is refused
 * for employees already shown in the in-progress, released or locked columns.
 */
namespace drateTro.LohnMonatserfassungModelNeu;

using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungPagesNeu;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using static privoRo.Lohn.Monatsdaten.DataLohnMonatsdatenVorerfassungBewegungsdatenStandard;
using System;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using LohnRequestXamarin = privoRo.Lohn.LohnRequestXamarin;

public class ModelMonatserfassungContainerView
    : BindableBase
    , IMyModelBackgroundWorker
{
    private RadObservableCollection<DataLohnMonatsdatenVorerfassungMainShort> _tableZeitraum;
    private RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient> _alleContainer;
    private RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient> _containerSpaetereMonate;
    private RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient> _containerFolgemonat;
    /// <summary>
    /// Together with the released and locked collections below, this is the set that
    /// CanExecuteCreateOrUpdateContainer searches to refuse a second container for the same
    /// employee.
    /// </summary>
    private RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient> _containerInBearbeitung;
    private RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient> _containerFreigegeben;
    private RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient> _containerFestgeschrieben;
    private DateTime _zeitraumDatum;
    private RadObservableCollection<DataMitarbeiter> _tableMitarbeiter;
    private DataMitarbeiter _selectedMitarbeiter;
    /// <summary>
    /// Created on first read of CommandCreateOrUpdateContainer and kept for the lifetime of the
    /// model.
    /// </summary>
    private DelegateCommand _commandCreateOrUpdateContainer;

    /// <summary>
    /// Creates every collection up front, so bindings and UpdateContainerView never meet a null
    /// list. TableMitarbeiter is the exception and is created lazily by its getter.
    /// </summary>
    public ModelMonatserfassungContainerView()
    {
        this.LohnMonatsdatenVorerfassungMitarbeiterDialog = new DataLohnMonatsdatenVorerfassungMitarbeiterDialog();
        this.Zugriffsrechte = new MyZugriffsrechte();
        this.AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
        this.TableZeitraum = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMainShort>();
        this.TableAbrechnungen = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMainShort>();
        this.AlleContainer = new RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>();
        this.ContainerSpaetereMonate = new RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>();
        this.ContainerFolgeMonat = new RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>();
        this.ContainerInBearbeitung = new RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>();
        this.ContainerFreigegeben = new RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>();
        this.ContainerFestgeschrieben = new RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>();
        this.AktVorerfassungMappe = new DataLohnMonatsdatenVorerfassungMappe();
    }

    /// <summary>
    /// The date is set after this() has run. ParentPage cannot be assigned yet at this point, so
    /// the setter stores the date without starting a refresh. Because the date is no longer
    /// DateTime.MinValue, a later RefreshChildPage pass makes no web calls.
    /// </summary>
    public ModelMonatserfassungContainerView(DateTime zeitraum) : this()
    {
        this.ZeitraumDatum = zeitraum;
    }

    /// <summary>
    /// Copies the caller's folder into the instance built by this(), so AktVorerfassungMappe is not
    /// the caller's reference.
    /// </summary>
    public ModelMonatserfassungContainerView(DataLohnMonatsdatenVorerfassungMappe aktMappe) : this()
    {
        this.AktVorerfassungMappe.CopyFrom(aktMappe);
    }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // Clears the previous reply so EndRefresh cannot reuse a result left over from an earlier
        // action.
        this._result = null;

        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            this._resultMitarbeiter = null;

            // The period and the employees are fetched only while no period is set. Otherwise
            // _resultMitarbeiter stays null, and EndRefresh just empties TableMitarbeiter.
            if (this.ZeitraumDatum == DateTime.MinValue)
            {
                var requestCurrentZeitraum = new LohnRequest();
                this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesDefaultMonatszeitraum, requestCurrentZeitraum);

                // The first entry of the reply becomes the current period. A null or empty list
                // sets AktZeitraum to null, and EndRefresh checks for that before it reads
                // Zeitraum.
                if (this._result.LohnMonatsdatenVorerfassungMainShort != null && this._result.LohnMonatsdatenVorerfassungMainShort.Count > 0)
                {
                    this.AktZeitraum = this._result.LohnMonatsdatenVorerfassungMainShort.First();
                }
                else
                {
                    this.AktZeitraum = null;
                }

                var requestMitarbeiter = new LohnRequest();
                requestMitarbeiter.LohnMonatsdatenVorerfassungMappeLfdNr = this.AktVorerfassungMappe.LohnMonatsdatenVorerfassungMappeLfdNr;

                this._resultMitarbeiter = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungMappeBewegungsdatenStandard, requestMitarbeiter);

                // Access rights are built from the period reply, not from the employee reply.
                this.Zugriffsrechte.Init(this._result);
            }
        }

        if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum)
        {
            var request = new LohnRequest();

            // Employees are fetched again only while the table is empty. This branch does not
            // clear _resultMitarbeiter, so when the table is filled, EndRefresh reloads it from
            // the reply kept from the last fetch.
            if (this.TableMitarbeiter.Count == 0)
            {
                request = new LohnRequest();
                request.LohnMonatsdatenVorerfassungMappeLfdNr = this.AktVorerfassungMappe.LohnMonatsdatenVorerfassungMappeLfdNr;

                this._resultMitarbeiter = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungMappeBewegungsdatenStandard, request);
            }

            request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMappeLfdNr = this.AktVorerfassungMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            // Containers are requested for the folder together with the client currently held in
            // MySession.
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;

            this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMonatsdatenVorerfassungMappeContainer, request);
        }
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            this.TableMitarbeiter.Clear();

            if (this._resultMitarbeiter?.LohnMonatsdatenVorerfassungBewegungsdatenStandard != null)
            {
                // Mitarbeiter holds key/value pairs, and only the values go into the table.
                this.TableMitarbeiter.AddRange(this._resultMitarbeiter.LohnMonatsdatenVorerfassungBewegungsdatenStandard.Mitarbeiter?.Select(a => a.Value));

                if (this.AktZeitraum != null)
                {
                    // If this date differs from the stored one, the setter asks ParentPage for a
                    // RefreshZeitraum pass. That chains a second Begin/End cycle, which loads the
                    // containers for the new period. For example, MinValue replaced by the
                    // returned period date starts the second cycle.
                    this.ZeitraumDatum = this.AktZeitraum.Zeitraum;
                }
            }
        }
        else if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum)
        {
            this.TableMitarbeiter.Clear();

            if (this._resultMitarbeiter?.LohnMonatsdatenVorerfassungBewegungsdatenStandard != null)
            {
                this.TableMitarbeiter.AddRange(this._resultMitarbeiter.LohnMonatsdatenVorerfassungBewegungsdatenStandard.Mitarbeiter?.Select(a => a.Value));
            }

            // Containers whose employee key is 0 are dropped before the columns are built.
            this.AlleContainer.Replace(this._result?.LohnMonatsdatenVorerfassungContainerClient?.Where(a => a.FkInternetMandantLohnMitarbeiterLfdNr != 0));
            // Rebuilds all columns without a filter, so any search text applied earlier is
            // discarded.
            UpdateContainerView();
        }
    }

    /// <summary>
    /// Every column is rebuilt from AlleContainer. Entries with a null or empty Beschriftung are
    /// left out of all columns, which also means IndexOf is never called on a null label. With a
    /// filter, the match is a case-insensitive substring test: "abc" matches "xABCy". An empty
    /// filter matches every label, because IndexOf("") returns 0.
    /// </summary>
    internal void UpdateContainerView(string filter = null)
    {
        var allesContainer =
            this.AlleContainer.Where(
                a => !string.IsNullOrEmpty(a.Beschriftung)).ToList();

        if (filter == null)
        {
            this.ContainerFolgeMonat.Replace(
                allesContainer.Where(
                    a => a.Spalte == DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.Folgemonat));

            this.ContainerSpaetereMonate.Replace(
                allesContainer.Where(
                    a => a.Spalte == DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.SpaetereMonate));

            this.ContainerInBearbeitung.Replace(
                allesContainer.Where(
                    a => a.Spalte == DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.InBearbeitung));

            this.ContainerFreigegeben.Replace(
                allesContainer.Where(
                    a => a.Spalte == DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.Freigegeben));

            this.ContainerFestgeschrieben.Replace(
                allesContainer.Where(
                    a => a.Spalte == DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.Festgeschrieben));
        }
        else
        {
            this.ContainerFolgeMonat.Replace(
                allesContainer.Where(
                    a => a.Beschriftung.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) > -1
                         && a.Spalte == DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.Folgemonat));

            this.ContainerSpaetereMonate.Replace(
                allesContainer.Where(
                    a => a.Beschriftung.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) > -1
                         && a.Spalte == DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.SpaetereMonate));

            this.ContainerInBearbeitung.Replace(
                allesContainer.Where(
                    a => a.Beschriftung.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) > -1
                         && a.Spalte == DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.InBearbeitung));

            this.ContainerFreigegeben.Replace(
                allesContainer.Where(
                    a => a.Beschriftung.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) > -1
                         && a.Spalte == DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.Freigegeben));

            this.ContainerFestgeschrieben.Replace(
                allesContainer.Where(
                    a => a.Beschriftung.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) > -1
                         && a.Spalte == DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.Festgeschrieben));
        }
    }

    /// <summary>
    /// Anything that is not a DataMitarbeiter, including null, disables the command. The
    /// container's FkInternetMandantLohnMitarbeiterLfdNr is compared with the employee's
    /// FkInternetMandantMitarbeiterLfdNr. Containers in the following-month and later-months
    /// columns do not block.
    /// </summary>
    private bool CanExecuteCreateOrUpdateContainer(object obj)
    {
        if (!(obj is DataMitarbeiter mitarbeiter))
        {
            return false;
        }

        // These searches read the column collections as last filtered by UpdateContainerView, so a
        // container hidden by the current filter does not count here.
        if (this.ContainerInBearbeitung.Any(
                a => a.FkInternetMandantLohnMitarbeiterLfdNr.Equals(mitarbeiter.FkInternetMandantMitarbeiterLfdNr)))
        {
            return false;
        }

        if (this.ContainerFreigegeben.Any(
                a => a.FkInternetMandantLohnMitarbeiterLfdNr.Equals(mitarbeiter.FkInternetMandantMitarbeiterLfdNr)))
        {
            return false;
        }

        if (this.ContainerFestgeschrieben.Any(
                a => a.FkInternetMandantLohnMitarbeiterLfdNr.Equals(mitarbeiter.FkInternetMandantMitarbeiterLfdNr)))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Asks the server to create a container for the employee under the folder's main record, then
    /// opens the first container in the reply. A null or empty reply ends in OpenContainer
    /// returning without showing a dialog.
    /// </summary>
    private void ExecuteCreateOrUpdateContainer(object obj)
    {
        if (obj is DataMitarbeiter mitarbeiter)
        {
            var request = new LohnRequest();
            request.InternetMandantMitarbeiterLfdNr = mitarbeiter.FkInternetMandantMitarbeiterLfdNr;
            // The folder's FkLohnMonatsdatenVorerfassungMainLfdNr is sent here, not the folder's
            // own LohnMonatsdatenVorerfassungMappeLfdNr that the select calls use.
            request.LohnMonatsdatenVorerfassungMainLfdNr = this.AktVorerfassungMappe.FkLohnMonatsdatenVorerfassungMainLfdNr;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungContainer,
                request);
            var newContainer = result?.LohnMonatsdatenVorerfassungContainerClient?.FirstOrDefault();

            // The new container is not added to AlleContainer here. Its column list comes from the
            // collections as they stand.
            this.OpenContainer(newContainer);
        }
    }

    /// <summary>
    /// The detail dialog receives a new collection holding the current items of the container's
    /// column. Later Replace calls on that column therefore do not change the list the dialog
    /// holds.
    /// </summary>
    internal void OpenContainer(DataLohnMonatsdatenVorerfassungContainerClient client)
    {
        if (client is null)
        {
            return;
        }

        var parentContainer = new RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>();

        // A Spalte value not listed here leaves the dialog's column list empty.
        switch (client.Spalte)
        {
            case DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.SpaetereMonate:
                parentContainer.Replace(this.ContainerSpaetereMonate);
                break;
            case DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.Folgemonat:
                parentContainer.Replace(this.ContainerFolgeMonat);
                break;
            case DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.InBearbeitung:
                parentContainer.Replace(this.ContainerInBearbeitung);
                break;
            case DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.Freigegeben:
                parentContainer.Replace(this.ContainerFreigegeben);
                break;
            case DataLohnMonatsdatenVorerfassungContainerClient.eSpalte.Festgeschrieben:
                parentContainer.Replace(this.ContainerFestgeschrieben);
                break;
        }

        new DlgLohnMonatserfassungContainerDetail(new ModelMonatserfassungContainerDetail(client, parentContainer)).ShowDialog();
    }

    #region Property

    public DataMitarbeiter SelectedMitarbeiter
    {
        get => this._selectedMitarbeiter;
        set => this.SetProperty(ref this._selectedMitarbeiter, value);
    }

    /// <summary>
    /// Created on first read and never replaced, because there is no setter. Callers therefore only
    /// clear and refill it.
    /// </summary>
    public RadObservableCollection<DataMitarbeiter> TableMitarbeiter => this._tableMitarbeiter ??=
        [];

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungMainShort> TableZeitraum
    {
        get => this._tableZeitraum;
        set => this.SetProperty(ref this._tableZeitraum, value);
    }

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient> AlleContainer
    {
        get => this._alleContainer;
        set => this.SetProperty(ref this._alleContainer, value);
    }

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>
        ContainerSpaetereMonate
    {
        get => this._containerSpaetereMonate;
        set => this.SetProperty(ref this._containerSpaetereMonate, value);
    }

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient> ContainerFolgeMonat
    {
        get => this._containerFolgemonat;
        set => this.SetProperty(ref this._containerFolgemonat, value);
    }

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>
        ContainerInBearbeitung
    {
        get => this._containerInBearbeitung;
        set => this.SetProperty(ref this._containerInBearbeitung, value);
    }

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>
        ContainerFreigegeben
    {
        get => this._containerFreigegeben;
        set => this.SetProperty(ref this._containerFreigegeben, value);
    }

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungContainerClient>
        ContainerFestgeschrieben
    {
        get => this._containerFestgeschrieben;
        set => this.SetProperty(ref this._containerFestgeschrieben, value);
    }

    public DataLohnMonatsdatenVorerfassungMitarbeiterDialog LohnMonatsdatenVorerfassungMitarbeiterDialog { get; set; }

    /// <summary>
    /// Setting the same date again does nothing. A new date is stored first and then triggers
    /// RefreshZeitraum, but only when ParentPage is set.
    /// </summary>
    public DateTime ZeitraumDatum
    {
        get => this._zeitraumDatum;
        set
        {
            if (value != this._zeitraumDatum)
            {
                this.SetProperty(ref this._zeitraumDatum, value);
                this.ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
            }
        }
    }

    /// <summary>
    /// The DelegateCommand pairs the create handler with the column check, so the command is
    /// disabled for employees that already have a blocking container.
    /// </summary>
    public DelegateCommand CommandCreateOrUpdateContainer => this._commandCreateOrUpdateContainer ??= new DelegateCommand(ExecuteCreateOrUpdateContainer, CanExecuteCreateOrUpdateContainer);

    #endregion

    /// <summary>
    /// Must be assigned before any change to ZeitraumDatum is expected to reload the containers.
    /// </summary>
    public DlgLohnMonatserfassungContainerView ParentPage { get; set; }

    public DataLohnMonatsdatenVorerfassungMappe AktVorerfassungMappe { get; set; }

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungMainShort> TableAbrechnungen { get; set; }

    public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }

    /// <summary>
    /// Filled from the period reply during a RefreshChildPage pass that had no period yet.
    /// </summary>
    public MyZugriffsrechte Zugriffsrechte;

    /// <summary>
    /// Employee reply, handed from BeginRefresh to EndRefresh. It is cleared only at the start of a
    /// RefreshChildPage pass.
    /// </summary>
    private LohnResult _resultMitarbeiter;

    /// <summary>
    /// Period or container reply, depending on the action, handed from BeginRefresh to EndRefresh
    /// and cleared at the start of every pass.
    /// </summary>
    private LohnResult _result;
}
