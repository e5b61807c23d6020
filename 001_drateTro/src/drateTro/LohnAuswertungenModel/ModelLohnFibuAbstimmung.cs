/*
 * Loads the FibuAbstimmung evaluation starting at PeriodeVon from the web API and lets the user
 * save the file sent with it. BeginRefresh sends the request, asks for an Excel file, and keeps
 * the answer in _result. EndRefresh then copies its rows into TableBuchungen and its settings into
 * AktEinstellungen2, so it must run after BeginRefresh with the same BackgroundAction. Export
 * writes the file bytes of the last answer.
 */
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.Global;
using drateTro.TelerikExtensions;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using System;
using System.IO;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyLohnAuswertungenPage;
using drateTro.WebApi;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnFibuAbstimmung : BindableBase, IMyLohnAuswertungenModel
    {
        public ModelLohnFibuAbstimmung()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            AktEinstellungen2 = new DataLohnAuswertungEinstellungenFibuAbstimmung();
            TableBuchungen = new RadObservableCollection<DataLohnAuswertungFibuAbstimmung>();

            // Starts at the current date and time, and BeginRefresh sends this value as DatumVon.
            PeriodeVon = DateTime.Now;
        }

        //-----------------------------------
        //-----------------------------------
        //-----------------------------------

        private DateTime _periodeVon;
        public DateTime PeriodeVon
        {
            get => _periodeVon;
            set => SetProperty(ref _periodeVon, value);
        }

        public eAction BackgroundAction { get; set; }
        public RadObservableCollection<DataLohnAuswertungFibuAbstimmung> TableBuchungen { get; set; }
        public DataLohnAuswertungEinstellungen AktEinstellungen { get; set; }
        public DataLohnAuswertungEinstellungenFibuAbstimmung AktEinstellungen2 { get; set; }
        public PageLohnAuswertungenFibuAbstimmung ParentPage { get; set; }

        public DataLohnLuGMandant LohnLuGMandant { get; set; }

        /// <summary>
        /// Answer of the last BeginRefresh, read by both EndRefresh and Export.
        /// </summary>
        private LohnResult _result;

        public void BeginRefresh()
        {
            // Cleared first, so Export has nothing to write after a BeginRefresh with any other
            // action.
            _result = null;

            if (BackgroundAction == eAction.RefreshAuswertungen)
            {
                LohnRequest _request = new LohnRequest()
                {
                    IsCreateExcelFile = true,
                };

                _request.DatumVon = PeriodeVon;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAuswertungenFibuAbstimmung, _request);
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction == eAction.RefreshAuswertungen)
            {
                TableBuchungen.Replace(_result.LohnAuswertungFibuAbstimmung);
                AktEinstellungen2.CopyFrom(_result.LohnAuswertungEinstellungenFibuAbstimmung);
            }
        }

        public void Export(string dateiname)
        {
            // Returns quietly when no refresh has run or the answer carried no file.
            if (_result?.Content == null)
            {
                return;
            }
            try
            {
                File.WriteAllBytes(dateiname, _result.Content);
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }
    }
}
