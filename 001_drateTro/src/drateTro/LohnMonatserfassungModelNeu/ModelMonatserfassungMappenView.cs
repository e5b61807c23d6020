/*
 * Loads and lists the monthly-entry folders for the default accounting period and opens a selected
 * folder in its own dialog. On a child-page refresh, BeginRefresh first asks the web API for the
 * default period, then for that period's folders, and leaves the answer in _result. EndRefresh
 * then copies the folders into Mappen. In both methods only the RefreshChildPage action does any
 * work. OpenMappe picks the dialog from the folder kind and shows it modally.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungPagesNeu;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using static privoRo.Lohn.Monatsdaten.DataLohnMonatsdatenVorerfassungBewegungsdatenStandard;
namespace drateTro.LohnMonatserfassungModelNeu;

public class ModelMonatserfassungMappenView : ModelMonatserfassungNeuBase
{
    private DateTime _zeitraumDatum;

    private DataMitarbeiter _selectedMitarbeiter;

    public MyZugriffsrechte Zugriffsrechte;

    private RadObservableCollection<DataLohnMonatsdatenVorerfassungMappe> _mappen;

    public DataLohnMonatsdatenVorerfassungMitarbeiterDialog LohnMonatsdatenVorerfassungMitarbeiterDialog { get; set; }

    public DateTime ZeitraumDatum
    {
        get
        {
            return _zeitraumDatum;
        }
        set
        {
            // A refresh is requested only when the period actually changes and MainPage is already
            // set. The constructor that takes a period runs before MainPage exists, so it requests
            // none.
            if (value != _zeitraumDatum)
            {
                SetProperty(ref _zeitraumDatum, value, "ZeitraumDatum");
                // RefreshZeitraum does reach BeginRefresh and EndRefresh here, but both methods
                // act only on RefreshChildPage.
                MainPage?.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
            }
        }
    }

    public DataLohnMonatsdatenVorerfassungMappe AktVorerfassungMappe { get; set; }

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungMappe> Mappen
    {
        get
        {
            return _mappen;
        }
        set
        {
            SetProperty(ref _mappen, value, "Mappen");
        }
    }

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungMainShort> TableAbrechnungen { get; set; }

    public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }

    public DataMitarbeiter SelectedMitarbeiter
    {
        get
        {
            return _selectedMitarbeiter;
        }
        set
        {
            SetProperty(ref _selectedMitarbeiter, value, "SelectedMitarbeiter");
        }
    }

    public ModelMonatserfassungMappenView()
    {
        Zugriffsrechte = new MyZugriffsrechte();
        AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
        AktVorerfassungMappe = new DataLohnMonatsdatenVorerfassungMappe();
        Mappen = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMappe>();
    }

    public ModelMonatserfassungMappenView(DateTime zeitraum)
        : this()
    {
        ZeitraumDatum = zeitraum;
    }

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // Cleared first, so any action other than RefreshChildPage ends with _result null.
        _result = null;
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            LohnRequest request = new LohnRequest();
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesDefaultMonatszeitraum, request);
            if (_result.LohnMonatsdatenVorerfassungMainShort != null && _result.LohnMonatsdatenVorerfassungMainShort.Count > 0)
            {
                // The first returned entry is taken as the current period.
                AktZeitraum = _result.LohnMonatsdatenVorerfassungMainShort.First();
            }
            else
            {
                // Without a default period there are no folders to load.
                AktZeitraum = null;
                // Reset so that EndRefresh receives null instead of the period answer.
                _result = null;
                return;
            }
            request = new LohnRequest();
            // The folder query is limited to the session's current client and to the period found
            // above.
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMonatsdatenVorerfassungMappen, request);
        }
    }

    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            // Receives null when no default period was found.
            Mappen.Replace(_result?.LohnMonatsdatenVorerfassungMappeClient);
        }
    }

    /// <summary>
    /// A null folder, or a folder kind not listed below, opens nothing.
    /// </summary>
    internal void OpenMappe(DataLohnMonatsdatenVorerfassungMappeClient mappe)
    {
        if (mappe == null)
        {
            return;
        }
        switch (mappe.ArtMappe)
        {
            // These two kinds share the container dialog.
            case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.VorerfassungSonderzulagen:
            case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.VorerfassungSonderzahlung:
                new DlgLohnMonatserfassungContainerView(new ModelMonatserfassungContainerView(mappe)).ShowDialog();
                break;
            case DataLohnMonatsdatenVorerfassungMappe.eArtMappe.VorerfassungBewegungsdatenStandard:
                // This kind gets its own dialog, with a table model passed in.
                new DlgLohnMonatserfassungMappeBewegungsdaten(new ModelMonatserfassungBewegungsdatenStandardBase(mappe, new ModelMonatserfassungBewegungsdatenStandardTabelle())).ShowDialog();
                break;
        }
    }
}
