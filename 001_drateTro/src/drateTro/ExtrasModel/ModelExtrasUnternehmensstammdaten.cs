/*
 * Loads the company master data of the session's current client for display. BeginRefresh does
 * nothing, so the whole fetch happens in EndRefresh, and only when the action is RefreshMain.
 */
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using drateTro.ExtrasPages;
using drateTro.GlobalPages;
using drateTro.Session;

namespace drateTro.ExtrasModel;

public class ModelExtrasUnternehmensstammdaten : IMyExtrasModel
{
    public DataExtrasUnternehmensstammdaten ExtrasUnternehmensstammdaten { get; set; }
    public PageExtrasUnternehmensstammdaten Parent { get; set; }
    public MyExtrasPage.eAction BackgroundAction { get; set; }

    public ModelExtrasUnternehmensstammdaten()
    {
        ExtrasUnternehmensstammdaten = new DataExtrasUnternehmensstammdaten();
    }

    public void BeginRefresh()
    {
    }

    public void EndRefresh()
    {
        if (BackgroundAction == MyExtrasPage.eAction.RefreshMain)
        {
            // The existing object is cleared and filled in place rather than replaced, so anything
            // holding a reference to it sees the new values. If the call returns no data, the
            // object stays cleared.
            ExtrasUnternehmensstammdaten.Clear();
            ExtrasRequest request = new ExtrasRequest();
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;

            ExtrasResult? result = WebApiExtras.Execute(ExtrasRequest.eCommand.SelectFirmenstammMandant, request);
            if (result != null && result.ExtrasUnternehmensstammdaten != null)
            {
                ExtrasUnternehmensstammdaten.CopyFrom(result.ExtrasUnternehmensstammdaten);
            }
        }
    }
}
