/*
 * Loads, shows and edits the stored settings of payroll evaluations through the WebApiLohn
 * service, and decides which user roles may open each one. The edit runs in two steps chosen by
 * BackgroundAction. BeginRefresh fetches employee master data, and EndRefresh then shows the
 * settings dialog and reloads the list. Selecting an entry copies its server state into
 * AktEinstellungen and sorts every role into either TableZugriffSelected or
 * TableZugriffNotSelected. Moving a role between the two lists writes AktEinstellungen back to the
 * server at once, so an entry must be selected first. ParentPage and GridAuswertungen have to be
 * assigned before EndRefresh or RemoveEinstellungen runs.
 */
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using System.Linq;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnAuswertungenAdministration : BindableBase, Global.IMyBackgroundModel
    {
        #region Membervariablen...
        /// <summary>
        /// True only while the current mandant has number 0. It decides whether settings owned by
        /// mandant 0 show up in ModelMenuItems.
        /// </summary>
        private bool _isAccessKanzleiAdmin;
        private Telerik.Windows.Controls.RadGridView _gridAuswertungen;
        /// <summary>
        /// Roles whose number is in AktEinstellungen.ZugriffRollen. TableZugriffNotSelected holds
        /// the remaining roles, so each role loaded by SelectAuswertung sits in exactly one of the
        /// two lists.
        /// </summary>
        private Telerik.Windows.Data.RadObservableCollection<DataCombobox<int>> _tableZugriffSelected;
        private Telerik.Windows.Data.RadObservableCollection<DataCombobox<int>> _tableZugriffNotSelected;
        /// <summary>
        /// Picks the branch that BeginRefresh and EndRefresh take. Any value other than
        /// EditEinstellungen and RefreshAuswertungen makes both methods do nothing.
        /// </summary>
        private MyBackgroundWorkerPage.eAction _backgroundAction;
        /// <summary>
        /// Employee data fetched by BeginRefresh and handed to the settings dialog in EndRefresh.
        /// </summary>
        private DataLohnLuGMandant _lohnLuGMandant;
        private Telerik.Windows.Data.RadObservableCollection<DataLohnAuswertungEinstellungen> _modelMenuItems;
        /// <summary>
        /// One instance that is filled through CopyFrom and not replaced. It is a separate copy, so
        /// edits to it do not reach the matching row in ModelMenuItems on their own.
        /// </summary>
        private DataLohnAuswertungEinstellungen _aktEinstellungen;
        #endregion Membervariablen...

        /// <summary>
        /// Creates every collection and data object up front, so the Clear, Add and CopyFrom calls
        /// in the other methods always have an instance to work on.
        /// </summary>
        public ModelLohnAuswertungenAdministration()
        {
            TableZugriffSelected = new Telerik.Windows.Data.RadObservableCollection<DataCombobox<int>>();
            TableZugriffNotSelected = new Telerik.Windows.Data.RadObservableCollection<DataCombobox<int>>();
            ModelMenuItems = new Telerik.Windows.Data.RadObservableCollection<DataLohnAuswertungEinstellungen>();
            LohnLuGMandant = new DataLohnLuGMandant();
            AktEinstellungen = new DataLohnAuswertungEinstellungen();

            IsAccessKanzleiAdmin = false;
        }

        /// <summary>
        /// Only EditEinstellungen does work here. The request is keyed by the LfdNr of the current
        /// settings.
        /// </summary>
        public void BeginRefresh()
        {
            LohnResult lohnResult;

            switch (BackgroundAction)
            {
                case MyBackgroundWorkerPage.eAction.EditEinstellungen:
                    LohnRequest lohnRequest = new LohnRequest();
                    lohnRequest.LohnAuswertungEinstellungenLfdNr = AktEinstellungen.InternetLohnAuswertungEinstellungLfdNr;
                    // The Krankheitstage and Lohnentwicklung evaluations ask for master data with
                    // extra info. Every other evaluation kind gets the plain master data.
                    switch (AktEinstellungen.Auswertung)
                    {
                        case DataLohnAuswertungEinstellungen.eAuswertung.Krankheitstage:
                        case DataLohnAuswertungEinstellungen.eAuswertung.Lohnentwicklung:
                            lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterStammdatenMitZusatzinfo, lohnRequest);
                            // On a missing result the method returns without copying.
                            // LohnLuGMandant keeps its earlier content, and EndRefresh still opens
                            // the dialog with it.
                            if (lohnResult == null || lohnResult.LohnMandant == null)
                            {
                                return;
                            }
                            LohnLuGMandant.CopyFrom(lohnResult.LohnMandant);
                            break;
                        default:
                            lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterStammdaten, lohnRequest);
                            if (lohnResult == null || lohnResult.LohnMandant == null)
                            {
                                return;
                            }
                            LohnLuGMandant.CopyFrom(lohnResult.LohnMandant);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// The two if blocks are checked one after the other on the same BackgroundAction value, so
        /// at most one of them runs.
        /// </summary>
        public void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.EditEinstellungen)
            {
                // ShowDialog blocks until the dialog closes, so the loop below only runs after the
                // user's edits are done.
                new DlgLohnAuswertungenEinstellungen(AktEinstellungen, LohnLuGMandant).ShowDialog();
                // Reloads from the server each list row whose LfdNr matches. Without this, the row
                // would keep its state from before the dialog.
                foreach (var item in ModelMenuItems)
                {
                    if(item.InternetLohnAuswertungEinstellungLfdNr == AktEinstellungen.InternetLohnAuswertungEinstellungLfdNr)
                    {
                        RefreshRow(item);
                    }
                }
                // The grid selection is dropped, so the role lists are emptied to match.
                TableZugriffSelected.Clear();
                TableZugriffNotSelected.Clear();
                GridAuswertungen.SelectedItem=null;
                ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshAuswertungen);
            }
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen)
            {
                var items = new System.Collections.Generic.List<DataLohnAuswertungEinstellungen>();
                TableZugriffSelected.Clear();
                TableZugriffNotSelected.Clear();
                // Example: if the session mandant has number 0, admin access is on and entries
                // with FkMandantLfdNr 0 are kept below.
                IsAccessKanzleiAdmin = MySession.AktMandant.MandantLfdNr == 0;
                LohnResult lohnResult = SelectAllLohnauswertungEinstellungen();
                if (lohnResult.LohnAuswertungEinstellungen != null)
                {
                    foreach (DataLohnAuswertungEinstellungen data in lohnResult.LohnAuswertungEinstellungen)
                    {
                        // Entries with FkMandantLfdNr 0 are dropped unless admin access is on.
                        // Entries with any other mandant number are always kept.
                        if (data.FkMandantLfdNr != 0 || IsAccessKanzleiAdmin)
                        {
                            items.Add(data);
                        }
                    }
                }
                // Example: entries (0,"B"), (3,"A") and (0,"A") come out as (0,"A"), (0,"B"),
                // (3,"A"), so the mandant-0 entries come first.
                var list = items.OrderBy(m => m.FkMandantLfdNr).ThenBy(m => m.BezeichnungGlobal).ToList();
                // Clears and refills the existing collection instead of assigning a new one, so
                // the same instance reports the change through its notifications.
                ModelMenuItems.Clear();
                foreach (var item in list)
                {
                    ModelMenuItems.Add(item);
                }
            }
        }
        /// <summary>
        /// Fetches the server state of one entry and copies it into that same object. A null item
        /// is ignored.
        /// </summary>
        private void RefreshRow(DataLohnAuswertungEinstellungen item)
        {
            if (item == null)
            {
                return;
            }
            LohnRequest lohnRequest = new LohnRequest();
            lohnRequest.LohnAuswertungEinstellungen = item;
            var lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungEinstellungen, lohnRequest);
            if (lohnResult.LohnAuswertungEinstellungen != null)
            {
                item.CopyFrom(lohnResult?.LohnAuswertungEinstellungen);
            }
        }

        /// <summary>
        /// The lists are cleared before the type check, so a non-settings argument leaves both
        /// lists empty.
        /// </summary>
        public void SelectAuswertung(object auswertung)
        {
            TableZugriffSelected.Clear();
            TableZugriffNotSelected.Clear();

            DataLohnAuswertungEinstellungen item = auswertung as DataLohnAuswertungEinstellungen;
            if (item == null)
            {
                return;
            }
            LohnResult lohnResult = SelectLohnauswertungEinstellungen(item);
            if (lohnResult.LohnAuswertungEinstellungen != null)
            {
                AktEinstellungen.CopyFrom(lohnResult?.LohnAuswertungEinstellungen);
            }
            MySession.GetMandant(AktEinstellungen.FkMandantLfdNr);

            LohnRequest request = new LohnRequest();
            // Loads every role and sorts it into one list. Example: with ZugriffRollen {2,5} and
            // roles 1, 2 and 3, role 2 goes to the selected list and roles 1 and 3 go to the
            // other.
            lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffsrechteRollen, request);
            foreach(DataExtrasRollenstammdaten rolle in lohnResult.ExtrasRollenstammdaten)
            {
                DataCombobox<int> rolleData = new DataCombobox<int>();
                rolleData.Wert = rolle.Nummer;
                rolleData.BezeichnungDeutsch = rolle.Bezeichnung;
                if (AktEinstellungen.ZugriffRollen.Contains(rolle.Nummer))
                {
                    TableZugriffSelected.Add(rolleData);
                }
                else
                {
                    TableZugriffNotSelected.Add(rolleData);
                }
            }
        }

        /// <summary>
        /// Relies on AktEinstellungen holding the entry last picked through SelectAuswertung,
        /// because that is what gets saved.
        /// </summary>
        public void SelectZugriff(object item)
        {
            DataCombobox<int> data = item as DataCombobox<int>;
            if (data == null)
            {
                return;
            }
            TableZugriffSelected.Add(data);
            TableZugriffNotSelected.Remove(data);
            // The check keeps ZugriffRollen free of duplicates, even if the same role is passed
            // twice.
            if (!AktEinstellungen.ZugriffRollen.Contains(data.Wert))
            {
                AktEinstellungen.ZugriffRollen.Add(data.Wert);
            }
            // Saves the change at once, and the result is not checked. The menu is then rebuilt so
            // the new access applies.
            UpdateLohnauswertungEinstellungen(AktEinstellungen);
            MyPageFactory.RefreshMenuItems();
        }

        /// <summary>
        /// The reverse of SelectZugriff. Removing a number that is not present is skipped, and the
        /// settings are saved right away.
        /// </summary>
        public void UnSelectZugriff(object item)
        {
            DataCombobox<int> data = item as DataCombobox<int>;
            if(data == null)
            {
                return;
            }
            TableZugriffNotSelected.Add(data);
            TableZugriffSelected.Remove(data);
            if (AktEinstellungen.ZugriffRollen.Contains(data.Wert))
            {
                AktEinstellungen.ZugriffRollen.Remove(data.Wert);
            }
            UpdateLohnauswertungEinstellungen(AktEinstellungen);
            MyPageFactory.RefreshMenuItems();
        }

        /// <summary>
        /// Deletes the entry on the server and asks the parent page for a RefreshAuswertungen
        /// reload. A non-settings argument does nothing.
        /// </summary>
        internal void RemoveEinstellungen(object item)
        {
            DataLohnAuswertungEinstellungen data = item as DataLohnAuswertungEinstellungen;
            if (data != null)
            {
                RemoveLohnauswertungEinstellungen(data);
                ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshAuswertungen);
            }
        }
        /// <summary>
        /// Each of these helpers builds a new LohnRequest, so no request state carries over between
        /// calls.
        /// </summary>
        private LohnResult SelectAllLohnauswertungEinstellungen()
        {
            LohnRequest lohnRequest = new LohnRequest();
            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnAuswertungenEinstellungen, lohnRequest);
        }
        private LohnResult SelectLohnauswertungEinstellungen(DataLohnAuswertungEinstellungen data)
        {
            LohnRequest lohnRequest = new LohnRequest();
            lohnRequest.LohnAuswertungEinstellungen = data;
            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungEinstellungen, lohnRequest);
        }
        private LohnResult InsertLohnauswertungen(DataLohnAuswertungEinstellungen data)
        {
            LohnRequest lohnRequest = new LohnRequest();
            lohnRequest.LohnAuswertungEinstellungen = data;
            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnAuswertungEinstellungen, lohnRequest);
        }
        /// <summary>
        /// The update and remove helpers drop the server result, so callers cannot tell whether the
        /// call succeeded.
        /// </summary>
        private void UpdateLohnauswertungEinstellungen(DataLohnAuswertungEinstellungen data)
        {
            LohnRequest lohnRequest = new LohnRequest();
            lohnRequest.LohnAuswertungEinstellungen = data;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnAuswertungEinstellungen, lohnRequest);
        }
        private void RemoveLohnauswertungEinstellungen(DataLohnAuswertungEinstellungen data)
        {
            LohnRequest lohnRequest = new LohnRequest();
            lohnRequest.LohnAuswertungEinstellungen = data;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnAuswertungEinstellungen, lohnRequest);
        }
        /// <summary>
        /// Returns true whenever the argument is a settings object, even when the server steps
        /// yield nothing. The list is not reloaded here.
        /// </summary>
        public bool CopyEinstellungen(object item)
        {
            DataLohnAuswertungEinstellungen source = item as DataLohnAuswertungEinstellungen;
            if (source == null)
            {
                return false;
            }
            LohnResult lohnResult = SelectLohnauswertungEinstellungen(source);

            // Only the first entry of the result is copied, and an empty result skips the copy.
            if (lohnResult != null && lohnResult.LohnAuswertungEinstellungen != null && lohnResult.LohnAuswertungEinstellungen.Count > 0)
            {
                DataLohnAuswertungEinstellungen copySource = lohnResult.LohnAuswertungEinstellungen[0];
                // The insert creates the new record. Its returned entry supplies the new LfdNr.
                LohnResult lohnResultInsert = InsertLohnauswertungen(copySource);

                DataLohnAuswertungEinstellungen copyData = new DataLohnAuswertungEinstellungen();
                if (lohnResultInsert.LohnAuswertungEinstellungen != null && lohnResultInsert.LohnAuswertungEinstellungen.Count > 0)
                {
                    DataLohnAuswertungEinstellungen copyTarget = lohnResultInsert.LohnAuswertungEinstellungen[0];
                    copyData.CopyFrom(copySource);
                    // Example: source LfdNr 12 and inserted LfdNr 31 give copyData the source's
                    // fields with LfdNr 31. The update then writes those fields onto the new
                    // record.
                    copyData.InternetLohnAuswertungEinstellungLfdNr = copyTarget.InternetLohnAuswertungEinstellungLfdNr;
                    UpdateLohnauswertungEinstellungen(copyData);
                }
            }
            return true;
        }
        #region Properties...
        public bool IsAccessKanzleiAdmin
        {
            get { return _isAccessKanzleiAdmin; }
            set { SetProperty(ref _isAccessKanzleiAdmin, value); }
        }
        /// <summary>
        /// EndRefresh clears this grid's selection after editing, so the grid must be assigned by
        /// then.
        /// </summary>
        public Telerik.Windows.Controls.RadGridView GridAuswertungen
        {
            get { return _gridAuswertungen; }
            set { SetProperty(ref _gridAuswertungen, value); }
        }
        public Telerik.Windows.Data.RadObservableCollection<DataCombobox<int>> TableZugriffSelected
        {
            get { return _tableZugriffSelected; }
            set { SetProperty(ref _tableZugriffSelected, value); }
        }

        public Telerik.Windows.Data.RadObservableCollection<DataCombobox<int>> TableZugriffNotSelected
        {
            get { return _tableZugriffNotSelected; }
            set { SetProperty(ref _tableZugriffNotSelected, value); }
        }
        public MyBackgroundWorkerPage.eAction BackgroundAction
        {
            get { return _backgroundAction; }
            set { SetProperty(ref _backgroundAction, value); }
        }
        public DataLohnLuGMandant LohnLuGMandant
        {
            get { return _lohnLuGMandant; }
            set { SetProperty(ref _lohnLuGMandant, value); }
        }
        public Telerik.Windows.Data.RadObservableCollection<DataLohnAuswertungEinstellungen> ModelMenuItems
        {
            get { return _modelMenuItems; }
            set { SetProperty(ref _modelMenuItems, value); }
        }
        public DataLohnAuswertungEinstellungen AktEinstellungen
        {
            get { return _aktEinstellungen; }
            set { SetProperty(ref _aktEinstellungen, value); }
        }

        #endregion Properties...
        #region Properties aus anderen Modelklassen...
        /// <summary>
        /// Used by EndRefresh and RemoveEinstellungen to start the RefreshAuswertungen reload, so
        /// it must be set before either runs.
        /// </summary>
        public PageLohnAuswertungenAdministration ParentPage { get; set; }
        #endregion Properties aus anderen Modelklassen...
    }
}
