/*
 * Backs an editing page for value mapping tables: a list of mapping tables, the selected table and
 * its source-to-target value rows, all read and written through WebApiLohn.Execute commands.
 * Loading is split in two: BeginRefresh runs the request for an action and keeps the response in
 * _result, and EndRefresh with the same action later copies that response into the bound
 * collections. Rows are wrapped in client objects with display texts. SaveUeberleitungWert writes
 * edited display texts back into the typed fields. For lookup fields, a numeric code is stored as
 * text and shown by its name. Write access is looked up from the permissions loaded with the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Integrationen;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Datenabgleich;
using privoRo.Lohn.Integrationen;
using privoRo.Lohn.Integrationen.Personio;
using ReactiveUI;
using ReactiveUI.Primitives;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Integrationen;

public class ModelLohnEinstellungenIntegrationUeberleitungen: BindableBase
{
    /// <summary>
    /// Permission set filled from the list response in BeginRefresh. CheckButtons reads it, so
    /// permissions are only known after a list refresh.
    /// </summary>
    private drateTro.Global.MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
    private DataBridalorIntegrationUeberleitungTabelle _integrationUeberleitungTabelle;
    /// <summary>
    /// Response handed from BeginRefresh to EndRefresh. It is reset at the start of each
    /// BeginRefresh, so EndRefresh must follow its matching BeginRefresh.
    /// </summary>
    private LohnResult? _result;
    /// <summary>
    /// Cached by CheckButtons and read by the computed state properties.
    /// </summary>
    private bool _isWriteAccess;


    /// <summary>
    /// Creates every bound collection and an empty selected table up front, so bindings and the
    /// field command never start with null.
    /// </summary>
    public ModelLohnEinstellungenIntegrationUeberleitungen()
    {
        _result = null;

        TableIntegrationenUeberleitungen = new RadObservableCollection<DataBridalorIntegrationUeberleitungTabelle>();
        TableFelderBridalor = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();
        TableDatentypen = DataBridalorIntegrationUeberleitungTabelle.TableDatentyp;

        TableIntegrationenUeberleitungWerte = new RadObservableCollection<DataBridalorIntegrationUeberleitungWertClient>();
        IntegrationUeberleitungTabelle = new DataBridalorIntegrationUeberleitungTabelle();

        TableFeldMappings = new RadObservableCollection<DataBridalorIntegrationPersonioFeld>();

        // Emits true while the selected table has no value rows. It is used below as the command's
        // can-execute signal.
        var myWatcher = this.WhenAnyValue(x => x.TableIntegrationenUeberleitungWerte.Count).Select(x => x == 0);
            
        // Picks the source field for the selected table. This is possible only while that table
        // has no value rows.
        CommandAuswahlFeldBridalor = ReactiveCommand.Create(() =>
        {
            var dlg = new DlgFeldBridalorAuswaehlen(TableFelderBridalor);
            dlg.ShowDialog();

            if (dlg.Auswahl != null)
            {
                IntegrationUeberleitungTabelle.FeldnameBridalor = dlg.Auswahl.FeldName;
                // Falls back to the field's global label when its own description is blank.
                IntegrationUeberleitungTabelle.FeldBeschreibungBridalor = string.IsNullOrWhiteSpace(dlg.Auswahl.FeldBeschreibung) ? dlg.Auswahl.BezeichnungGlobal : dlg.Auswahl.FeldBeschreibung;
            }
        }, myWatcher);

    }

    // ############ WebApi ############

    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        _result = null;

        // A list refresh fetches all tables and initializes permissions from the same response.
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            var request = new LohnRequest();
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenUeberleitungen, request);
            _zugriffsrechte.Init(_result);
        }

        // A detail refresh sends the currently selected table so the server can return its full
        // record, fields and value rows.
        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            var request = new LohnRequest();
            request.BridalorIntegrationUeberleitungTabelle = IntegrationUeberleitungTabelle;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationUeberleitung, request);
        }
    }

    /// <summary>
    /// Must run after BeginRefresh with the same action, because it consumes _result.
    /// </summary>
    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            // Replaces the list contents, and keeps the lookup data that GetUeberleitungWertClient
            // and SelectFeldBridalorWerte need for gender and nation fields.
            TableIntegrationenUeberleitungen.Replace(_result?.BridalorIntegrationUeberleitungTabelle);

            MandantMitarbeiterStammClient = _result?.MandantMitarbeiterStammClient;

            // After a list reload, no table's rows are shown until a table is selected again.
            TableIntegrationenUeberleitungWerte?.Clear();

            CheckButtons();
        }

        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            // Copies into the existing selected object instead of replacing it, so references held
            // by the list and bindings stay the same.
            IntegrationUeberleitungTabelle.CopyFrom(_result?.BridalorIntegrationUeberleitungTabelle);

            TableFelderBridalor.Replace(_result?.LohnAuswertungEinstellungenMitarbeiterlisteMaui?.AuswertungFelder);

            // Rows are rebuilt through GetUeberleitungWertClient after the table is copied in,
            // because the display texts depend on the table's target type and field name.
            TableIntegrationenUeberleitungWerte.Clear();
            if (_result?.BridalorIntegrationUeberleitungWert != null)
                foreach (var wert in _result?.BridalorIntegrationUeberleitungWert!)
                    TableIntegrationenUeberleitungWerte.Add(GetUeberleitungWertClient(wert));

            CheckButtons();
        }
    }

    /// <summary>
    /// Creates a table on the server first and adds the returned record, with its server-assigned
    /// number, to the list. It does not select the new table.
    /// </summary>
    public DataBridalorIntegrationUeberleitungTabelle? NewUeberleitung()
    {
        var request = new LohnRequest();
        request.BridalorIntegrationUeberleitungTabelle = new DataBridalorIntegrationUeberleitungTabelle();
        // The new table is tied to the current session's mandant group.
        request.BridalorIntegrationUeberleitungTabelle.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
        var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationUeberleitung, request);

        var item = new DataBridalorIntegrationUeberleitungTabelle();
        item.CopyFrom(result.BridalorIntegrationUeberleitungTabelle);

        TableIntegrationenUeberleitungen.Add(item);

        return item;
    }

    /// <summary>
    /// Makes the given table current and asks the page to run a RefreshDetails cycle to load its
    /// rows.
    /// </summary>
    public void SelectIntegrationUeberleitung(DataBridalorIntegrationUeberleitungTabelle ueberleitung)
    {
        IntegrationUeberleitungTabelle = ueberleitung;

        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    /// <summary>
    /// Tables without a positive number have not been stored, and they are skipped.
    /// </summary>
    public void SaveIntegrationUeberleitung(DataBridalorIntegrationUeberleitungTabelle? ueberleitung)
    {
        if (ueberleitung == null || ueberleitung.BridalorIntegrationUeberleitungTabelleLfdNr < 1) return;

        var request = new LohnRequest();
        request.BridalorIntegrationUeberleitungTabelle = ueberleitung!;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationUeberleitung, request);

        CheckButtons();
    }

    /// <summary>
    /// Deletes only stored tables, and only after the user confirms.
    /// </summary>
    public void RemoveIntegrationUeberleitung(DataBridalorIntegrationUeberleitungTabelle? ueberleitung)
    {
        if (ueberleitung == null || ueberleitung.BridalorIntegrationUeberleitungTabelleLfdNr < 1) return;

        if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen")) return;

        var request = new LohnRequest();
        request.BridalorIntegrationUeberleitungTabelle = ueberleitung!;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationUeberleitung, request);

        // Resets the selection to an empty, unsaved table, so the state properties treat the page
        // as having no table and the rows are cleared before the list reload.
        IntegrationUeberleitungTabelle = new DataBridalorIntegrationUeberleitungTabelle();

        TableIntegrationenUeberleitungWerte.Clear();

        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    /// <summary>
    /// Adds a row to the selected table. It returns null when no stored table is selected. It
    /// returns the plain data object, not the client wrapper that was added to the grid.
    /// </summary>
    public DataBridalorIntegrationUeberleitungWert? InsertUeberleitungWert()
    {
        if (IntegrationUeberleitungTabelle.BridalorIntegrationUeberleitungTabelleLfdNr < 1) return null;

        var request = new LohnRequest();
        request.BridalorIntegrationUeberleitungWert = new DataBridalorIntegrationUeberleitungWert();
        request.BridalorIntegrationUeberleitungWert.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
        // Links the new row to the selected table through its number.
        request.BridalorIntegrationUeberleitungWert.FkBridalorIntegrationUeberleitungTabelleLfdNr = IntegrationUeberleitungTabelle.BridalorIntegrationUeberleitungTabelleLfdNr;

        LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationUeberleitungWert, request);

        // The server's copy, including the new row number, is merged into the request object,
        // which is then wrapped for the grid.
        request.BridalorIntegrationUeberleitungWert.CopyFrom(result?.BridalorIntegrationUeberleitungWert);
        TableIntegrationenUeberleitungWerte.Add(GetUeberleitungWertClient(request.BridalorIntegrationUeberleitungWert));

        return request.BridalorIntegrationUeberleitungWert;
    }

    /// <summary>
    /// Writes the grid's edited display texts back into the typed fields and stores the row.
    /// Unsaved rows and tables with an unknown target type are ignored.
    /// </summary>
    public void SaveUeberleitungWert(DataBridalorIntegrationUeberleitungWertClient? ueberleitungWert)
    {
        if (ueberleitungWert == null ||
            ueberleitungWert.BridalorIntegrationUeberleitungWertLfdNr < 1 ||
            IntegrationUeberleitungTabelle?.DatentypZiel == DataLohnDatenabgleichFeldBridalor.eDatentyp.Unbekannt) return;

        switch (IntegrationUeberleitungTabelle?.DatentypZiel)
        {
            case DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer:
                // For integer targets, "42" sets TargetWertInt to 42. Text that does not parse
                // leaves the previous number unchanged, but the row is still saved.
                if (Int32.TryParse(ueberleitungWert.TargetWertDisplayName, out var i))
                    ueberleitungWert.TargetWertInt = i;
                break;

            case DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette:
                ueberleitungWert.TargetWertString = ueberleitungWert.TargetWertDisplayName;
                break;
        }
            
        // Read-only sources show a looked-up name instead of the stored code. Copying the display
        // text back would replace the code with the name.
        if (!ueberleitungWert.SourceWertIsReadOnly)
        {
            ueberleitungWert.SourceWertString = ueberleitungWert.SourceWertDisplayName;
        }

        LohnRequest request = new LohnRequest();
        request.BridalorIntegrationUeberleitungWert = ueberleitungWert;
        if (WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationUeberleitungWert, request)?.BridalorIntegrationUeberleitungWert != null)
        {
            // After a successful update, the row's display texts are rebuilt from its own fields,
            // for example a new lookup name after a code change.
            ueberleitungWert.CopyFrom(GetUeberleitungWertClient(ueberleitungWert));
        }
    }

    public void SelectUeberleitungWert(DataBridalorIntegrationUeberleitungWert? feldUeberleitung)
    {
        var request = new LohnRequest();
        request.BridalorIntegrationUeberleitungWert = feldUeberleitung;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationUeberleitungWert, request);

    }

    /// <summary>
    /// Deletes a stored row after confirmation. It removes it locally instead of reloading the
    /// table.
    /// </summary>
    public void RemoveUeberleitungWert(DataBridalorIntegrationUeberleitungWertClient? feldUeberleitungWert)
    {
        if (feldUeberleitungWert == null || feldUeberleitungWert.BridalorIntegrationUeberleitungWertLfdNr < 1) return;

        if (!MyRadWindow.Confirm("GlobalHeader-UeberleitungLoeschen")) return;

        var request = new LohnRequest();
        request.BridalorIntegrationUeberleitungWert = feldUeberleitungWert;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationUeberleitungWert, request);

        // Only the local grid is updated here; there is no refresh cycle.
        TableIntegrationenUeberleitungWerte.Remove(feldUeberleitungWert);
    }

    /// <summary>
    /// Re-evaluates write access and raises change notifications for the computed state properties,
    /// which do not notify by themselves.
    /// </summary>
    public void CheckButtons()
    {
        // Without a permission set or permission entry, access counts as read-only.
        _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Ueberleitungen#Schreiben") ?? false;
            
        OnPropertyChanged(nameof(IsReadWrite));
        OnPropertyChanged(nameof(IsReadOnly));
        OnPropertyChanged(nameof(IsEnabled));
        OnPropertyChanged(nameof(IsWriteAccess));
    }

    public void OnPageExit()
    {
        // The grid's selected row may hold unsaved edits, so it is saved before the table itself.
        var gridValues = Parent.GridFelder.SelectedItem as DataBridalorIntegrationUeberleitungWertClient;
        if (gridValues != null) SaveUeberleitungWert(gridValues);

        SaveIntegrationUeberleitung(IntegrationUeberleitungTabelle);
    }

    /// <summary>
    /// Wraps a stored row for display. The target text comes from the typed field that matches the
    /// table's target type, and other types leave it unset. The source text defaults to the raw
    /// SourceWertString.
    /// </summary>
    public DataBridalorIntegrationUeberleitungWertClient GetUeberleitungWertClient(DataBridalorIntegrationUeberleitungWert wert)
    {
        var client = new DataBridalorIntegrationUeberleitungWertClient();
        client.CopyFrom(wert);

        if (IntegrationUeberleitungTabelle.DatentypZiel == DataLohnDatenabgleichFeldBridalor.eDatentyp.Integer)
            client.TargetWertDisplayName = wert.TargetWertInt.ToString();
        else if (IntegrationUeberleitungTabelle.DatentypZiel == DataLohnDatenabgleichFeldBridalor.eDatentyp.Zeichenkette)
            client.TargetWertDisplayName = wert.TargetWertString;

        if (!String.IsNullOrWhiteSpace(client.SourceWertString))
            client.SourceWertDisplayName = client.SourceWertString;

        // Free-text source fields stay editable. Only the lookup fields below switch this on.
        client.SourceWertIsReadOnly = false;

        // For lookup fields, SourceWertString holds a numeric code as text. The entry whose
        // number, converted to text, equals it supplies the shown name. For example, "2" matches
        // the entry with value 2. Without a match, the raw code stays visible but is still
        // read-only.
        switch (IntegrationUeberleitungTabelle.FeldnameBridalor)
        {
            case "MsStatusMitarbeiterBezeichnung":
                var getStatus = DataLohnMandantMitarbeiterStamm.TableStatusMitarbeiter.FirstOrDefault(x => Convert.ToInt32(x.Wert).ToString() == wert.SourceWertString);
                if (getStatus != null)
                    client.SourceWertDisplayName = getStatus.BezeichnungGlobal;
                client.SourceWertIsReadOnly = true;
                break;

            case "MsSpracheBezeichnung":
                var getSprache = MyGlobalEnums.TableSprache.FirstOrDefault(x => Convert.ToInt32(x.Wert).ToString() == wert.SourceWertString);
                if (getSprache != null)
                    client.SourceWertDisplayName = getSprache.BezeichnungGlobal;
                client.SourceWertIsReadOnly = true;
                break;

            case "VmsGeschlechtBezeichnung":
                // Depends on MandantMitarbeiterStammClient, which is loaded by the list refresh.
                var getGeschlecht = MandantMitarbeiterStammClient.ListeGeschlecht.FirstOrDefault(x => Convert.ToInt32(x.Wert).ToString() == wert.SourceWertString);
                if (getGeschlecht != null)
                    client.SourceWertDisplayName = getGeschlecht.Bezeichnung;
                client.SourceWertIsReadOnly = true;
                break;

            case "VmsGeburtslandLfdNrBezeichnung" :
            case "VmsNationNummerWohnortBezeichnung" :
            case "VmsNationWohnortIso3166Kz3stellig" :
                // These three fields share one nation list and match on Nationsnummer.
                var getNation = MandantMitarbeiterStammClient?.ListeDatevNationen.FirstOrDefault(x => x.Nationsnummer.ToString() == wert.SourceWertString);
                if (getNation != null)
                    client.SourceWertDisplayName = getNation.Staatsname;
                client.SourceWertIsReadOnly = true;
                break;

            case "VmsNationNummerStaatsangehoerigkeitBezeichnung" :
                var getStaatsnation = MandantMitarbeiterStammClient.ListeDatevNationen.FirstOrDefault(x => x.Nationsnummer.ToString() == wert.SourceWertString);
                if (getStaatsnation != null)
                    client.SourceWertDisplayName = getStaatsnation.Staatsname;
                client.SourceWertIsReadOnly = true;
                break;
        }

        return client;
    }

    /// <summary>
    /// Offers a pick list for the lookup fields that GetUeberleitungWertClient resolves. It stores
    /// the chosen number as text in SourceWertString, then saves the row. For other fields no
    /// dialog is shown, and the row is just saved.
    /// </summary>
    internal void SelectFeldBridalorWerte(DataBridalorIntegrationUeberleitungWertClient? zeileWert)
    {
        DlgGenericAuswahl<DataComboboxAuswahl<int>>? dlg = null;
        switch (IntegrationUeberleitungTabelle.FeldnameBridalor)
        {
            case "MsStatusMitarbeiterBezeichnung":
                // Each list maps entries to an integer value and a label, matching how
                // GetUeberleitungWertClient compares codes.
                var l1 = DataLohnMandantMitarbeiterStamm.TableStatusMitarbeiter.Select(x => new DataComboboxAuswahl<int>()
                {
                    Wert = Convert.ToInt32(x.Wert), 
                    Bezeichnung = x.BezeichnungGlobal
                }).ToList();
                dlg = new DlgGenericAuswahl<DataComboboxAuswahl<int>>(MyGlobal.GetTranslation("GlobalHeader-WertWaehlen"), l1, 900, 800);
                break;

            case "MsSpracheBezeichnung":
                var l2 = MyGlobalEnums.TableSprache.Select(x => new DataComboboxAuswahl<int>()
                {
                    Wert = (int)x.Wert,
                    Bezeichnung = x.BezeichnungGlobal
                }).ToList();
                dlg = new DlgGenericAuswahl<DataComboboxAuswahl<int>>(MyGlobal.GetTranslation("GlobalHeader-WertWaehlen"), l2, 900, 800);
                break;

            case "VmsGeschlechtBezeichnung":
                // The gender list is passed to the dialog as it is, without a conversion.
                dlg = new DlgGenericAuswahl<DataComboboxAuswahl<int>>(MyGlobal.GetTranslation("GlobalHeader-WertWaehlen"), MandantMitarbeiterStammClient.ListeGeschlecht, 900, 800);
                break;

            case "VmsNationNummerStaatsangehoerigkeitBezeichnung":
                var l3 = MandantMitarbeiterStammClient.ListeDatevNationen.Select(x => new DataComboboxAuswahl<int>()
                {
                    Wert = x.Nationsnummer,
                    Bezeichnung = x.Staatsname
                }).ToList();
                dlg = new DlgGenericAuswahl<DataComboboxAuswahl<int>>(MyGlobal.GetTranslation("GlobalHeader-WertWaehlen"), l3, 900, 800);
                break;

            default:
                // The three nation fields handled together in GetUeberleitungWertClient are caught
                // here, in the default branch, and use the same nation list.
                if (IntegrationUeberleitungTabelle.FeldnameBridalor == "VmsGeburtslandLfdNrBezeichnung" ||
                    IntegrationUeberleitungTabelle.FeldnameBridalor == "VmsNationNummerWohnortBezeichnung" ||
                    IntegrationUeberleitungTabelle.FeldnameBridalor == "VmsNationWohnortIso3166Kz3stellig")
                {
                    var l4 = MandantMitarbeiterStammClient.ListeDatevNationen.Select(x => new DataComboboxAuswahl<int>()
                    {
                        Wert = x.Nationsnummer,
                        Bezeichnung = x.Staatsname
                    }).ToList();
                    dlg = new DlgGenericAuswahl<DataComboboxAuswahl<int>>(MyGlobal.GetTranslation("GlobalHeader-WertWaehlen"), l4, 900, 800);
                }
                break;
        }

        if (dlg != null)
        {
            // Cancelling the dialog keeps the old code, but the save below still runs.
            if (dlg.ShowDialog() == true)
            {
                zeileWert.SourceWertString = dlg.SelectedItem.Wert.ToString();
            }
        }

        // Saving here also refreshes the display name for the newly chosen code.
        SaveUeberleitungWert(zeileWert);

    }


    // ############ Properties ############

    public bool IsReadOnly => !_isWriteAccess || IntegrationUeberleitungTabelle?.BridalorIntegrationUeberleitungTabelleLfdNr == 0;

    /// <summary>
    /// True only with write access and a stored table selected.
    /// </summary>
    public bool IsReadWrite => _isWriteAccess && IntegrationUeberleitungTabelle?.BridalorIntegrationUeberleitungTabelleLfdNr > 0;

    /// <summary>
    /// Raw permission flag, independent of the selection.
    /// </summary>
    public bool IsWriteAccess => _isWriteAccess;
        
    /// <summary>
    /// Depends only on whether the selected table has been stored, not on permissions.
    /// </summary>
    public bool IsEnabled => IntegrationUeberleitungTabelle.BridalorIntegrationUeberleitungTabelleLfdNr > 0;

    /// <summary>
    /// Created in the constructor and enabled only while the selected table has no value rows.
    /// </summary>
    public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> CommandAuswahlFeldBridalor { get; }

    /// <summary>
    /// All mapping tables of the current list, filled by the list refresh and extended by
    /// NewUeberleitung.
    /// </summary>
    public RadObservableCollection<DataBridalorIntegrationUeberleitungTabelle> TableIntegrationenUeberleitungen { get; set; }
    /// <summary>
    /// Value rows of the selected table only. They are cleared on list reloads and rebuilt on
    /// detail reloads.
    /// </summary>
    public RadObservableCollection<DataBridalorIntegrationUeberleitungWertClient> TableIntegrationenUeberleitungWerte { get; set; }
    public RadObservableCollection<DataBridalorIntegrationPersonioFeld> TableFeldMappings { get; set; }
    public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> TableFelderBridalor { get; set; }
    /// <summary>
    /// Target data types offered for a table, taken from a static list on the table type.
    /// </summary>
    public List<DataCombobox<DataLohnDatenabgleichFeldBridalor.eDatentyp>> TableDatentypen { get; }

    /// <summary>
    /// Selected table. Change notification comes through SetProperty, so bindings follow a new
    /// selection. EndRefresh copies into it instead of replacing it.
    /// </summary>
    public DataBridalorIntegrationUeberleitungTabelle IntegrationUeberleitungTabelle
    {
        get
        {
            return _integrationUeberleitungTabelle!;
        }
        set
        {
            SetProperty(ref _integrationUeberleitungTabelle!, value!, nameof(IntegrationUeberleitungTabelle));
        }
    }

    /// <summary>
    /// Owning page, used to start refresh cycles and to read the grid's selected row. It must be
    /// set before any method that refreshes or leaves the page.
    /// </summary>
    public PageLohnEinstellungenIntegrationenUeberleitungen? Parent { get; set; }

    /// <summary>
    /// Lookup data for gender and nations. It is set only by a list refresh.
    /// </summary>
    public DataLohnMandantMitarbeiterStammClient? MandantMitarbeiterStammClient { get; private set; }

}
