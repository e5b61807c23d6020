/*
 * Manages holiday records and, for the holiday selected in the grid, two bound lists that split
 * the federal states into those the holiday applies to and the rest. BeginRefresh fills a private
 * buffer from the web API, and EndRefresh copies it into the bound table and empties both state
 * lists. SelectFeiertag reloads a holiday and rebuilds the split from its Bundeslaender.
 * SelectBundesland and UnSelectBundesland move one entry between the lists and change
 * Bundeslaender in memory only. Those changes reach the server when SaveFeiertag runs, for example
 * on page exit.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenFeiertage : BindableBase
    {
        public ModelLohnEinstellungenFeiertage()
        {
            // This buffer is separate from the bound table: BeginRefresh fills the buffer, and
            // only EndRefresh touches TableFeiertage.
            _tableFeiertage = new List<DataLohnBridalorFeiertag>();
            _zugriffsrechte = new MyZugriffsrechte();
            TableFeiertage = new RadObservableCollection<DataLohnBridalorFeiertag>();
            TableBundeslandSelected = new RadObservableCollection<DataCombobox<MyGlobalEnums.eBundesland>>();
            TableBundeslandNotSelected = new RadObservableCollection<DataCombobox<MyGlobalEnums.eBundesland>>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Cleared on every refresh so entries do not pile up; if the call fails, the
                // buffer stays empty and EndRefresh empties the table.
                _tableFeiertage.Clear();

                LohnRequest request = new LohnRequest();
                // The request carries no Mandant number, although NewFeiertag sets FkMandantLfdNr
                // on new records.
                LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorFeiertage, request);
                if (lohnResult?.BridalorFeiertag != null)
                {
                    _tableFeiertage.AddRange(lohnResult.BridalorFeiertag);
                }
                // Access rights are set even when lohnResult is null.
                _zugriffsrechte.Init(lohnResult);
            }

        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Both state lists stay empty until SelectFeiertag fills them for a chosen
                // holiday.
                TableBundeslandSelected.Clear();
                TableBundeslandNotSelected.Clear();

                TableFeiertage.Clear();
                TableFeiertage.AddRange(_tableFeiertage);

                CheckButtons();
            }
        }

        public void NewFeiertag()
        {
            LohnRequest request = new LohnRequest();
            request.BridalorFeiertag = new DataLohnBridalorFeiertag();
            request.BridalorFeiertag.FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;

            // The holiday is created on the server first, so its record has a number before it
            // shows up in the table.
            LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorFeiertag, request);
            if (lohnResult?.BridalorFeiertag == null || lohnResult.BridalorFeiertag.Count < 1)
            {
                return;
            }

            // Only the first returned record is used and added.
            DataLohnBridalorFeiertag newFeiertag = lohnResult.BridalorFeiertag.FirstOrDefault();
            TableFeiertage.Add(newFeiertag);

            // Selecting it in the grid makes it the target of the state edits and of the save on
            // page exit.
            Parent.GridFeiertage.SelectedItem = newFeiertag;
        }

        public void SelectFeiertag(DataLohnBridalorFeiertag feiertag)
        {
            LohnRequest request = new LohnRequest();
            request.BridalorFeiertag = feiertag;

            LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorFeiertag, request);
            if (lohnResult?.BridalorFeiertag != null && lohnResult.BridalorFeiertag.Count > 0)
            {
                // Copies the stored data into the instance the grid already holds.
                feiertag.CopyFrom(lohnResult.BridalorFeiertag.FirstOrDefault());
            }

            TableBundeslandSelected.Clear();
            TableBundeslandNotSelected.Clear();
            // Each entry of the full state table goes to exactly one list: if Bundeslaender holds
            // two values, those two entries land in the selected list and all others in the other
            // list.
            foreach (DataCombobox<MyGlobalEnums.eBundesland> data in MyGlobalEnums.TableBundeslaender)
            {
                if (feiertag.Bundeslaender.Contains(data.Wert))
                {
                    TableBundeslandSelected.Add(data);
                }
                else
                {
                    TableBundeslandNotSelected.Add(data);
                }
            }

            CheckButtons();
        }

        public void SaveFeiertag(DataLohnBridalorFeiertag feiertag)
        {
            if (feiertag == null || feiertag.BridalorFeiertagLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorFeiertag = feiertag;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorFeiertag, request);
        }

        public void LoescheFeiertag(DataLohnBridalorFeiertag feiertag)
        {
            if (feiertag == null || !TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-FeiertagLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorFeiertag = feiertag;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorFeiertag, request);

            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void SelectBundesland(DataCombobox<MyGlobalEnums.eBundesland> data)
        {
            // Acts on the grid's current selection, not on a passed holiday; with no parent, grid
            // or selection, nothing changes.
            DataLohnBridalorFeiertag feiertag = Parent?.GridFeiertage?.SelectedItem as DataLohnBridalorFeiertag;
            if (data == null || feiertag == null)
            {
                return;
            }

            // The entry is moved first, then the value is recorded on the holiday.
            TableBundeslandNotSelected.Remove(data);
            TableBundeslandSelected.Add(data);

            // The Contains check keeps the same state from being added to Bundeslaender twice.
            if (!feiertag.Bundeslaender.Contains(data.Wert))
            {
                feiertag.Bundeslaender.Add(data.Wert);
            }
        }

        public void UnSelectBundesland(DataCombobox<MyGlobalEnums.eBundesland> data)
        {
            DataLohnBridalorFeiertag feiertag = Parent?.GridFeiertage?.SelectedItem as DataLohnBridalorFeiertag;
            if (data == null || feiertag == null)
            {
                return;
            }

            // Only the holiday in memory changes; the server learns of it through SaveFeiertag.
            feiertag.Bundeslaender.Remove(data.Wert);

            TableBundeslandSelected.Remove(data);
            TableBundeslandNotSelected.Add(data);
        }

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
            // Saves the grid's selected holiday, including state edits made since it was selected;
            // unstored or null selections are skipped.
            SaveFeiertag(Parent.GridFeiertage.SelectedItem as DataLohnBridalorFeiertag);
        }


        #region Privat

        private List<DataLohnBridalorFeiertag> _tableFeiertage;
        private MyZugriffsrechte _zugriffsrechte;

        public RadObservableCollection<DataLohnBridalorFeiertag> TableFeiertage { get; set; }
        public RadObservableCollection<DataCombobox<MyGlobalEnums.eBundesland>> TableBundeslandSelected { get; set; }
        public RadObservableCollection<DataCombobox<MyGlobalEnums.eBundesland>> TableBundeslandNotSelected { get; set; }

        public PageLohnEinstellungenFeiertage Parent { get; set; }

        #endregion
    }
}
