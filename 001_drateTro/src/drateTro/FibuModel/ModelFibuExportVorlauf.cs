/*
 * Holds the bindable state for browsing a client's batches (Vorläufe). InitMandant loads the
 * account mapping and the fiscal years for the session's current client. RefreshVorlaeufe then
 * loads the batches of the fiscal year the user selects. The lists are created once in the
 * constructor and refilled in place, so views bound to them keep the same collection objects.
 */
using drateTro.Global;
using privoRo.DatevReweData;
using static privoRo.DatevReweData.XmlDatevReweStamm;
using privoRo.Fibu;
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;
using drateTro.Session;
using drateTro.WebApi;
using Newtonsoft.Json;
using System.Reflection.Emit;

namespace drateTro.FibuModel {
    public class ModelFibuExportVorlauf : BindableBase {
        #region "Private member"

        private DataFibuKontenueberleitung _aktKontenueberleitung;
        private ModelStammdaten<DataFibuKontenueberleitung> _fibuKontenueberleitung;
        private RadObservableCollection<XmlDatevReweStammWirtschaftsjahr> _tableWirtschaftsjahre;
        private RadObservableCollection<DataIrwStapel> _tableVorlaeufe;
        private DateTime _wirtschaftsjahrVon;
        #endregion

        public ModelFibuExportVorlauf() {
            TableWirtschaftsjahre = new RadObservableCollection<XmlDatevReweStammWirtschaftsjahr>();
            TableVorlaeufe = new RadObservableCollection<DataIrwStapel>();

            FibuKontenueberleitung = new ModelStammdaten<DataFibuKontenueberleitung>();

            AktKontenueberleitung = new DataFibuKontenueberleitung();
        }

        /// <summary>
        /// Only the client's first mapping is copied into AktKontenueberleitung; with none it stays
        /// cleared. It is filled with CopyFrom rather than replaced, so the bound object stays the
        /// same. The fiscal-year list stays empty when the reply or its list is null.
        /// </summary>
        public void InitMandant() {
            TableWirtschaftsjahre.Clear();
            AktKontenueberleitung.Clear();
            FibuKontenueberleitung.SelectAll(MySession.AktMandant.MandantLfdNr);
            if (FibuKontenueberleitung.Table.Count > 0) {
                AktKontenueberleitung.CopyFrom(FibuKontenueberleitung.Table.First());
            }

            var result = WebApiFibu.Execute(FibuRequest.eCommand.SelectWirtschaftsjahre);
            if (result != null) {
                if (result.Wirtschaftsjahre != null) {
                    TableWirtschaftsjahre.AddRange(result.Wirtschaftsjahre);
                }
            }
        }

        /// <summary>
        /// The selected row arrives as object. A null or any other type leaves the batch list
        /// empty, and only the date part of the year's start is sent as PeriodeVon.
        /// </summary>
        public void RefreshVorlaeufe(object item) {
            TableVorlaeufe.Clear();

            var wjx = item as XmlDatevReweStammWirtschaftsjahr;
            if (wjx == null) {
                return;
            }

            FibuRequest q = new();
            q.PeriodeVon = wjx.WirtschaftsjahrVon.Date;

            var result = WebApiFibu.Execute(FibuRequest.eCommand.SelectDatevVorlaeufe, q);
            if (result != null && result.ListeVorlaeufe != null) {
                TableVorlaeufe.AddRange(result.ListeVorlaeufe);
            }
        }

        public void ExportExcel(string dateiname) {
        }

        #region "Properties"

        public DataFibuKontenueberleitung AktKontenueberleitung {
            get { return _aktKontenueberleitung; }
            set { SetProperty(ref _aktKontenueberleitung, value); }
        }
        public ModelStammdaten<DataFibuKontenueberleitung> FibuKontenueberleitung {
            get { return _fibuKontenueberleitung; }
            set { SetProperty(ref _fibuKontenueberleitung, value); }
        }
        public RadObservableCollection<XmlDatevReweStammWirtschaftsjahr> TableWirtschaftsjahre {
            get { return _tableWirtschaftsjahre; }
            set { SetProperty(ref _tableWirtschaftsjahre, value); }
        }
        public RadObservableCollection<DataIrwStapel> TableVorlaeufe {
            get { return _tableVorlaeufe; }
            set { SetProperty(ref _tableVorlaeufe, value); }
        }
        public DateTime WirtschaftsjahrVon {
            get { return _wirtschaftsjahrVon; }
            set { SetProperty(ref _wirtschaftsjahrVon, value); }
        }
        #endregion
    }
}
