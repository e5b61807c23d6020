/*
 * Loads the client's monthly-value settings and a pick list of wage types (Lohnart) from the web
 * API. It exposes the Effektivkosten and Urlaubsrueckstellung wage-type lists as editable tables
 * and sends them back on save. BeginRefresh fetches the data and keeps the response in _result.
 * EndRefresh must then be called with the same action, because it reads that stored response to
 * fill AktEinstellungen and the three tables. Edits are made only on the tables; SaveEinstellungen
 * copies them into AktEinstellungen before sending the update command, and OnPageExit calls that
 * save.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatswerte;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    public class ModelLohnEinstellungenMonatswerteAllgemein : BindableBase
    {
        #region Properties

        /// <summary>
        /// The instance created in the constructor is filled in place by CopyFrom in EndRefresh,
        /// and SaveEinstellungen sends this same object in its update request.
        /// </summary>
        public DataLohnMandantMonatswerteEinstellungen AktEinstellungen { get; set; }

        /// <summary>
        /// Filled only from the response's LohnLugLohnart list; nothing in this class adds rows to
        /// it or removes rows from it.
        /// </summary>
        public RadObservableCollection<DataLohnLuGLohnart> TableLohnartenAuswahl { get; set; }
        /// <summary>
        /// Working copy for editing; the matching list in AktEinstellungen is overwritten from this
        /// table only in SaveEinstellungen.
        /// </summary>
        public RadObservableCollection<DataLohnLuGLohnart> TableLohnartenEffektivkosten { get; set; }
        public RadObservableCollection<DataLohnLuGLohnart> TableLohnartenUrlaubsrueckstellung { get; set; }
        
        /// <summary>
        /// Must be set before OnNewLohnartEffektivkosten or OnNewLohnartUrlaubsrueckstellung runs,
        /// because both select the new row in this page's grids.
        /// </summary>
        public PageLohnEinstellungenMonatswerteAllgemein Parent { get; set; }

        #endregion

        #region Members
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Response of the last refresh; it stays null unless BeginRefresh ran with
        /// RefreshChildPage.
        /// </summary>
        private LohnResult _result;

        #endregion

        public ModelLohnEinstellungenMonatswerteAllgemein()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
            this.TableLohnartenAuswahl = new RadObservableCollection<DataLohnLuGLohnart>();
            this.TableLohnartenEffektivkosten = new RadObservableCollection<DataLohnLuGLohnart>();
            this.TableLohnartenUrlaubsrueckstellung = new RadObservableCollection<DataLohnLuGLohnart>();
            this.AktEinstellungen = new DataLohnMandantMonatswerteEinstellungen();
        }

        #region IMyPage

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset first, so any action other than RefreshChildPage leaves no stale response for
            // EndRefresh.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                // The request carries no fields; the command alone decides what the server
                // returns. The access rights are then initialised from the same response.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnMonatswerteEinstellungen, request);
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Clearing before refilling keeps repeated refreshes from stacking duplicate rows.
                this.TableLohnartenAuswahl.Clear();
                this.TableLohnartenEffektivkosten.Clear();
                this.TableLohnartenUrlaubsrueckstellung.Clear();

                // When the request gave no result, the null-conditional operator passes null to
                // CopyFrom.
                this.AktEinstellungen.CopyFrom(_result?.LohnMandantMonatswerteEinstellungen);

                if (_result?.LohnLugLohnart != null)
                {
                    this.TableLohnartenAuswahl.AddRange(_result.LohnLugLohnart);
                }

                // Both lists are read from AktEinstellungen after CopyFrom, so they reflect the
                // response just loaded.
                this.TableLohnartenEffektivkosten.AddRange(this.AktEinstellungen.LohnartenBeruecksichtigungEffektivkosten);
                this.TableLohnartenUrlaubsrueckstellung.AddRange(this.AktEinstellungen.LohnartenBeruecksichtigungUrlaubsrueckstellung);
            }
        }

        #endregion

        public void OnNewLohnartEffektivkosten()
        {
            // An empty row is appended and selected so the user can fill it in directly in the
            // grid.
            DataLohnLuGLohnart newData = new DataLohnLuGLohnart();
            this.TableLohnartenEffektivkosten.Add(newData);
            Parent.GridLohnartenEffektivkosten.SelectedItem = newData;
        }

        public void OnNewLohnartUrlaubsrueckstellung()
        {
            DataLohnLuGLohnart newData = new DataLohnLuGLohnart();
            this.TableLohnartenUrlaubsrueckstellung.Add(newData);
            Parent.GridLohnartenUrlaubsrueckstellung.SelectedItem = newData;
        }

        public void OnRemoveLohnartEffektivkosten(DataLohnLuGLohnart data)
        {
            // Removing a null row would change nothing, so the call is skipped.
            if (data == null)
                return;

            this.TableLohnartenEffektivkosten.Remove(data);
        }

        public void OnRemoveLohnartUrlaubsrueckstellung(DataLohnLuGLohnart data)
        {
            if (data == null)
                return;

            this.TableLohnartenUrlaubsrueckstellung.Remove(data);
        }

        public void SaveEinstellungen()
        {
            // Clear followed by AddRange replaces the stored list with the table exactly as it
            // stands, including unfilled rows added by the New methods. For example, after
            // removing one of four rows, the settings list holds three.
            this.AktEinstellungen.LohnartenBeruecksichtigungEffektivkosten.Clear();
            this.AktEinstellungen.LohnartenBeruecksichtigungEffektivkosten.AddRange(this.TableLohnartenEffektivkosten);

            this.AktEinstellungen.LohnartenBeruecksichtigungUrlaubsrueckstellung.Clear();
            this.AktEinstellungen.LohnartenBeruecksichtigungUrlaubsrueckstellung.AddRange(this.TableLohnartenUrlaubsrueckstellung);
            
            LohnRequest cmdRequest = new LohnRequest();
            cmdRequest.LohnMandantMonatswerteEinstellungen = this.AktEinstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnMonatswerteEinstellungen, cmdRequest);
        }

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
            // Leaving the page always sends the update, whether or not anything was edited.
            this.SaveEinstellungen();
        }
    }
}
