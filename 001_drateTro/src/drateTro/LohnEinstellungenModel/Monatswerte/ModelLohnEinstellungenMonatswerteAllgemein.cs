/*
 * Edits the tenant's monthly value settings, including the two lists of wage types that are
 * counted for effective costs and for holiday provisions. BeginRefresh fetches settings, wage
 * types and access rights into _result. EndRefresh then copies that result into the bound objects
 * and tables, so Begin must run before End for the same action. The list tables are edited in
 * memory and are written back into the settings only by SaveEinstellungen, which OnPageExit calls.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatswerte;
using System;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Monatswerte
{
    public class ModelLohnEinstellungenMonatswerteAllgemein : BindableBase
    {
        #region Felder
        /// <summary>
        /// Initialised from each refresh result.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
        /// <summary>
        /// Carries the server result from BeginRefresh to EndRefresh. It is reset at every
        /// BeginRefresh, so an action other than RefreshChildPage leaves it null.
        /// </summary>
        private LohnResult _result;
        #endregion

        #region Eigenschaften (öffentlich)
        public DataLohnMandantMonatswerteEinstellungen AktEinstellungen { get; set; }
        public DataLohnMandantMonatswerteMandantEinstellungen AktEinstellungenMandant { get; set; }
        /// <summary>
        /// All wage types offered for selection, filled from the server list.
        /// </summary>
        public RadObservableCollection<DataLohnLuGLohnart> TableLohnartenAuswahl { get; set; }
        public RadObservableCollection<DataLohnLuGLohnart> TableLohnartenEffektivkosten { get; set; }
        public RadObservableCollection<DataLohnLuGLohnart> TableLohnartenUrlaubsrueckstellung { get; set; }
        public PageLohnEinstellungenMonatswerteAllgemein Parent { get; set; }
        #endregion Eigenschaften (öffentlich)

        #region Konstruktoren/Destruktoren
        public ModelLohnEinstellungenMonatswerteAllgemein()
        {
            TableLohnartenAuswahl = new RadObservableCollection<DataLohnLuGLohnart>();
            TableLohnartenEffektivkosten = new RadObservableCollection<DataLohnLuGLohnart>();
            TableLohnartenUrlaubsrueckstellung = new RadObservableCollection<DataLohnLuGLohnart>();
            AktEinstellungen = new DataLohnMandantMonatswerteEinstellungen();
            AktEinstellungenMandant = new DataLohnMandantMonatswerteMandantEinstellungen();
        }
        #endregion Konstruktoren/Destruktoren

        #region Methoden (öffentlich)
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnMonatswerteEinstellungen, request);
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableLohnartenAuswahl.Clear();
                TableLohnartenEffektivkosten.Clear();
                TableLohnartenUrlaubsrueckstellung.Clear();

                AktEinstellungen.CopyFrom(_result?.LohnMandantMonatswerteEinstellungen);
                AktEinstellungenMandant.CopyFrom(_result?.LohnMandantMonatswerteMandantEinstellungen);

                if (_result?.LohnLugLohnart != null)
                {
                    // Only the offered wage types are added here, and only when the server sent a
                    // list. The two tables below are replaced from the settings.
                    TableLohnartenAuswahl.AddRange(_result.LohnLugLohnart);
                }

                TableLohnartenEffektivkosten.Replace(AktEinstellungen?.LohnartenBeruecksichtigungEffektivkosten);
                TableLohnartenUrlaubsrueckstellung.Replace(AktEinstellungen?.LohnartenBeruecksichtigungUrlaubsrueckstellung);
            }
        }

        /// <summary>
        /// Adds an empty row and selects it in the grid so the user can fill it in. Parent must be
        /// set before this is called.
        /// </summary>
        public void OnNewLohnartEffektivkosten()
        {
            var newItem = new DataLohnLuGLohnart();
            TableLohnartenEffektivkosten.Add(newItem);
            Parent.GridLohnartenEffektivkosten.SelectedItem = newItem;
        }

        public void OnNewLohnartUrlaubsrueckstellung()
        {
            var newItem = new DataLohnLuGLohnart();
            TableLohnartenUrlaubsrueckstellung.Add(newItem);
            Parent.GridLohnartenUrlaubsrueckstellung.SelectedItem = newItem;
        }

        /// <summary>
        /// A null selection does nothing.
        /// </summary>
        public void OnRemoveLohnartEffektivkosten(DataLohnLuGLohnart data)
        {
            if (data == null)
            {
                return;
            }
            TableLohnartenEffektivkosten.Remove(data);
        }

        public void OnRemoveLohnartUrlaubsrueckstellung(DataLohnLuGLohnart data)
        {
            if (data == null)
            {
                return;
            }
            TableLohnartenUrlaubsrueckstellung.Remove(data);
        }

        /// <summary>
        /// Copies both edited tables back into the settings lists before sending, since edits live
        /// only in the tables until then.
        /// </summary>
        public void SaveEinstellungen()
        {
            AktEinstellungen.LohnartenBeruecksichtigungEffektivkosten.Clear();
            AktEinstellungen.LohnartenBeruecksichtigungEffektivkosten.AddRange(TableLohnartenEffektivkosten);
            AktEinstellungen.LohnartenBeruecksichtigungUrlaubsrueckstellung.Clear();
            AktEinstellungen.LohnartenBeruecksichtigungUrlaubsrueckstellung.AddRange(TableLohnartenUrlaubsrueckstellung);

            var request = new LohnRequest();

            // A zero number means no tenant has been assigned yet, so the current session tenant
            // is used. For example, 0 becomes MySession.AktMandant.MandantLfdNr, and a value of 5
            // stays 5.
            if (AktEinstellungenMandant.FkMandantLfdNr == 0)
            {
                AktEinstellungenMandant.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            }
            request.LohnMandantMonatswerteEinstellungen = AktEinstellungen;
            request.LohnMandantMonatswerteMandantEinstellungen = AktEinstellungenMandant;

            // The server result is not checked here.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnMonatswerteEinstellungen, request);
        }

        public void CheckButtons()
        {
        }

        /// <summary>
        /// Every exit from the page saves the settings, whether or not anything was changed.
        /// </summary>
        public void OnPageExit()
        {
            SaveEinstellungen();
        }
        #endregion Methoden (öffentlich)
    }
}
