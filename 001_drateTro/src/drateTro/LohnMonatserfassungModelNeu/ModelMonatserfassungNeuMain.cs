/*
 * Hosts the monthly-entry page's current child view and forwards refresh work to it.
 * OnCreateChildPage installs a view, links it back to this model and to the page, and then asks
 * the page to refresh. BeginRefresh and EndRefresh pass the action on to the current view. IsBusy
 * is set at the start of BeginRefresh and cleared at the end of EndRefresh, so it stays true
 * between the two calls. MainPage must be set before a child page is created.
 */
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Timers;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungModelNeu;
using drateTro.LohnMonatserfassungPagesNeu;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
namespace drateTro.LohnMonatserfassungModelNeu;

public class ModelMonatserfassungNeuMain : BindableBase, IMyModelBackgroundWorker
{
    public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum;

    public MyZugriffsrechte Zugriffsrechte;

    private ModelMonatserfassungNeuBase _currentView;

    private RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter> _tableMitarbeiter;

    private bool _isBusy;

    public DataLohnMonatsdatenVorerfassungMitarbeiterDialog LohnMonatsdatenVorerfassungMitarbeiterDialog { get; set; }

    public RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter> TableMitarbeiter
    {
        get
        {
            return _tableMitarbeiter;
        }
        set
        {
            SetProperty(ref _tableMitarbeiter, value, "TableMitarbeiter");
        }
    }

    public ModelMonatserfassungNeuBase CurrentView
    {
        get
        {
            return _currentView;
        }
        set
        {
            SetProperty(ref _currentView, value, "CurrentView");
        }
    }

    public bool IsBusy
    {
        get
        {
            return _isBusy;
        }
        set
        {
            SetProperty(ref _isBusy, value, "IsBusy");
        }
    }

    public MyPageBackgroundWorker.eAction BackgroundAction { get; set; }

    public PageLohnMonatserfassungNeu MainPage { get; set; }

    public ModelMonatserfassungNeuMain()
    {
        AktZeitraum = null;
        Zugriffsrechte = new MyZugriffsrechte();
        LohnMonatsdatenVorerfassungMitarbeiterDialog = new DataLohnMonatsdatenVorerfassungMitarbeiterDialog();
        TableMitarbeiter = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter>();
    }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // Set before forwarding, so it is already true while the view loads.
        IsBusy = true;
        CurrentView?.BeginRefresh(action);
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        // The view applies its result before the busy flag is cleared.
        CurrentView?.EndRefresh(action);
        IsBusy = false;
    }

    public void OnCreateChildPage(MonatserfassungNeuChildPageType type)
    {
        // For MappenView, the overload below already installs, links and refreshes the new view.
        // The following steps then link it again and request a second RefreshChildPage. For any
        // other type, the current view is kept and refreshed.
        if (type == MonatserfassungNeuChildPageType.MappenView)
        {
            OnCreateChildPage(type, new ModelMonatserfassungMappenView());
        }
        CurrentView.MainModel = this;
        CurrentView.MainPage = MainPage;
        MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    public void OnCreateChildPage(MonatserfassungNeuChildPageType type, ModelMonatserfassungNeuBase model, MyPageBackgroundWorker.eAction action = MyPageBackgroundWorker.eAction.Unknown)
    {
        CurrentView = model;
        CurrentView.MainModel = this;
        CurrentView.MainPage = MainPage;
        // Unknown, the default, means a plain child-page refresh; any other action is passed on
        // unchanged.
        if (action == MyPageBackgroundWorker.eAction.Unknown)
        {
            MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            return;
        }
        MainPage.RefreshData(action);
    }

    public void OnExitChildPage()
    {
    }
}
