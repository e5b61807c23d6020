/*
 * Common base for the child views shown inside the monthly-entry page. The host model sets
 * MainPage and MainModel when it installs a view. Each view's BeginRefresh stores its web API
 * answer in _result, and its EndRefresh then applies it.
 */
using System.Runtime.CompilerServices;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungModelNeu;
using drateTro.LohnMonatserfassungPagesNeu;
using drateTro.Session;
using drateTro.UserControls;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using static privoRo.Lohn.Monatsdaten.DataLohnMonatsdatenVorerfassungBewegungsdatenStandard;
namespace drateTro.LohnMonatserfassungModelNeu;

public abstract class ModelMonatserfassungNeuBase : BindableBase
{
    internal LohnResult _result;

    internal MyZugriffsrechte _zugriffsrechte;

    public PageLohnMonatserfassungNeu MainPage { get; set; }

    public ModelMonatserfassungNeuMain MainModel { get; set; }

    protected ModelMonatserfassungNeuBase()
    {
    }

    public abstract void BeginRefresh(MyPageBackgroundWorker.eAction action);

    public abstract void EndRefresh(MyPageBackgroundWorker.eAction action);
}
