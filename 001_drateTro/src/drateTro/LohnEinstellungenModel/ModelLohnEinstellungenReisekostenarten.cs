/*
 * Drives the page for travel cost types (Reisekostenarten): it lists the client's cost types, cost
 * groups and VAT keys, and edits one cost type at a time. BeginRefresh fetches the data into
 * _result, which EndRefresh then copies into the bound tables, so the two must run in that order
 * for RefreshChildPage. A selected grid row is reloaded from the server into AktKostenart, an edit
 * copy. SaveKostenart copies that edit copy back into the grid row and sends it to the server. The
 * Parent page must be set before new, delete or page exit is used, because those reach its grid or
 * its parent page.
 */
namespace drateTro.LohnEinstellungenModel
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using drateTro.Global;
    using drateTro.GlobalPages;
    using drateTro.LohnEinstellungenPages;
    using drateTro.Session;
    using drateTro.TelerikExtensions;
    using drateTro.WebApi;
    using privoRo.Global;
    using privoRo.Lohn;
    using privoRo.Lohn.Reisekosten;
    using Telerik.Windows.Data;

    public class ModelLohnEinstellungenReisekostenarten : BindableBase
    {
        private bool isEditEnabled;

        private MyZugriffsrechte _zugriffsrechte;

        /// <summary>
        /// Holds the web result between BeginRefresh and EndRefresh; it is reset at the start of
        /// each BeginRefresh, so an earlier result is never reused.
        /// </summary>
        private LohnResult _result;

        public ModelLohnEinstellungenReisekostenarten()
        {
            this._zugriffsrechte = new MyZugriffsrechte();
            this.AktKostenart = new DataReisekostenStammKostenart();
            this.AktUstDefault = new DataReisekostenStammLandUstSteuerschluessel();
            this.TableKostengruppen = new RadObservableCollection<DataReisekostenStammKostengruppe>();
            this.TableKostenarten = new RadObservableCollection<DataReisekostenStammKostenart>();
            this.TableUmsatzsteuerschluessel = new RadObservableCollection<DataReisekostenStammLandUstSteuerschluessel>();
            this.IsEditEnabled = true;
        }

        public bool IsEditEnabled
        {
            get
            {
                return this.isEditEnabled;
            }

            set
            {
                this.SetProperty(ref this.isEditEnabled, value, "IsEditEnabled");
            }
        }

        public DataReisekostenStammKostenart AktKostenart { get; set; }

        public DataReisekostenStammLandUstSteuerschluessel AktUstDefault { get; set; }

        public RadObservableCollection<DataReisekostenStammKostengruppe> TableKostengruppen { get; set; }

        public RadObservableCollection<DataReisekostenStammKostenart> TableKostenarten { get; set; }

        public RadObservableCollection<DataReisekostenStammLandUstSteuerschluessel> TableUmsatzsteuerschluessel { get; set; }

        public PageLohnEinstellungenReisekostenarten Parent { get; set; }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllReisekostenKostenarten, request);
                // Access rights are taken from the same result as the data, before EndRefresh
                // fills the tables.
                this._zugriffsrechte.Init(this._result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The current selection and its VAT default are cleared along with the tables, so
                // no edit copy refers to a row from the previous load.
                this.AktKostenart.Clear();
                this.AktUstDefault.Clear();
                this.TableKostengruppen.Clear();
                this.TableKostenarten.Clear();
                this.TableUmsatzsteuerschluessel.Clear();
                if (this._result?.ReisekostenStammKostenart != null)
                {
                    this.TableKostenarten.AddRange(this._result.ReisekostenStammKostenart);
                }

                if (this._result?.ReisekostenStammKostengruppe != null)
                {
                    this.TableKostengruppen.AddRange(this._result.ReisekostenStammKostengruppe);
                }

                if (this._result?.LandUstSteuerschluessel != null)
                {
                    this.TableUmsatzsteuerschluessel.AddRange(this._result.LandUstSteuerschluessel);
                }

                // Buttons aktivieren
                this.CheckButtons();
            }
        }

        /// <summary>
        /// Creates an empty cost type on the server for the current client, valid from 1 Jan 2000
        /// to 31 Dec 2099, then adds the stored record to the list and selects it in the grid.
        /// </summary>
        public void NewKostenart()
        {
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammKostenart = new DataReisekostenStammKostenart();
            request.ReisekostenStammKostenart.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.ReisekostenStammKostenart.GueltigVon = new System.DateTime(2000, 1, 1);
            request.ReisekostenStammKostenart.GueltigBis = new System.DateTime(2099, 12, 31);
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertReisekostenKostenart, request);
            // A missing or empty result leaves the list unchanged, so a failed insert adds no row.
            if (result?.ReisekostenStammKostenart == null || result.ReisekostenStammKostenart.Count < 1)
            {
                return;
            }

            DataReisekostenStammKostenart neu = result.ReisekostenStammKostenart.FirstOrDefault();
            this.TableKostenarten.Add(neu);
            this.Parent.GridArten.SelectedItem = neu;
        }

        /// <summary>
        /// Loads the full record of the chosen cost type and makes it current; null clears the
        /// current record and its VAT default instead.
        /// </summary>
        public void SelectKostenart(DataReisekostenStammKostenart kostenart)
        {
            if (kostenart == null)
            {
                this.AktKostenart.Clear();
                this.AktUstDefault.Clear();
                this.CheckButtons();
                return;
            }
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammKostenart = kostenart;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenKostenart, request);
            if ((result?.ReisekostenStammKostenart != null) && (result.ReisekostenStammKostenart.Count > 0))
            {
                // The grid row is updated from the server copy first, so the edit copy below
                // starts from server data, not from the list data.
                kostenart.CopyFrom(result.ReisekostenStammKostenart.FirstOrDefault());
            }

            this.AktKostenart.CopyFrom(kostenart);
            // No matching key leaves AktUstDefault empty, since it is cleared beforehand.
            this.AktUstDefault.Clear();
            foreach (DataReisekostenStammLandUstSteuerschluessel item in this.TableUmsatzsteuerschluessel)
            {
                // If several keys share the default number, the last match in the table is the one
                // kept.
                if (item.ReisekostenStammLandUstSteuerschluesselLfdNr == this.AktKostenart.FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr)
                {
                    this.AktUstDefault.CopyFrom(item);
                }
            }

            this.CheckButtons();
        }

        /// <summary>
        /// Lets the user pick the default VAT key in a modal dialog; the choice changes only the
        /// edit copy and reaches the server on the next SaveKostenart.
        /// </summary>
        public void OnUmsatzsteuer()
        {
            DlgUstAuswaehlen dlg = new DlgUstAuswaehlen(this.TableUmsatzsteuerschluessel, this.AktUstDefault);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                this.AktUstDefault.CopyFrom(dlg.Auswahl);
                this.AktKostenart.FkReisekostenStammLandUstSteuerschluesselDefaultLfdNr = this.AktUstDefault.ReisekostenStammLandUstSteuerschluesselLfdNr;
            }
        }

        public void SaveKostenart(DataReisekostenStammKostenart kostenart)
        {
            // Only a loaded record with a number of 1 or more is saved, so an empty or cleared
            // edit copy is never sent.
            if ((kostenart == null) || (this.AktKostenart == null) || (this.AktKostenart.ReisekostenStammKostenartLfdNr < 1))
            {
                return;
            }

            // The grid row is updated before the request is sent, so the list shows the edits even
            // if the update call fails; the result is not read.
            kostenart.CopyFrom(this.AktKostenart);
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammKostenart = this.AktKostenart;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenKostenart, request);
        }

        public void LoescheKostenart(DataReisekostenStammKostenart kostenart)
        {
            // Deletion needs a grid row and the user's confirmation; the text is looked up by the
            // resource key passed to Confirm.
            if (kostenart == null || !MyRadWindow.Confirm("GlobalHeader-KostenartLoeschen"))
            {
                return;
            }
            LohnRequest request = new LohnRequest();
            request.ReisekostenStammKostenart = kostenart;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenKostenart, request);
            // The whole page is reloaded instead of removing the row locally, so the list reflects
            // the server state after the delete.
            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // Editing is allowed only while a stored cost type (number above 0) is current.
            this.IsEditEnabled = this.AktKostenart != null && this.AktKostenart.ReisekostenStammKostenartLfdNr > 0;
        }

        public void OnPageExit()
        {
            // Leaving the page saves pending edits into the row selected in the grid; nothing is
            // saved when no stored record is current.
            this.SaveKostenart(this.Parent.GridArten.SelectedItem as DataReisekostenStammKostenart);
        }
    }
}
