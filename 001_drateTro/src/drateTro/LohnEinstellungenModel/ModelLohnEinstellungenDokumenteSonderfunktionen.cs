/*
 * Keeps a document-type list for one chosen special function, split into an assigned table and an
 * unassigned table. Select stores the function's value in _request and asks the parent page for a
 * child-page refresh. BeginRefresh uses that request to fetch all rows from the server, and
 * EndRefresh sorts them into the two tables by IsZugeordnet. SelectZeile and UnSelectZeile move
 * one row between the tables locally first and then send the changed row to the server as an
 * update.
 */
using drateTro.Global;
using Telerik.Windows.Data;
using privoRo.Dms;
using privoRo.Global;
using drateTro.TelerikExtensions;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Lohn;
using System.Linq;
using drateTro.LohnEinstellungenPages;
using System.Collections.Generic;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenDokumenteSonderfunktionen : BindableBase
    {
        /// <summary>
        /// Holds the server response between BeginRefresh and EndRefresh, so EndRefresh only reads
        /// what the preceding fetch stored.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Stays null until Select receives a value; while it is null, BeginRefresh skips the fetch
        /// and EndRefresh leaves both tables empty.
        /// </summary>
        private LohnRequest _request;
        private MyZugriffsrechte _zugriffsrechte;

        public PageLohnEinstellungenDokumenteSonderfunktionen Parent { get; set; }

        public ModelLohnEinstellungenDokumenteSonderfunktionen()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _request = null;
            TableZeilenAusgewaehlt = new RadObservableCollection<DataLohnBridalorDokumenttypSonderfunktion>();
            TableZeilenNichtAusgewaehlt = new RadObservableCollection<DataLohnBridalorDokumenttypSonderfunktion>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset first, so any other action, or a refresh without a request, leaves nothing
            // from an earlier fetch for EndRefresh to show.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage && _request != null)
            {
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorDokumenttypSonderfunktion, _request);
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableZeilenNichtAusgewaehlt.Clear();
                TableZeilenAusgewaehlt.Clear();
                // A missing result or list leaves both tables empty after the clears above.
                if (_result?.BridalorDokumenttypSonderfunktion != null)
                {
                    foreach (var item in _result.BridalorDokumenttypSonderfunktion)
                    {
                        if (item.IsZugeordnet)
                        {
                            TableZeilenAusgewaehlt.Add(item);
                        }
                        else
                        {
                            TableZeilenNichtAusgewaehlt.Add(item);
                        }
                    }
                }
            }
        }

        public void Select(DataCombobox<DataLohnBridalorDokumenttypSonderfunktion.eSonderfunktion> data)
        {
            if (data == null)
            {
                // Only the request is cleared; no refresh is started, so the tables keep their
                // rows until the next child-page refresh.
                _request = null;
                return;
            }
            _request = new LohnRequest();
            // The enum member's numeric value is sent as the query key, e.g. a member with value 3
            // sends 3.
            _request.QueryParamKey1 = (int)data.Wert;
            this.Parent.ParentPage.RefreshData( drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void SelectZeile(DataLohnBridalorDokumenttypSonderfunktion zeile)
        {
            if (zeile == null)
            {
                return;
            }

            // The flag is set before the update so the server receives the row already marked as
            // assigned.
            zeile.IsZugeordnet = true;
            TableZeilenAusgewaehlt.Add(zeile);
            TableZeilenNichtAusgewaehlt.Remove(zeile);

            LohnRequest request = new LohnRequest();
            request.BridalorDokumenttypSonderfunktion = zeile;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorDokumenttypSonderfunktion, request);
            // When the server returns a row, its values are copied into the local object;
            // otherwise the row keeps its local values although it has already been moved.
            if (result?.BridalorDokumenttypSonderfunktion != null && result?.BridalorDokumenttypSonderfunktion.Count > 0)
            {
                zeile.CopyFrom(result.BridalorDokumenttypSonderfunktion.FirstOrDefault());
            }
        }

        public void UnSelectZeile(DataLohnBridalorDokumenttypSonderfunktion zeile)
        {
            if (zeile == null)
            {
                return;
            }

            zeile.IsZugeordnet = false;
            TableZeilenNichtAusgewaehlt.Add(zeile);
            TableZeilenAusgewaehlt.Remove(zeile);

            LohnRequest request = new LohnRequest();
            request.BridalorDokumenttypSonderfunktion = zeile;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorDokumenttypSonderfunktion, request);
            // The update's response is not read; the row's running number is set to 0 locally once
            // the update has been sent.
            zeile.BridalorDokumenttypSonderfunktionLfdNr = 0;
        }

        public void OnPageExit()
        {
        }

        public RadObservableCollection<DataLohnBridalorDokumenttypSonderfunktion> TableZeilenAusgewaehlt { get; set; }
        public RadObservableCollection<DataLohnBridalorDokumenttypSonderfunktion> TableZeilenNichtAusgewaehlt { get; set; }

    }
}
