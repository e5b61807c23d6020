/*
 * View model for the documents assigned to one data source in data matching. SelectDatenquelle
 * copies the chosen source into AktDatenquelle and asks the parent page for a details refresh. On
 * that action, BeginRefresh queries the documents of that source by its record number, and
 * EndRefresh fills both the document table and the table of all document types. NewDokument offers
 * only the types not yet assigned, inserts the chosen one and selects it in the grid. Select, save
 * and delete follow the data source model, and OnPageExit saves the selected grid row. Parent must
 * be set before SelectDatenquelle, NewDokument, LoescheDokument or OnPageExit are called.
 */
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;
using drateTro.Session;
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Lohn;
using Telerik.Windows.Data;
using drateTro.LohnEinstellungenPages;
using privoRo.Lohn.Datenabgleich;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;

namespace drateTro.LohnEinstellungenModel.Datenabgleich
{
    public class ModelLohnEinstellungenDatenabgleichDokument : BindableBase
    {
        //-------------------------------------------------------->

        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Reply kept from BeginRefresh for EndRefresh and cleared at the start of every
        /// BeginRefresh.
        /// </summary>
        private LohnResult _result;

        //-------------------------------------------------------->

        public ModelLohnEinstellungenDatenabgleichDokument()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
            this.TableDokumente = new RadObservableCollection<DataLohnDatenabgleichDokument>();
            this.TableDokumenttypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>();

            // Created once and later filled with CopyFrom, so the instance the refresh reads from
            // never changes.
            AktDatenquelle = new DataLohnDatenabgleichDatenquelle();
        }

        //-------------------------------------------------------->

        #region Refresh

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest request = new LohnRequest();
                // The documents are filtered by the record number of the current data source,
                // which is passed as the first query key.
                request.QueryParamKey1 = this.AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllDatenabgleichDokument, request);

                // Access rights are taken from the same reply as the documents.
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Both tables are cleared first, so a missing list in the reply leaves that table
                // empty.
                this.TableDokumente.Clear();
                this.TableDokumenttypen.Clear();
                if (_result?.LohnDatenabgleichDokument != null)
                {
                    this.TableDokumente.AddRange(_result.LohnDatenabgleichDokument);
                }
                if (_result?.BridalorDokumenttypen != null)
                {
                    this.TableDokumenttypen.AddRange(_result.BridalorDokumenttypen);
                }


                this.CheckButtons();
            }
        }

        #endregion

        #region Verhalten

        public void SelectDatenquelle(DataLohnDatenabgleichDatenquelle datenquelle)
        {
            // The document grid is usable only while a data source is selected.
            this.Parent.GridDokumente.IsEnabled = (datenquelle != null);

            this.AktDatenquelle.CopyFrom(datenquelle);

            // A details refresh is the action that makes BeginRefresh and EndRefresh here reload
            // the documents of the new source.
            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        public void NewDokument()
        {
            // The type keys already used by this source are collected so that a type is not
            // assigned twice. Example: if the types are 1, 2 and 3 and a document with type 2
            // exists, the dialog offers 1 and 3.
            List<int> zugeordnete = new List<int>();
            foreach (DataLohnDatenabgleichDokument doc in this.TableDokumente)
            {
                zugeordnete.Add(doc.FkBridalorDokumenttypLfdNr);
            }
            RadObservableCollection<DataLohnBridalorDokumenttyp> auswahlliste = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
            foreach (DataLohnBridalorDokumenttyp dokumenttyp in this.TableDokumenttypen)
            {
                if (!zugeordnete.Contains(dokumenttyp.BridalorDokumenttypLfdNr))
                {
                    auswahlliste.Add(dokumenttyp);
                }
            }

            DlgDokumenttypAuswaehlen dlg = new DlgDokumenttypAuswaehlen(auswahlliste);
            dlg.ShowDialog();
            // A cancelled dialog or no choice creates nothing.
            if (dlg.Auswahl == null)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichDokument = new DataLohnDatenabgleichDokument();
            // The new assignment links the session's client group, the current data source and the
            // chosen type, and it carries the type's name for display.
            request.LohnDatenabgleichDokument.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            request.LohnDatenabgleichDokument.FkBridalorDatenabgleichDatenquelleLfdNr = this.AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr;
            request.LohnDatenabgleichDokument.FkBridalorDokumenttypLfdNr = dlg.Auswahl.BridalorDokumenttypLfdNr;
            request.LohnDatenabgleichDokument.BezeichnungDokumenttyp = dlg.Auswahl.BezeichnungGlobal;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertDatenabgleichDokument, request);

            // If no row comes back, the table and the selection stay unchanged.
            if (result?.LohnDatenabgleichDokument == null || result.LohnDatenabgleichDokument.Count < 1)
            {
                return;
            }

            DataLohnDatenabgleichDokument dokument = result.LohnDatenabgleichDokument.FirstOrDefault();

            this.TableDokumente.Add(dokument);

            // Selecting the new row also makes it the row that OnPageExit saves.
            this.Parent.GridDokumente.SelectedItem = dokument;
        }

        public void SelectDokument(DataLohnDatenabgleichDokument dokument)
        {
            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichDokument = dokument;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectDatenabgleichDokument, request);
            if (result?.LohnDatenabgleichDokument != null && result.LohnDatenabgleichDokument.Count > 0)
            {
                // The reloaded values are copied into the existing grid row object.
                dokument.CopyFrom(result.LohnDatenabgleichDokument.FirstOrDefault());
            }

            this.CheckButtons();
        }
        public void SaveDokument(DataLohnDatenabgleichDokument dokument)
        {
            // Rows without a stored record number are not sent.
            if (dokument == null || dokument.BridalorDatenabgleichDokumentLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichDokument = dokument;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateDatenabgleichDokument, request);
        }

        public void LoescheDokument(DataLohnDatenabgleichDokument dokument)
        {
            // Only a null document is rejected before the confirmation prompt.
            if (dokument == null || !MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.LohnDatenabgleichDokument = dokument;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveDatenabgleichDokument, request);

            // Reloads the documents of the current source instead of removing the row locally.
            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        #endregion

        //-------------------------------------------------------->

        #region Members

        public DataLohnDatenabgleichDatenquelle AktDatenquelle { get; set; }
        public RadObservableCollection<DataLohnDatenabgleichDokument> TableDokumente { get; set; }

        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; set; }

        #endregion

        //-------------------------------------------------------->
        #region Globale Funktionen

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
            // The as-cast gives null for an empty or foreign selection, which SaveDokument
            // ignores.
            this.SaveDokument(this.Parent.GridDokumente.SelectedItem as DataLohnDatenabgleichDokument);
        }

        #endregion

        //-------------------------------------------------------->

        #region Parent

        public PageLohnEinstellungenDatenabgleichDokument Parent { get; set; }

        #endregion
    }
}
