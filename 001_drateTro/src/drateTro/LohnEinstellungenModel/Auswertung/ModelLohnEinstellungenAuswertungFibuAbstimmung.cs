/*
 * Loads the Fibu-Abstimmung evaluation settings together with the full lists of Fibu accounts and
 * wage types, and splits each list into a selected and a not-selected table for a two-sided
 * picker. BeginRefresh does the web call and keeps the answer in a field; EndRefresh, which must
 * come after it, empties the four tables and refills them from that answer. The Select and
 * UnSelect methods only move single entries between the paired tables in memory. On page exit, and
 * only after a load that returned an account list, the selected tables are turned back into number
 * lists and sent as one update.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Auswertung
{
    /// <summary>
    /// Has no base type, so replacing a property raises no change notification; every refresh
    /// therefore changes the existing tables and settings in place.
    /// </summary>
    public class ModelLohnEinstellungenAuswertungFibuAbstimmung
    {
        #region Attribute

        /// <summary>
        /// Answer of the last select call, written by BeginRefresh and read by EndRefresh; null for
        /// any other action.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Gate for OnPageExit: while false, Save is skipped, so a page that never loaded does not
        /// overwrite the stored selection with the empty tables.
        /// </summary>
        private bool _geladen;

        #endregion

        #region Konstruktoren

        public ModelLohnEinstellungenAuswertungFibuAbstimmung()
        {
            // Everything is created up front so the view can bind before the first load and
            // EndRefresh can call Clear without null checks.
            AktEinstellungen = new DataLohnAuswertungEinstellungenFibuAbstimmung();
            TableKontenNotSelected = new RadObservableCollection<DataLohnLuGFibukonto>();
            TableKontenSelected = new RadObservableCollection<DataLohnLuGFibukonto>();
            TableLohnartenNotSelected = new RadObservableCollection<DataLohnLuGLohnart>();
            TableLohnartenSelected = new RadObservableCollection<DataLohnLuGLohnart>();
        }
        #endregion

        #region Daten lesen und schreiben

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset on every action, so an answer from an earlier load is never read again.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenFibuAbstimmung, request);
            }

        }

        /// <summary>
        /// Example of the split below: stored account numbers {4100} and accounts 4100 and 4200
        /// give a selected table [4100] and a not-selected table [4200]; wage types are split the
        /// same way by Nummer.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableKontenNotSelected.Clear();
                TableKontenSelected.Clear();
                TableLohnartenNotSelected.Clear();
                TableLohnartenSelected.Clear();
                // Copied into the existing instance rather than replacing it; the Contains checks
                // below depend on the Einzelaufstellung lists copied here.
                AktEinstellungen.CopyFrom(_result?.LohnAuswertungEinstellungenFibuAbstimmung);
                // Every answer carries the account list; a failed call carries none.
                _geladen = _result?.LohnLugKontonummer != null;

                if (_result?.LohnLugKontonummer != null)
                {
                    foreach (var item in _result.LohnLugKontonummer)
                    {
                        if (AktEinstellungen.FibukontenEinzelaufstellung.Contains(item.Kontonummer) == true)
                        {
                            TableKontenSelected.Add(item);
                        }
                        else
                        {
                            TableKontenNotSelected.Add(item);
                        }
                    }
                }
                // Handled apart from the accounts: a missing wage-type list leaves both wage-type
                // tables empty while the account tables may still fill.
                if (_result?.LohnLugLohnart != null)
                {
                    foreach (var item in _result.LohnLugLohnart)
                    {
                        if (AktEinstellungen.LohnartenEinzelaufstellung.Contains(item.Nummer) == true)
                        {
                            TableLohnartenSelected.Add(item);
                        }
                        else
                        {
                            TableLohnartenNotSelected.Add(item);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Moves one account to the selected side; nothing reaches the server until OnPageExit.
        /// </summary>
        public void SelectFibuKonto(DataLohnLuGFibukonto konto)
        {
            TableKontenSelected.Add(konto);
            TableKontenNotSelected.Remove(konto);
        }

        /// <summary>
        /// Reverse of SelectFibuKonto, again in memory only.
        /// </summary>
        public void UnSelectFibuKonto(DataLohnLuGFibukonto konto)
        {
            TableKontenNotSelected.Add(konto);
            TableKontenSelected.Remove(konto);
        }

        /// <summary>
        /// Moves one wage type to the selected side, in memory only.
        /// </summary>
        public void SelectLohnart(DataLohnLuGLohnart lohnart)
        {
            TableLohnartenSelected.Add(lohnart);
            TableLohnartenNotSelected.Remove(lohnart);
        }

        public void UnSelectLohnart(DataLohnLuGLohnart lohnart)
        {
            TableLohnartenNotSelected.Add(lohnart);
            TableLohnartenSelected.Remove(lohnart);
        }


        /// <summary>
        /// Rebuilds both number lists from scratch out of the selected tables, so anything moved
        /// back to the not-selected side disappears from the settings.
        /// </summary>
        private void Save()
        {
            AktEinstellungen.FibukontenEinzelaufstellung.Clear();
            AktEinstellungen.LohnartenEinzelaufstellung.Clear();

            foreach (var item in TableKontenSelected)
            {
                // Contains keeps each account number once even if the table holds two entries with
                // the same number.
                if (AktEinstellungen.FibukontenEinzelaufstellung.Contains(item.Kontonummer) == false)
                {
                    AktEinstellungen.FibukontenEinzelaufstellung.Add(item.Kontonummer);
                }
            }

            foreach (var item in TableLohnartenSelected)
            {
                if (AktEinstellungen.LohnartenEinzelaufstellung.Contains(item.Nummer) == false)
                {
                    AktEinstellungen.LohnartenEinzelaufstellung.Add(item.Nummer);
                }
            }

            LohnRequest request = new LohnRequest();
            request.LohnAuswertungEinstellungenFibuAbstimmung = AktEinstellungen;
            // The whole settings object goes out in one update call; the answer is not read.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenFibuAbstimmung, request);

        }

        #endregion

        #region MVVM

        /// <summary>
        /// The selections are written back only here, on leaving the page after a successful load.
        /// </summary>
        public void OnPageExit()
        {
            if (_geladen == true)
            {
                Save();
            }
        }

        /// <summary>
        /// After EndRefresh each loaded account sits in exactly one table of this pair.
        /// </summary>
        public RadObservableCollection<DataLohnLuGFibukonto> TableKontenSelected { get; set; }
        public RadObservableCollection<DataLohnLuGFibukonto> TableKontenNotSelected { get; set; }
        public RadObservableCollection<DataLohnLuGLohnart> TableLohnartenSelected { get; set; }
        public RadObservableCollection<DataLohnLuGLohnart> TableLohnartenNotSelected { get; set; }

        /// <summary>
        /// Its Einzelaufstellung lists match the selected tables only right after EndRefresh or
        /// Save.
        /// </summary>
        public DataLohnAuswertungEinstellungenFibuAbstimmung AktEinstellungen { get; set; }

        // Parent
        public PageLohnEinstellungenAuswertungFibuAbstimmung Parent { get; set; }

        #endregion


    }
}
