/*
 * Loads the employee-portal settings for display and saves them when the page is left.
 * BeginRefresh requests the role master data, and EndRefresh builds the role choices from it.
 * EndRefresh also copies the session's global settings into the bound object. OnPageExit writes
 * that object back to the session and saves it.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using privoRo.Global;
using privoRo.Lohn;
using System;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using static drateTro.WebApi.WebApiLohn;
using static privoRo.Lohn.LohnRequestXamarin;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenMitarbeiterportal : BindableBase
    {
        public ModelLohnEinstellungenMitarbeiterportal()
        {
            AktEinstellungen = new DataGlobalEinstellungen();
            // The Lohn sub-object is created up front, so bindings into it have a target before
            // the session values are copied in.
            AktEinstellungen.Lohn = new DataGlobalEinstellungen.DataEinstellungenLohn();
            TableRollen = new RadObservableCollection<DataCombobox<Int32>>();
            _result = null;
        }

        public void BeginRefresh(eAction action)
        {
            _result = null;
            if (action == eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = Execute(eCommand.SelectMitarbeiterportalEinstellungen, request);
            }
        }

        public void EndRefresh(eAction action)
        {
            if (action == eAction.RefreshChildPage)
            {
                // Cleared first, so a refresh never appends to roles from an earlier load.
                TableRollen.Clear();

                DataGlobalEinstellungen? einstellungen = MySession.AktLohnEinstellungenGlobal;
                if (einstellungen is not null)
                {
                    // Copied into the existing instance so bindings keep the same object; a null
                    // session value leaves the previous values in place.
                    AktEinstellungen.CopyFrom(einstellungen);
                }

                // If there is no role master data, the role list stays empty.
                if (_result?.ExtrasRollenstammdaten is null)
                {
                    return;
                }

                // A leading entry with Wert 0 and no texts comes before the roles, so roles 3 and
                // 5 give the list 0, 3, 5.
                TableRollen.Add(new DataCombobox<int>() { Wert = 0 });
                foreach (var entry in _result.ExtrasRollenstammdaten)
                {
                    // The same label is used for both languages.
                    TableRollen.Add(new DataCombobox<int>() { Wert = entry.Nummer, BezeichnungDeutsch = entry.Bezeichnung, BezeichnungEnglisch = entry.Bezeichnung });
                }
            }
        }

        public void OnPageExit()
        {
            // Saves on every page exit, including when nothing changed or the refresh returned
            // early. The session copy is replaced first, so later pages read these values.
            MySession.AktLohnEinstellungenGlobal = AktEinstellungen;
            MySession.SaveGlobalEinstellungen(AktEinstellungen);
        }

        #region "Eigenschaften"

        public DataGlobalEinstellungen AktEinstellungen { get; set; }
        public PageLohnEinstellungenMitarbeiterportal Parent { get; set; }
        public RadObservableCollection<DataCombobox<Int32>> TableRollen { get; set; }

        #endregion

        #region "Felder"

        private LohnResult? _result;

        #endregion
    }
}
