/*
 * Loads the document short forms that the server returns for the SelectBarcodesFromKost2 command
 * under the current settings, shows them in a bindable collection and exports them to Excel. A
 * refresh has two steps: BeginRefresh fills the private list _tableMain, then EndRefresh copies
 * that list into the bound TableMain. The bound collection is therefore changed only in
 * EndRefresh. Both steps act only when BackgroundAction is RefreshAuswertungen. ExportExcel reads
 * the private list, so it sees the result of the last BeginRefresh. Changes to the settings or the
 * mandant both request that same refresh.
 */
using System;
using System.Collections.Generic;
using GemBox.Spreadsheet;
using Telerik.Windows.Data;
using drateTro.FibuAuswertungenModelExcel;
using drateTro.FibuAuswertungenPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Fibu;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.FibuAuswertungenModel
{
    public class ModelFibuAbgleichBarcodeKost2 : BindableBase, IMyFibuAuswertungenModel
    {
        /// <summary>
        /// Staging list filled by BeginRefresh and read by EndRefresh and ExportExcel. It is a
        /// separate object from the bound TableMain.
        /// </summary>
        private readonly List<DataDmsDocumentKurzform> _tableMain;
        private MyPageBackgroundWorker.eAction _backgroundAction;
        private DataFibuAuswertungEinstellungen _aktEinstellungen;
        private PageFibuAbgleichBarcodeKost2 _parent;

        //***************
        //* C O N S T *
        //***************
        #region constructor
        public ModelFibuAbgleichBarcodeKost2()
        {
            this.AktEinstellungen = new DataFibuAuswertungEinstellungen();
            this._tableMain = new List<DataDmsDocumentKurzform>();
            // TableMain starts empty but not null, so bindings and Count work before the first
            // refresh.
            this.TableMain = new RadObservableCollection<DataDmsDocumentKurzform>();
        }
        #endregion

        //***************
        //* M E T H O D S *
        //***************
        #region methods
        public void BeginRefresh()
        {
            // Any other action leaves both lists untouched, here and in EndRefresh.
            if (this.BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                // The list is cleared before the guards, so every early return below leaves it
                // empty, and EndRefresh then empties the bound collection as well.
                this._tableMain.Clear();
                MySession.VerifyDatevLoaded();

                // Without settings, or without AbgleichBarcodesKost2 in them, no request is sent.
                if (this.AktEinstellungen == null || this.AktEinstellungen.AbgleichBarcodesKost2 == null)
                {
                    return;
                }

                // DateTime.MinValue means no start date has been chosen. The mandant's last
                // booking date is used instead and written into the settings, so later refreshes
                // and the export see the same date.
                if (this.AktEinstellungen.DatumVon == DateTime.MinValue)
                {
                    var stamm = MySession.AktMandant.DatevReweStamm;
                    this.AktEinstellungen.DatumVon = stamm.LetztesBuchungsdatum;
                }

                // Only a start period is set, with no end date. IsNichtAusgeziffert is always
                // false for this command.
                var request = new FibuRequest
                {
                    PeriodeVon = this.AktEinstellungen.DatumVon,
                    Bereiche = this.AktEinstellungen.Bereiche,
                    IsNichtAusgeziffert = false,
                    FibuAuswertungEinstellungenLfdNr = this.AktEinstellungen.PrimaryKey
                };

                var result = WebApiFibu.Execute(FibuRequest.eCommand.SelectBarcodesFromKost2, request);

                // A missing result or a missing document list leaves the staging list empty.
                if (result == null || result.DmsDocumenteKurzform == null)
                {
                    return;
                }

                this._tableMain.AddRange(result.DmsDocumenteKurzform);
            }
        }

        public void EndRefresh()
        {
            if (this.BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen)
            {
                this.TableMain.Clear();
                this.TableMain.AddRange(this._tableMain);
            }
        }

        /// <summary>
        /// Writes the staged documents to an xlsx file at the given path. It uses the same settings
        /// guard as BeginRefresh, so with no settings or no AbgleichBarcodesKost2 nothing is
        /// written and no message appears.
        /// </summary>
        public void ExportExcel(string dateiname)
        {
            if (this.AktEinstellungen == null || this.AktEinstellungen.AbgleichBarcodesKost2 == null)
            {
                return;
            }

            try
            {
                var excel = new ModelFibuAbgleichBarcodeKost2Excel
                {
                    AktEinstellungen = this.AktEinstellungen,
                    TableDokumente = this._tableMain
                };

                // The success alert appears only after Save returns. Any exception from building
                // or saving the workbook goes to the error dialog instead.
                excel.ExportBuchungen().Save(dateiname, SaveOptions.XlsxDefault);
                MyRadWindow.Alert("GlobalMessage-DatenGespeichert", false, null);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }


        #endregion

        //***************
        //* P R O P E R T I E S *
        //***************
        #region properties
        private RadObservableCollection<DataDmsDocumentKurzform> _tableMain1;

        public RadObservableCollection<DataDmsDocumentKurzform> TableMain
        {
            get { return _tableMain1; }
            set { this.SetProperty(ref _tableMain1, value, "TableMain"); }
        }

        public PageFibuAbgleichBarcodeKost2 Parent
        {
            get { return _parent; }
            set { this.SetProperty(ref _parent, value, "Parent"); }
        }

        /// <summary>
        /// Returns the same refresh action as MandantChangedAction, so a settings change or a
        /// mandant change reloads the list in the same way.
        /// </summary>
        public MyPageBackgroundWorker.eAction EinstellungenChangedAction
        {
            get { return MyPageBackgroundWorker.eAction.RefreshAuswertungen; }
        }

        public MyPageBackgroundWorker.eAction MandantChangedAction
        {
            get { return MyPageBackgroundWorker.eAction.RefreshAuswertungen; }
        }

        public MyPageBackgroundWorker.eAction BackgroundAction
        {
            get { return this._backgroundAction; }
            set { this.SetProperty(ref this._backgroundAction, value, "BackgroundAction"); }
        }

        public DataFibuAuswertungEinstellungen AktEinstellungen
        {
            get { return _aktEinstellungen; }
            set { this.SetProperty(ref _aktEinstellungen, value, "AktEinstellungen"); }
        }

        #endregion
    }

}
