/*
 * Backs a payroll settings page with a set of import values and two mapping tables, one for wage
 * types and one for absence keys, all read and written through WebApiLohn. A refresh runs in two
 * steps with the same action. BeginRefresh fetches both mapping lists into private buffers.
 * EndRefresh then moves them into the bound collections, reloads the settings and keyword/post
 * types for the current Mandant, and copies the settings into the properties. Row edits go
 * straight to the web API per row, while SaveEinstellungen writes the properties back into the
 * first settings row. Parent must be set before any delete, insert or page-exit call, since those
 * use its grids and ParentPage.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zeiterfassung;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnImport.LohnImportLordeNix
{
    public class ModelLohnEinstellungenImportLordeNix : BindableBase
    {
        /// <summary>
        /// The models are created with a null argument and the collections start empty.
        /// AktStichwortPostart is a real instance so that EndRefresh can clear and copy into it,
        /// and SaveEinstellungen can read it, without null checks.
        /// </summary>
        public ModelLohnEinstellungenImportLordeNix()
        {
            TableUeberleitungAusfallschlussel = new RadObservableCollection<DataLohnZeiterfassungUeberleitungAusfallschluessel>();
            TableUeberleitungLohnart = new RadObservableCollection<DataLohnZeiterfassungUeberleitungLohnart>();

            ModelEinstellungen = new ModelStammdaten<DataLohnImportEinstellungen>(null);
            ModelLohnStichwortPostart = new ModelStammdaten<DataDmsLohnStichwortPostart>(null);

            AktStichwortPostart = new DataDmsLohnStichwortPostart();

            _tableUeberleitungLohnart = new List<DataLohnZeiterfassungUeberleitungLohnart>();
            _tableUeberleitungAusfallschluessel = new List<DataLohnZeiterfassungUeberleitungAusfallschluessel>();

        }
        /// <summary>
        /// Acts only on RefreshChildPage. Each buffer is cleared before its fetch, so a null result
        /// or null list leaves that buffer empty rather than holding the previous rows.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                _tableUeberleitungLohnart.Clear();
                _tableUeberleitungAusfallschluessel.Clear();

                var resultLohnart = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungUeberleitungLohnart, new LohnRequest());
                if (resultLohnart?.ZeiterfassungUeberleitungLohnart != null)
                {
                    _tableUeberleitungLohnart.AddRange(resultLohnart.ZeiterfassungUeberleitungLohnart);
                }

                var resultAusfallschluessel = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungUeberleitungAusfallschluessel, new LohnRequest());
                if (resultAusfallschluessel?.ZeiterfassungUeberleitungAusfallschluessel != null)
                {

                    _tableUeberleitungAusfallschluessel.AddRange(resultAusfallschluessel.ZeiterfassungUeberleitungAusfallschluessel);

                }
            }
        }
        /// <summary>
        /// The properties are reset and the keyword cleared first. If no settings row exists, the
        /// early return below then leaves zeros on the page instead of the values from the last
        /// load.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnartPraemie = 0;
                Praemie = 0;
                KuerzungPraemie = 0;
                Basisgrundlohn = 0;
                AktStichwortPostart.Clear();

                TableUeberleitungAusfallschlussel.Clear();
                TableUeberleitungLohnart.Clear();

                // The buffered rows reach the bound collections only here. Calling EndRefresh
                // without a matching BeginRefresh shows whatever the buffers held last.
                TableUeberleitungLohnart.AddRange(_tableUeberleitungLohnart);
                TableUeberleitungAusfallschlussel.AddRange(_tableUeberleitungAusfallschluessel);

                // Both models are reloaded for the current Mandant on every refresh, so any
                // unsaved property values are replaced by the stored ones.
                ModelEinstellungen.SelectAll(MySession.AktMandant.MandantLfdNr);
                ModelLohnStichwortPostart.SelectAll(MySession.AktMandant.MandantLfdNr);

                // With no settings row, the mapping tables are still filled, but the properties
                // keep the zeros set above.
                if (ModelEinstellungen.Table.Count < 1)
                {
                    return;
                }

                // Only the first settings row is used. Any further rows are ignored here and in
                // SaveEinstellungen.
                var einstellungen = ModelEinstellungen.Table[0].ImportLordeNix;

                LohnartPraemie = einstellungen.LohnartPraemie;
                Praemie = einstellungen.Praemie;
                KuerzungPraemie = einstellungen.KuerzungPraemie;
                Basisgrundlohn = einstellungen.Basisgrundlohn;


                // Matches by LfdNr across all keyword/post types. If several match, the last one
                // copied wins. If none match, AktStichwortPostart stays in its cleared state.
                foreach (var stichwortPostart in ModelLohnStichwortPostart.Table)
                {
                    if (stichwortPostart.LohnPersonalakteStichwortPostartLfdNr == einstellungen.LohnPersonalakteStichwortPostartLfdNr)
                    {
                        AktStichwortPostart.CopyFrom(stichwortPostart);
                    }
                }
                
            }
        }

        /// <summary>
        /// Does nothing when the row is null or the confirmation is declined. The settings are
        /// saved before the refresh because that refresh reloads them from the server and would
        /// otherwise discard property edits made on the page.
        /// </summary>
        public void LoescheAusfallschluessel(DataLohnZeiterfassungUeberleitungAusfallschluessel ausfallschluessel)
        {
            if(ausfallschluessel == null || 
               !MyRadWindow.Confirm("GlobalHeader-AusfallschluesselLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ZeiterfassungUeberleitungAusfallschluessel = ausfallschluessel;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZeiterfassungUeberleitungAusfallschluessel, request);

            SaveEinstellungen();

            // The row is not removed from the local collection. The child refresh reloads both
            // tables, and the settings too, from the server.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Inserts an empty absence-key row for the current Mandant on the server, then adds the
        /// first returned row to the collection and selects it in the grid. No refresh follows. If
        /// nothing comes back, nothing is added.
        /// </summary>
        public void NewAusfallschluessel()
        {
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungUeberleitungAusfallschluessel = new DataLohnZeiterfassungUeberleitungAusfallschluessel();
            request.ZeiterfassungUeberleitungAusfallschluessel.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZeiterfassungUeberleitungAusfallschluessel, request);

            if (result?.ZeiterfassungUeberleitungAusfallschluessel == null ||
                result.ZeiterfassungUeberleitungAusfallschluessel.Count < 1)
            {
                return;
            }

            var neuerEintrag = result.ZeiterfassungUeberleitungAusfallschluessel.FirstOrDefault();

            TableUeberleitungAusfallschlussel.Add(neuerEintrag);
            Parent.GridAusfallschluesselUeberleitung.SelectedItem = neuerEintrag;
        }

        /// <summary>
        /// Reloads one row from the server and copies it into the passed instance in place. The
        /// object held by the collection and the grid therefore stays the same, and only its values
        /// change. If the server returns nothing, the instance is left unchanged.
        /// </summary>
        public void SelectAusfallschluessel(DataLohnZeiterfassungUeberleitungAusfallschluessel ausfallschluessel)
        {
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungUeberleitungAusfallschluessel = ausfallschluessel;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZeiterfassungUeberleitungAusfallschluessel, request);

            if (result?.ZeiterfassungUeberleitungAusfallschluessel != null &&
                result.ZeiterfassungUeberleitungAusfallschluessel.Count > 0)
            {
                ausfallschluessel.CopyFrom(result.ZeiterfassungUeberleitungAusfallschluessel.FirstOrDefault());
            }
        }

        /// <summary>
        /// Skips null and any row whose LfdNr is below 1, meaning it has no stored key. After the
        /// update, the server's copy of the row is written back into the instance.
        /// </summary>
        public void SaveAusfallschluessel(DataLohnZeiterfassungUeberleitungAusfallschluessel ausfallschluessel)
        {
            if (ausfallschluessel == null ||
                ausfallschluessel.LohnZeiterfassungUeberleitungAusfallschluesselLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ZeiterfassungUeberleitungAusfallschluessel = ausfallschluessel;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungUeberleitungAusfallschluessel, request);

            if (result?.ZeiterfassungUeberleitungAusfallschluessel == null ||
                result.ZeiterfassungUeberleitungAusfallschluessel.Count < 1)
            {
                return;
            }

            ausfallschluessel.CopyFrom(result.ZeiterfassungUeberleitungAusfallschluessel.FirstOrDefault());
        }

        /// <summary>
        /// Works like LoescheAusfallschluessel: confirm, remove on the server, save the settings,
        /// then reload the whole child page.
        /// </summary>
        public void LoescheLohnart(DataLohnZeiterfassungUeberleitungLohnart lohnart)
        {
            if (lohnart == null ||
               !MyRadWindow.Confirm("GlobalHeader-LohnartLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ZeiterfassungUeberleitungLohnart = lohnart;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZeiterfassungUeberleitungLohnart, request);

            SaveEinstellungen();

            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Works like NewAusfallschluessel, but for the wage-type table and its grid.
        /// </summary>
        public void NewLohnart()
        {
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungUeberleitungLohnart = new DataLohnZeiterfassungUeberleitungLohnart();
            request.ZeiterfassungUeberleitungLohnart.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZeiterfassungUeberleitungLohnart, request);

            if (result?.ZeiterfassungUeberleitungLohnart == null ||
                result.ZeiterfassungUeberleitungLohnart.Count < 1)
            {
                return;
            }

            var neuerEintrag = result.ZeiterfassungUeberleitungLohnart.FirstOrDefault();

            TableUeberleitungLohnart.Add(neuerEintrag);
            Parent.GridLohnartenUeberleitung.SelectedItem = neuerEintrag;
        }

        /// <summary>
        /// Copies the server's version into the passed instance, so the row bound to the grid keeps
        /// its identity.
        /// </summary>
        public void SelectLohnart(DataLohnZeiterfassungUeberleitungLohnart lohnart)
        {
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungUeberleitungLohnart = lohnart;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZeiterfassungUeberleitungLohnart, request);

            if (result?.ZeiterfassungUeberleitungLohnart != null &&
                result.ZeiterfassungUeberleitungLohnart.Count > 0)
            {
                lohnart.CopyFrom(result.ZeiterfassungUeberleitungLohnart.FirstOrDefault());
            }
        }

        /// <summary>
        /// Rows with an LfdNr below 1 are skipped. The server's returned copy replaces the
        /// instance's values.
        /// </summary>
        public void SaveLohnart(DataLohnZeiterfassungUeberleitungLohnart lohnart)
        {
            if (lohnart == null ||
                lohnart.LohnZeiterfassungUeberleitungLohnartLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ZeiterfassungUeberleitungLohnart = lohnart;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungUeberleitungLohnart, request);

            if (result?.ZeiterfassungUeberleitungLohnart == null ||
                result.ZeiterfassungUeberleitungLohnart.Count < 1)
            {
                return;
            }

            lohnart.CopyFrom(result.ZeiterfassungUeberleitungLohnart.FirstOrDefault());
        }

        /// <summary>
        /// A no-op when no settings row is loaded. Otherwise the five page values go into the
        /// ImportLordeNix part of the first row, and the whole row is then updated.
        /// </summary>
        public void SaveEinstellungen()
        {
            if(ModelEinstellungen.Table.Count < 1)
            {
                return;
            }

            var einstellungen = ModelEinstellungen.Table[0];
            var einstLordeNix = einstellungen.ImportLordeNix;

            einstLordeNix.LohnartPraemie = LohnartPraemie;
            einstLordeNix.KuerzungPraemie = KuerzungPraemie;
            einstLordeNix.Praemie = Praemie;
            einstLordeNix.Basisgrundlohn = Basisgrundlohn;

            // Only the LfdNr of the selected keyword/post type is stored. EndRefresh later finds
            // the object again by matching this number.
            einstLordeNix.LohnPersonalakteStichwortPostartLfdNr = AktStichwortPostart.LohnPersonalakteStichwortPostartLfdNr;

            ModelEinstellungen.Update(einstellungen, true);
        }

        /// <summary>
        /// Saves the settings and only the row currently selected in each grid. Rows edited earlier
        /// but no longer selected are not saved here. The as casts yield null when nothing is
        /// selected, and the Save methods ignore null.
        /// </summary>
        public void OnPageExit()
        {
            SaveEinstellungen();
            SaveLohnart(Parent.GridLohnartenUeberleitung.SelectedItem as DataLohnZeiterfassungUeberleitungLohnart);
            SaveAusfallschluessel(Parent.GridAusfallschluesselUeberleitung.SelectedItem as DataLohnZeiterfassungUeberleitungAusfallschluessel);
        }

        /// <summary>
        /// Each value property raises change notification through SetProperty, so the page's
        /// bindings follow the resets and loads done in EndRefresh.
        /// </summary>
        int lohnartPraemie;
        public int LohnartPraemie
        {
            get => lohnartPraemie;
            set => SetProperty(ref lohnartPraemie, value);
        }

        int lohnPersonalakteStichwortPostartLfdNr;
        public int LohnPersonalakteStichwortPostartLfdNr
        {
            get => lohnPersonalakteStichwortPostartLfdNr;
            set => SetProperty(ref lohnPersonalakteStichwortPostartLfdNr, value);
        }
        
        decimal praemie;
        public decimal Praemie
        {
            get => praemie;
            set => SetProperty(ref praemie, value);
        }

        decimal kuerzungPraemie;
        public decimal KuerzungPraemie
        {
            get => kuerzungPraemie;
            set => SetProperty(ref kuerzungPraemie, value);
        }

        decimal basisgrundlohn;
        public decimal Basisgrundlohn
        {
            get => basisgrundlohn;
            set => SetProperty(ref basisgrundlohn, value);
        }

        /// <summary>
        /// Holds the loaded settings rows. Table[0] is the row read and written by this class.
        /// </summary>
        public ModelStammdaten<DataLohnImportEinstellungen> ModelEinstellungen { get; set; }
        public ModelStammdaten<DataDmsLohnStichwortPostart> ModelLohnStichwortPostart { get; set; }
        /// <summary>
        /// The keyword/post type currently chosen on the page. Its LfdNr is what SaveEinstellungen
        /// stores.
        /// </summary>
        public DataDmsLohnStichwortPostart AktStichwortPostart { get; set; }

        /// <summary>
        /// The grid-bound collections. They are only replaced wholesale in EndRefresh, or extended
        /// by one row in the New methods.
        /// </summary>
        public RadObservableCollection<DataLohnZeiterfassungUeberleitungAusfallschluessel> TableUeberleitungAusfallschlussel { get; set; }
        public RadObservableCollection<DataLohnZeiterfassungUeberleitungLohnart> TableUeberleitungLohnart { get; set; }

        /// <summary>
        /// Staging lists filled by BeginRefresh and emptied into the bound collections by
        /// EndRefresh.
        /// </summary>
        private List<DataLohnZeiterfassungUeberleitungLohnart> _tableUeberleitungLohnart;
        private List<DataLohnZeiterfassungUeberleitungAusfallschluessel> _tableUeberleitungAusfallschluessel;

        /// <summary>
        /// The owning page. It supplies both grids and ParentPage for the child refresh, so it must
        /// be set before those methods run.
        /// </summary>
        public PageLohnEinstellungenImportLordeNix Parent { get; set; }
    }
}
