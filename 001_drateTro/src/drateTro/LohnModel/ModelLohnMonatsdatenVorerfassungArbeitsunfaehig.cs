/*
 * Backs the page that lists the incapacity-to-work entries of the currently selected recording
 * period, and lets the user create, edit and delete entries and step their status. Loading takes
 * two calls with the worker page's action: BeginRefresh fetches everything into _result and
 * initialises the access rights. EndRefresh then copies that result into the three bound
 * collections. Create, edit and delete each finish by asking the page two levels up for a
 * RefreshChildPage reload. A status click only sends the changed entry and does not reload.
 * ParentPage has to be set before create, edit or delete are called.
 */
using System.Collections.Generic;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnModel
{
    /// <summary>
    ///     Model-Klasse für die Vorerfassung der Monatsdaten
    /// </summary>
    public class ModelLohnMonatsdatenVorerfassungArbeitsunfaehig
    {
        /// <summary>
        /// Result of the last BeginRefresh. It is reset to null at its start, so when no period is
        /// selected, EndRefresh clears the tables and leaves them empty.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Access rights, initialised from each fresh load result in BeginRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        public ModelLohnMonatsdatenVorerfassungArbeitsunfaehig()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            // These collections are created once here; this class afterwards only clears and
            // refills them, so anything bound to these instances keeps seeing current data.
            TableArbeitsunfaehig = new RadObservableCollection<DataFehlzeitenArbeitsunfaehig>();
            TableFehlzeitenart = new RadObservableCollection<DataFehlzeitenStammFehlzeitenart>();
            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterliste>();
        }

        /// <summary>
        /// Only the RefreshChildPage action loads data; any other action just drops the previous
        /// result.
        /// </summary>
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _result = null;
            if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                // Without a selected period there is nothing to load, and _result stays null.
                if (ParentPage?.MainModel?.AktZeitraum?.LohnMonatsdatenVorerfassungMainLfdNr == null)
                    return;

                LohnRequest request = new LohnRequest();
                request.LohnMonatsdatenVorerfassungMainLfdNr = ParentPage.MainModel.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMonatsdatenArbeitsunfaehig, request);

                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// Replaces the contents of all three tables with what BeginRefresh loaded. A list missing
        /// from the result leaves its table empty. The type and employee tables matter beyond this
        /// page, because the edit dialog model is handed these same collections.
        /// </summary>
        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                TableArbeitsunfaehig.Clear();
                TableFehlzeitenart.Clear();
                TableMitarbeiter.Clear();

                if (_result?.FehlzeitenStammFehlzeitenart != null)
                    TableFehlzeitenart.AddRange(_result.FehlzeitenStammFehlzeitenart);

                if (_result?.FehlzeitenArbeitsunfaehig != null)
                    TableArbeitsunfaehig.AddRange(_result.FehlzeitenArbeitsunfaehig);
                    
                if (_result?.LohnMitarbeiterliste != null)
                    TableMitarbeiter.AddRange(_result.LohnMitarbeiterliste);
            }
        }

        /// <summary>
        ///     Erstelle eine neue Arbeitsunfähigkeit
        /// </summary>
        public void CreateArbeitsunfaehigkeit()
        {
            // The edit model gets the current type table, the employee table and the period's
            // running number. ShowDialog is modal, so the refresh below runs only after the dialog
            // has closed.
            new DlgLohnMonatsdatenEditArbeitsunfaehig(new ModelLohnMonatsdatenEditArbeitsunfaehig(TableFehlzeitenart, TableMitarbeiter, ParentPage.MainModel.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr))
            {
                Owner = Application.Current.MainWindow
            }.ShowDialog();

            // Requests a RefreshChildPage reload from the page two levels up, whether or not
            // anything was saved in the dialog.
            ParentPage.ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        /// <summary>
        ///     Bearbeite die Arbeitsunfähigkeit
        /// </summary>
        public void UpdateArbeitsunfaehigkeit(DataFehlzeitenArbeitsunfaehig data)
        {
            if (data == null)
                return;

            var model = new ModelLohnMonatsdatenEditArbeitsunfaehig(TableFehlzeitenart, TableMitarbeiter, ParentPage.MainModel.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr);
 
            // The chosen entry is selected in the model before the dialog is shown.
            model.SelectArbeitsunfaehig(data);
            new DlgLohnMonatsdatenEditArbeitsunfaehig(model)
            {
                Owner = Application.Current.MainWindow
            }.ShowDialog();

            ParentPage.ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        /// <summary>
        ///     Entferne die Arbeitsunfähigkeit
        /// </summary>
        public void RemoveArbeitsunfaehigkeit(DataFehlzeitenArbeitsunfaehig arbeitsunfaehig)
        {
            // Skips null entries and those whose running number is below 1. The user must also
            // confirm before the remove request is sent.
            if (arbeitsunfaehig == null || arbeitsunfaehig.FehlzeitenArbeitsunfaehigLfdNr < 1)
                return;

            if (!MyRadWindow.Confirm("GlobalHeader-ArbeitsunfaehigkeitLoeschen"))
                return;

            LohnRequest request = new LohnRequest();
            request.FehlzeitenArbeitsunfaehig = arbeitsunfaehig;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMonatsdatenArbeitsunfaehig, request);

            // The reload is requested after the remove call, regardless of what it returned.
            ParentPage.ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Moves the entry's status one step per click and writes the new status through the web
        /// API. Entries that are festgeschrieben or read-only are left untouched and nothing is
        /// sent.
        /// </summary>
        public void OnFeldStatusClick(DataFehlzeitenArbeitsunfaehig arbeitsunfaehig)
        {
            if (arbeitsunfaehig == null || arbeitsunfaehig.IsFestgeschrieben || arbeitsunfaehig.IsZugriffReadOnly)
                return;

            //Status setzen
            if (MySession.IsUserMandantenkennung)
            {
                // With the client login the status cycles NichtFreigegeben, Fehlerhaft,
                // Freigegeben and back to NichtFreigegeben; Unbekannt enters that cycle at
                // NichtFreigegeben, and Verarbeitet is never reached.
                switch (arbeitsunfaehig.FeldStatus)
                {
                    case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Unbekannt:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Freigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                        break;
                }
            }
            else
            {
                // Other users get one extra step, Freigegeben then Verarbeitet then
                // NichtFreigegeben. In both branches, a status without a case keeps its value but
                // is still sent below.
                switch (arbeitsunfaehig.FeldStatus)
                {
                    case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Unbekannt:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                    case MyGlobalEnums.eFeldStatus.Freigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Verarbeitet;
                        break;
                    case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                        break;
                    case MyGlobalEnums.eFeldStatus.Verarbeitet:
                        arbeitsunfaehig.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                        break;
                }
            }

            //Ändern in DB über WebAPI
            LohnRequest request = new LohnRequest();
            request.FehlzeitenArbeitsunfaehig = arbeitsunfaehig;

            // No reload follows; the entry object in TableArbeitsunfaehig already holds the new
            // status from the switch above.
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenArbeitsunfaehigStatus, request);
        }

        /// <summary>
        ///     Klick auf Drucken
        /// </summary>
        public void OnPrint()
        {
        }

        /// <summary>
        ///     Klick auf ListLabel
        /// </summary>
        public void OnListLabel()
        {
        }

        /// <summary>
        ///     Klick auf Zeiterfassung
        /// </summary>
        public void OnOpenZeiterfassung()
        {
        }

        /// <summary>
        ///     Klick auf Verarbeiten
        /// </summary>
        public void OnProcess()
        {
        }

        /// <summary>
        ///     Klick auf Kochen
        /// </summary>
        public void OnCook()
        {
        }

        /// <summary>
        ///     Klick auf Reisekosten
        /// </summary>
        public void OnTravel()
        {
        }

        /// <summary>
        ///     Klick auf Bearbeiten
        /// </summary>
        public void OnTableEdit()
        {
        }

        /// <summary>
        ///     Klick auf Refresh
        /// </summary>
        public void OnRefresh()
        {
        }

        /// <summary>
        ///     Klick auf Filter
        /// </summary>
        public void OnFilter()
        {
        }

        /// <summary>
        ///     Klick auf Excel-Import
        /// </summary>
        public void OnImportExcel()
        {
        }

        /// <summary>
        ///     Prüfe Zugriffsrechte der Buttons
        /// </summary>
        public void CheckButtons()
        {
        }

        /// <summary>
        ///     Speichern
        /// </summary>
        public void OnSave()
        {
        }

        /// <summary>
        ///     Klick auf Excel-Export
        /// </summary>
        public void OnExportExcel()
        {
        }

        /// <summary>
        ///     Seite wird verlassen
        /// </summary>
        public void OnPageExit()
        {
            // nichts
        }

        #region Telerik DataGrid Properties

        public RadObservableCollection<DataLohnMitarbeiterliste> TableMitarbeiter { get; set; }
        public RadObservableCollection<DataFehlzeitenArbeitsunfaehig> TableArbeitsunfaehig { get; set; }
        public RadObservableCollection<DataFehlzeitenStammFehlzeitenart> TableFehlzeitenart { get; set; }
        /// <summary>
        /// The page this model belongs to. BeginRefresh reads the current period from its
        /// MainModel, and create, edit and delete request their reload through its ParentPage.
        /// </summary>
        public PageLohnMonatsdatenVorerfassungArbeitsunfaehig ParentPage { get; set; }
        #endregion
    }
}
