/*
 * Creates a Mappe for time-card import in the chosen Zeitraum, uploads a file to it and lists the
 * DMS documents the server returns. Init must run first, since imports return at once while
 * AktMappe's number is below 1. Each upload also carries the IsPrueflaufOhneSpeichern flag.
 * TableDmsDocuments holds the documents from the latest successful upload.
 */
using drateTro.Global;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using System;
using System.IO;
using Telerik.Windows.Data;

namespace drateTro.LohnMonatserfassungBetaModel {
    public class ModelLohnMonatserfassungBetaImportZeitkarte : BindableBase {
        MyZugriffsrechte _zugriffsrechte;

        /// <summary>
        /// Starts as true; its current value is sent with every upload as QueryParamBool1, and
        /// SetProperty lets a bound view change it.
        /// </summary>
        private Boolean _isPrueflaufOhneSpeichern = true;
        public Boolean IsPrueflaufOhneSpeichern {
            get { return _isPrueflaufOhneSpeichern; }
            set { SetProperty(ref _isPrueflaufOhneSpeichern, value); }
        }

        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }
        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }
        public int TemplateLfdNr { get; set; }
        /// <summary>
        /// Getter-only, so bindings keep one collection instance that is cleared and refilled
        /// rather than replaced.
        /// </summary>
        public RadObservableCollection<DataDmsDocumentLohn> TableDmsDocuments { get; }

        public DlgLohnMonatserfassungBetaImportZeitkarte Parent { get; set; }

        public ModelLohnMonatserfassungBetaImportZeitkarte() {
            AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            TemplateLfdNr = 0;
            _zugriffsrechte = new MyZugriffsrechte();
            TableDmsDocuments = new RadObservableCollection<DataDmsDocumentLohn>();
        }

        public void Init() {
            var request = new LohnRequest() { LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr };
            request.QueryParamKey1 = TemplateLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungZeitkarten, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }

        public void ImportMonatsdaten(string dateiname) {
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1) {
                return;
            }
            if (System.IO.File.Exists(dateiname)) {
                byte[] contentDateinname = File.ReadAllBytes(dateiname);
                LohnRequest request = new LohnRequest();
                request.QueryParamBool1 = IsPrueflaufOhneSpeichern;
                request.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
                request.Content = contentDateinname;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungZeitkarten, request);
                // On error, the alert is shown and the method returns, leaving TableDmsDocuments
                // with the documents of the previous successful upload.
                if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler) {
                    string fehlermeldungText = String.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                    new UserControls.MyBridalorAlert(MyGlobal.GetTranslation("Global-Fehler"), result.Fehlermeldung.ToString() + "\n" + fehlermeldungText, Parent).ShowDialog();
                    return;
                } if (result?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler) {
                    // Cleared on success even when the response holds no documents, so an empty
                    // response empties the list.
                    TableDmsDocuments.Clear();
                    // The Count check also covers a null DmsDocuments, which yields null and
                    // compares as false.
                    if (result?.DmsDocuments?.Count > 0) {
                        TableDmsDocuments.AddRange(result.DmsDocuments);
                    }
                }
            }
        }

        public void OnPageExit() {
        }
    }
}
