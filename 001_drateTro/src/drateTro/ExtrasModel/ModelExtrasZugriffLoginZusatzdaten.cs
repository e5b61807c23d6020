/*
 * Edits a user's additional login data, including up to three PDF passwords shown as separate
 * fields. BeginRefresh fetches the data for every action and keeps the raw result. EndRefresh
 * applies that result only for RefreshMain, resetting the fields first. SaveAll writes the fields
 * back into the password list, sends the update and replaces the session's copy.
 */
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Extras;
using drateTro.ExtrasPages;
using drateTro.GlobalPages;
using privoRo.Lohn;
using privoRo.Session;
using Telerik.Windows.Data;
using privoRo.Global;
using Newtonsoft.Json;

namespace drateTro.ExtrasModel;

public class ModelExtrasZugriffLoginZusatzdaten : BindableBase, IMyExtrasModel
{
    public PageExtrasZugriffLoginZusatzdaten Parent { get; set; }
    public MyExtrasPage.eAction BackgroundAction { get; set; }

    public DataUserLoginZusatzdaten UserLoginZusatzdaten { get; set; }
    private string passwort1;
    public string Passwort1
    { 
        get { return passwort1; }
        set { SetProperty(ref passwort1, value); } 
    }

    private string passwort2;
    public string Passwort2
    {
        get { return passwort2; }
        set { SetProperty(ref passwort2, value); }
    }

    private string passwort3;
    public string Passwort3
    {
        get { return passwort3; }
        set { SetProperty(ref passwort3, value); }
    }

    /// <summary>
    /// Holds the result of BeginRefresh until EndRefresh reads it; each BeginRefresh overwrites it.
    /// </summary>
    private LohnResult _result;

    public ModelExtrasZugriffLoginZusatzdaten()
    {
        UserLoginZusatzdaten = new DataUserLoginZusatzdaten();

        Passwort1 = "";
        Passwort2 = "";
        Passwort3 = "";
    }

    public void BeginRefresh()
    {
       LohnRequest request = new LohnRequest();
        _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectUserLoginZusatzdaten, request);
    }

    public void EndRefresh()
    {
        if (BackgroundAction == MyExtrasPage.eAction.RefreshMain)
        {
            // The fields are reset before copying, so a failed fetch shows empty fields rather
            // than stale values.
            UserLoginZusatzdaten.Clear();
            Passwort1 = "";
            Passwort2 = "";
            Passwort3 = "";

            if (_result?.UserLoginZusatzdaten != null)
            {
                UserLoginZusatzdaten.CopyFrom(_result.UserLoginZusatzdaten);
                // Only the first three list entries are shown. Any further entries stay in the
                // list until SaveAll rebuilds it from the three fields.
                if (UserLoginZusatzdaten.PdfPasswoerter.Count > 0) Passwort1 = UserLoginZusatzdaten.PdfPasswoerter[0];
                if (UserLoginZusatzdaten.PdfPasswoerter.Count > 1) Passwort2 = UserLoginZusatzdaten.PdfPasswoerter[1];
                if (UserLoginZusatzdaten.PdfPasswoerter.Count > 2) Passwort3 = UserLoginZusatzdaten.PdfPasswoerter[2];
            }
        }
    }
    public void SaveAll()
    {
        // Blank fields are skipped, so the entries close up. For example, with Passwort1 empty and
        // Passwort2 set, the list holds one entry, and the next load shows it in Passwort1.
        UserLoginZusatzdaten.PdfPasswoerter.Clear();
        if (!string.IsNullOrWhiteSpace(Passwort1)) UserLoginZusatzdaten.PdfPasswoerter.Add(Passwort1);
        if (!string.IsNullOrWhiteSpace(Passwort2)) UserLoginZusatzdaten.PdfPasswoerter.Add(Passwort2);
        if (!string.IsNullOrWhiteSpace(Passwort3)) UserLoginZusatzdaten.PdfPasswoerter.Add(Passwort3);

        LohnRequest request = new LohnRequest();
        request.UserLoginZusatzdaten = UserLoginZusatzdaten;
        WebApiLohn.Execute(LohnRequest.eCommand.UpdateUserLoginZusatzdaten, request);

        // The session keeps its own copy, so the passwords are used at once, e.g. to open PDFs.
        var gespeichert = new DataUserLoginZusatzdaten();
        gespeichert.CopyFrom(UserLoginZusatzdaten);
        MySession.UserLoginZusatzdaten = gespeichert;
    }

}
