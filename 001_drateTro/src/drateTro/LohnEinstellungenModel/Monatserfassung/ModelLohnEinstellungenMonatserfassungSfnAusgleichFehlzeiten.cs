/*
 * Gives the page the same refresh and exit hooks as the other settings models, but makes no web
 * request. Apart from initializing the access rights on RefreshChildPage, its hooks change
 * nothing.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.StammdatenLookup;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Monatserfassung
{
  public class ModelLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten : BindableBase {
    private MyZugriffsrechte _zugriffsrechte;
    private LohnResult _result;

    public PageLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten Parent { get; set; }

    public ModelLohnEinstellungenMonatserfassungSfnAusgleichFehlzeiten() {
      _zugriffsrechte = new MyZugriffsrechte();
      _result = null;
    }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action) {
      _result = null;

      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
        // Init always receives null here, because nothing assigns _result after the reset above.
        _zugriffsrechte.Init(_result);
      }
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action) {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
        CheckButtons();
      }
    }

    /// <summary>
    /// Has no body; EndRefresh calls it on every RefreshChildPage.
    /// </summary>
    public void CheckButtons() {
    }

    public void OnPageExit() {
    }
  }
}
