/*
 * Drives the administration page for personnel-file evaluation settings: it loads the list of
 * evaluations, lets one be selected and edits which roles may access it. Work is split by
 * BackgroundAction into BeginRefresh, which only fetches data from the web API into
 * LohnLuGMandant, and EndRefresh, which rebuilds collections and opens the settings dialog, so the
 * caller must set BackgroundAction before both calls. Selecting an evaluation copies it into
 * AktEinstellungen. The role moves then edit that copy and push it back into ModelMenuItems
 * through Update.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDmsPages;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnDmsModel
{
    public class ModelLohnDmsPersonalakteAdministration : BindableBase, IMyBackgroundModel
    {
        /// <summary>
        /// All collections and data objects are created up front so bindings and CopyFrom calls
        /// never meet null; IsAccessKanzleiAdmin is only recomputed during a RefreshAuswertungen
        /// run.
        /// </summary>
        public ModelLohnDmsPersonalakteAdministration()
        {
            TableZugriffSelected = new RadObservableCollection<DataCombobox<int>>();
            TableZugriffNotSelected = new RadObservableCollection<DataCombobox<int>>();
            ModelMenuItems = new ModelStammdaten<DataLohnPersonalakteEinstellungen>();
            LohnLuGMandant = new DataLohnLuGMandant();
            AktEinstellungen = new DataLohnPersonalakteEinstellungen();
            IsAccessKanzleiAdmin = false;
        }

        /// <summary>
        /// Only acts for EditEinstellungen, and returns quietly, leaving LohnLuGMandant unchanged,
        /// when the result or its mandant is null.
        /// </summary>
        public void BeginRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.EditEinstellungen) {
                var req = new LohnRequest();
                LohnResult res;
                // The Lohnentwicklung evaluation asks for employee master data with additional
                // information and every other evaluation uses the plain command; the early return
                // keeps the second request from also running.
                if (AktEinstellungen.Auswertung == DataLohnPersonalakteEinstellungen.eAuswertung.Lohnentwicklung) {
                    res = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterStammdatenMitZusatzinfo, req);
                    if (res == null || res.LohnMandant == null)
                        return;
                    LohnLuGMandant.CopyFrom(res.LohnMandant);
                    return;
                }

                res = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterStammdaten, req);
                if (res == null || res.LohnMandant == null)
                    return;
                LohnLuGMandant.CopyFrom(res.LohnMandant);
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.EditEinstellungen) {
                // The dialog gets the same AktEinstellungen and LohnLuGMandant instances that
                // BeginRefresh filled; clearing the grid selection afterwards requires
                // GridAuswertungen to have been assigned beforehand.
                var dlg = new DlgLohnDmsPersonalakteEinstellungen(AktEinstellungen, LohnLuGMandant);
                dlg.ShowDialog();
                TableZugriffSelected.Clear();
                TableZugriffNotSelected.Clear();
                GridAuswertungen.SelectedItem = null;
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen) {
                // Clearing both role lists here and after the dialog keeps no split from a
                // previously selected evaluation visible.
                TableZugriffSelected.Clear();
                TableZugriffNotSelected.Clear();

                // Auswertungen gemäß Menüstruktur neu sammeln
                ModelMenuItems.SelectAll(Session.MySession.AktMandant.MandantLfdNr);
                var enableItems = new List<DataLohnPersonalakteEinstellungen>();
                // Mandant number 0 marks the office-wide admin context, and entries whose
                // FkMandantLfdNr is 0 are kept only there. Example: under mandant 7 an entry with
                // FkMandantLfdNr 0 is dropped and one with 7 is kept; under mandant 0 both stay.
                IsAccessKanzleiAdmin = Session.MySession.AktMandant.MandantLfdNr == 0;

                foreach (var item in ModelMenuItems.Table) {
                    if (item.FkMandantLfdNr != 0 || IsAccessKanzleiAdmin)
                        enableItems.Add(item);
                }

                // Items und Sortierung
                var value = enableItems.OrderBy(m => m.FkMandantLfdNr).ThenBy(m => m.BezeichnungGlobal).ToList();
                // Refilling the same Table instance in sorted order keeps bindings to it; entries
                // with FkMandantLfdNr 0 come first, each group ordered by BezeichnungGlobal.
                ModelMenuItems.Table.Clear();
                foreach (var item in value)
                    ModelMenuItems.Table.Add(item);
            }
        }

        /// <summary>
        /// Clears both role lists first, so a null or non-settings argument leaves them empty. The
        /// row is refreshed before it is copied, and later edits go to AktEinstellungen, not to the
        /// grid item.
        /// </summary>
        public void SelectAuswertung(object auswertung)
        {
            TableZugriffSelected.Clear();
            TableZugriffNotSelected.Clear();

            var aus = auswertung as DataLohnPersonalakteEinstellungen;
            if (aus == null)
                return;

            ModelMenuItems.RefreshRow(aus);
            AktEinstellungen.CopyFrom(aus);

            // Füllt die Rollen zweiteilig in gewählt / nicht gewählt
            foreach (var wert in Session.MySession.GetRollen(AktEinstellungen.FkMandantLfdNr)) {
                var dc = new DataCombobox<int>();
                dc.Wert = wert.Key;
                dc.BezeichnungDeutsch = wert.Value;
                // Example: roles {1: A, 2: B, 3: C} with ZugriffRollen [2] put B in the selected
                // list and A and C in the other.
                if (AktEinstellungen.ZugriffRollen.Contains(wert.Key))
                    TableZugriffSelected.Add(dc);
                else
                    TableZugriffNotSelected.Add(dc);
            }
        }

        /// <summary>
        /// Expects an item from TableZugriffNotSelected; the edited copy is written back into
        /// ModelMenuItems after each single move.
        /// </summary>
        public void SelectZugriff(object item)
        {
            var val = item as DataCombobox<int>;
            if (val == null)
                return;

            // Rolle in die gew. Rollen verschieben
            TableZugriffSelected.Add(val);
            TableZugriffNotSelected.Remove(val);

            // nur wenn noch nicht drin, in geänderte Einstellungen aufnehmen
            if (!AktEinstellungen.ZugriffRollen.Contains(val.Wert))
                AktEinstellungen.ZugriffRollen.Add(val.Wert);

            // aktualisieren der Super-Tabelle
            ModelMenuItems.Update(AktEinstellungen, false);
        }

        /// <summary>
        /// Mirror of SelectZugriff; a role missing from ZugriffRollen is only moved between the two
        /// lists.
        /// </summary>
        public void UnSelectZugriff(object item)
        {
            var val = item as DataCombobox<int>;
            if (val == null)
                return;

            // Role aus gew. Rollen rausschieben
            TableZugriffNotSelected.Add(val);
            TableZugriffSelected.Remove(val);

            // nur entfernen, wenn auch drin
            if (AktEinstellungen.ZugriffRollen.Contains(val.Wert))
                AktEinstellungen.ZugriffRollen.Remove(val.Wert);

            // aktualisieren der Super-Tabelle
            ModelMenuItems.Update(AktEinstellungen, false);
        }

        #region Properties

        private bool _isAccessKanzleiAdmin;

        public bool IsAccessKanzleiAdmin
        {
            get => _isAccessKanzleiAdmin;
            set => SetProperty(ref _isAccessKanzleiAdmin, value);
        }

        /// <summary>
        /// Grid control assigned by the page; EndRefresh resets its selection after the settings
        /// dialog closes.
        /// </summary>
        private RadGridView _gridAuswertungen;

        public RadGridView GridAuswertungen
        {
            get => _gridAuswertungen;
            set => SetProperty(ref _gridAuswertungen, value);
        }

        private RadObservableCollection<DataCombobox<int>> _tableZugriffSelected;

        public RadObservableCollection<DataCombobox<int>> TableZugriffSelected
        {
            get => _tableZugriffSelected;
            set => SetProperty(ref _tableZugriffSelected, value);
        }

        private RadObservableCollection<DataCombobox<int>> _tableZugriffNotSelected;

        public RadObservableCollection<DataCombobox<int>> TableZugriffNotSelected
        {
            get => _tableZugriffNotSelected;
            set => SetProperty(ref _tableZugriffNotSelected, value);
        }

        private MyBackgroundWorkerPage.eAction _backgroundAction;

        /// <summary>
        /// Set by the caller before a background run; BeginRefresh and EndRefresh branch on it and
        /// do nothing for other values.
        /// </summary>
        public MyBackgroundWorkerPage.eAction BackgroundAction
        {
            get => _backgroundAction;
            set => SetProperty(ref _backgroundAction, value);
        }

        /// <summary>
        /// Filled by BeginRefresh through CopyFrom rather than replaced, so the instance handed to
        /// the dialog stays the same object.
        /// </summary>
        private DataLohnLuGMandant _lohnLuGMandant;

        public DataLohnLuGMandant LohnLuGMandant
        {
            get => _lohnLuGMandant;
            set => SetProperty(ref _lohnLuGMandant, value);
        }

        private ModelStammdaten<DataLohnPersonalakteEinstellungen> _modelMenuItems;

        public ModelStammdaten<DataLohnPersonalakteEinstellungen> ModelMenuItems
        {
            get => _modelMenuItems;
            set => SetProperty(ref _modelMenuItems, value);
        }

        private DataLohnPersonalakteEinstellungen _aktEinstellungen;

        public DataLohnPersonalakteEinstellungen AktEinstellungen
        {
            get => _aktEinstellungen;
            set => SetProperty(ref _aktEinstellungen, value);
        }

        #endregion
    }
}
