/*
 * Loads and saves one workflow task that lists requested changes to employee portal data and edits
 * BetriebsnummerKrankenkasseA1Abweichend. BeginRefresh sends one request holding all bound
 * records. It uses the select command on LoadAufgabe and the update command on SaveAufgabe.
 * EndRefresh copies the reply into those records and turns each changed portal field into a row of
 * AenderungsZeilen. Saving writes the edited number back into MandantMitarbeiterStamm before the
 * update is sent. A finished save then refreshes the task list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using privoRo.Global;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using TrackChanges = privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges;
using static drateTro.Global.RadObservableCollectionExtension;

namespace drateTro.LohnAufgabenModel;

public class ModelWorkflowPersonalabteilungStammdatenA1Erfassen : ModelLohnAufgabenAenderungenBase
{
    /// <summary>
    /// Edited copy of the value on MandantMitarbeiterStamm. It is set on load, falling back to 0
    /// when the record is null, and written back in ExecuteCommandSave.
    /// </summary>
    private int _betriebsnummerKrankenkasseA1Abweichend;
    private privoRo.Lohn.LohnResult _result;
    private DelegateCommand _commandUpload;

    public int BetriebsnummerKrankenkasseA1Abweichend
    {
        get => _betriebsnummerKrankenkasseA1Abweichend;
        set => SetProperty(ref _betriebsnummerKrankenkasseA1Abweichend, value);
    }

    public RadObservableCollection<DataComboboxAuswahl<int>> ListeKrankenkasse { get; set; }

    public privoRo.Lohn.DataLohnMandantMitarbeiterDatevStamm MandantMitarbeiterStammDatev { get; set; }

    public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten { get; set; }

    public privoRo.Lohn.DataLohnMandantMitarbeiterStamm MandantMitarbeiterStamm { get; set; }

    public RadObservableCollection<DataComboboxAuswahl<int>> TableStaaten { get; set; }

    public DataReisekostenStammMitarbeiterstammdaten ReisekostenStammMitarbeiterstammdaten { get; set; }

    public RadObservableCollection<privoRo.Global.DataCombobox<string>> TableJaNein { get; set; }

    public privoRo.Lohn.DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient { get; set; }

    public DelegateCommand CommandUpload => _commandUpload ?? (_commandUpload = new DelegateCommand(ExecuteUploadDocument));

    public ModelWorkflowPersonalabteilungStammdatenA1Erfassen(privoRo.Lohn.Workflow.DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
    {
        MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
        MandantMitarbeiterStammDatev = new privoRo.Lohn.DataLohnMandantMitarbeiterDatevStamm();
        Document = new privoRo.Lohn.Dashboard.DataDashboardDokument();
        MandantMitarbeiterStammClient = new privoRo.Lohn.DataLohnMandantMitarbeiterStammClient();
        MandantMitarbeiterStamm = new privoRo.Lohn.DataLohnMandantMitarbeiterStamm();

        ListeKrankenkasse = new RadObservableCollection<DataComboboxAuswahl<int>>();
        TableStaaten = new RadObservableCollection<DataComboboxAuswahl<int>>();

        ReisekostenStammMitarbeiterstammdaten = new DataReisekostenStammMitarbeiterstammdaten();

        TableJaNein = new RadObservableCollection<privoRo.Global.DataCombobox<string>>(privoRo.Global.MyGlobalEnums.TableJaNeinLeer);

        DynamicButtons.Clear();

        // Save uses the base CommandSave, and the second button reloads the task after a
        // confirmation.
        var buttonUebernehmen = CreateCustomButton(Global.MyGlobal.GetTranslation("GlobalHeader-Speichern"), true);
        buttonUebernehmen.Command = CommandSave;

        var buttonReset = CreateCustomButton(Global.MyGlobal.GetTranslation("GlobalHeader-AenderungenVerwerfen"), false);
        buttonReset.Click += ResetButton_Click;
        buttonReset.Width = 150;

        DynamicButtons.Add(buttonUebernehmen);
        DynamicButtons.Add(buttonReset);
    }

    private void ResetButton_Click(object sender, RoutedEventArgs e)
    {
        // Reloading copies the server values over the bound records, which drops edits not yet
        // saved.
        if (TelerikExtensions.MyRadWindow.Confirm("GlobalQuestion-AenderungenVerwerfen", false, null))
        {
            RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.LoadAufgabe);
        }
    }

    public override void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
    {
        base.BeginRefresh(action);

        // Both actions use the same request. On load the current records are sent as well, and on
        // save they carry the edits.
        var request = new privoRo.Lohn.LohnRequest
        {
            WorkflowAufgabe = AktAufgabe,
            MandantMitarbeiterStammDatev = MandantMitarbeiterStammDatev,
            MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten,
            ReisekostenMitarbeiterstammdaten = ReisekostenStammMitarbeiterstammdaten,
            MandantMitarbeiterStamm = MandantMitarbeiterStamm,
        };

        switch (action)
        {
            case GlobalPages.MyPageBackgroundWorker.eAction.LoadAufgabe:
                _result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectPersonalabteilungStammdatenA1ErgaenzenWorkflow, request);
                break;

            case GlobalPages.MyPageBackgroundWorker.eAction.SaveAufgabe:
                _result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdatePersonalabteilungStammdatenA1ErgaenzenWorkflow, request);
                break;
        }
    }

    public override void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
    {
        base.EndRefresh(action);

        if (action == GlobalPages.MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            // Rows are rebuilt on every load, so reloading does not add them twice.
            AenderungsZeilen.Clear();

            AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
            MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
            MandantMitarbeiterStammDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);
            MandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);
            // Assigned by reference rather than with CopyFrom, so this can become null. The null
            // checks below and in ExecuteCommandSave cover that case.
            MandantMitarbeiterStamm = _result?.MandantMitarbeiterStamm;
            ReisekostenStammMitarbeiterstammdaten.CopyFrom(_result?.ReisekostenMitarbeiterstammdaten);

            ListeKrankenkasse.Replace(MandantMitarbeiterStammClient?.ListeKrankenkasse);
            TableStaaten.Replace(MandantMitarbeiterStammClient?.ListeStaatsname2);
            BetriebsnummerKrankenkasseA1Abweichend = MandantMitarbeiterStamm?.BetriebsnummerKrankenkasseA1Abweichend ?? 0;

            // A null change list is treated as empty, so the loop below simply adds no rows.
            var geaenderteFelder = MitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert == null ? new List<TrackChanges.DataPersonalakteFeld>() : MitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert;

            // SingleOrDefault throws if more than one entry is named GlobalHeader-Geburtsland.
            var aktFeldGeburtsland = geaenderteFelder.SingleOrDefault(geaendertesFeld => geaendertesFeld.Feldname == "GlobalHeader-Geburtsland");

            foreach (var feld in geaenderteFelder)
            {
                // A row is added only when the requested value differs from the old one, with a
                // null request read as an empty string. For example, null against "" is skipped
                // and "A" against "B" is added. "" against a null WertAlt is also added, because
                // Equals(null) is false.
                if (feld != null && !(feld?.WertAngefordert ?? "").Equals(feld?.WertAlt))
                {
                    var element = new ModelAenderungsElement
                    {
                        FeldName = feld.Feldname,
                        DisplayFeldName = Global.MyGlobal.GetTranslation(feld.Feldname),
                        AlterWert = feld.WertAlt,
                        AngefragterWert = feld.WertAngefordert
                    };

                    // Only these three field names get a NeuerWert. Any other changed field still
                    // gets a row, but without one.
                    switch (feld.Feldname)
                    {
                        case "GlobalHeader-Geburtsname":
                            element.NeuerWert = feld.WertNeu;
                            break;

                        case "GlobalHeader-Geburtsort":
                            element.NeuerWert = feld.WertNeu;
                            break;

                        case "GlobalHeader-Geburtsland":
                            // Birth country is edited as an int, picked from its own collection
                            // built from the country list.
                            element.NeuerWert = feld?.WertInt;
                            element.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeStaatsname2);
                            break;
                    }

                    AenderungsZeilen.Add(element);
                }
            }

            CommandSave.InvalidateCanExecute();
        }
        else if (action == GlobalPages.MyPageBackgroundWorker.eAction.SaveAufgabe)
        {
            // After a save, the task list is refreshed instead of reloading this task.
            RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }
    }

    private void ExecuteUploadDocument(object obj)
    {
    }

    public override void ExecuteCommandSave(object obj)
    {
        // RemoveFelderOhneAenderung runs on the portal data before the request is built.
        RemoveFelderOhneAenderung(MitarbeiterportalMitarbeiterstammdaten);
        if (MandantMitarbeiterStamm != null)
        {
            // The edited number must be copied back here, because BeginRefresh sends
            // MandantMitarbeiterStamm rather than this property. It has to happen before
            // SaveAufgabe starts.
            MandantMitarbeiterStamm.BetriebsnummerKrankenkasseA1Abweichend = BetriebsnummerKrankenkasseA1Abweichend;
        }
        RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.SaveAufgabe);
    }
}
