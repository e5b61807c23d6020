/*
 * Backs the grid of monthly pre-entry documents for one container. It holds the document and
 * keyword tables, the lock flags and the employee list, and turns grid actions into requests
 * through WebApiLohn. Each action checks the lock flags and, where relevant, the document's own
 * state, then sends one command per affected document. Most actions then reload the table through
 * Refresh, which asks the server for the container's documents under the current AktFilter. The
 * edit, history, period and employee dialogs are modal, so a reload runs only after they close.
 * The hosting control sets Parent, the employee list and the header values that these actions
 * read.
 */
using drateTro.Global;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumenttyp;
using static privoRo.Lohn.DataLohnMonatsdatenVorerfassungMitarbeiterDialog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls
{
    public class MySalaryFileControlModelNeu : BindableBase
    {
        public MySalaryFileControlModelNeu()
        {
            IsReadOnly = false;
            IsMonatFestgeschrieben = false;
            // The default comes from the session: a user signed in with a client identification
            // starts as not a firm employee. The control's IsKanzleimitarbeiter property can
            // overwrite this later.
            IsKanzleimitarbeiter = !MySession.IsUserMandantenkennung;
            // The collections are created once here. The control fills them in place and Refresh
            // calls Replace on this same instance, so bindings keep pointing at one collection.
            TableDokumente = new RadObservableCollection<DataDmsDocumentLohn>();
            TableStichworte = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
            AktFilter = new DataBridalorStichwortFilter();
        }

        public int MandantMitarbeiterLfdNr
        {
            get { return _mandantMitarbeiterLfdNr; }
            set { SetProperty(ref _mandantMitarbeiterLfdNr, value); }
        }

        public MyGlobalEnums.eFeldStatus FeldStatusDefault
        {
            get { return _feldStatusDefault; }
            set { SetProperty(ref _feldStatusDefault, value); }
        }

        public bool IsMonatFestgeschrieben
        {
            get { return _isMonatFestgeschrieben; }
            // IsReadWrite has no field of its own and is computed from this flag and IsReadOnly,
            // which is why its name is passed into SetPropertyEx here and in the IsReadOnly
            // setter.
            set { SetPropertyEx(ref _isMonatFestgeschrieben, value, nameof(IsReadWrite), null, null, "IsMonatFestgeschrieben"); }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite), null, null, "IsReadOnly"); }
        }

        public bool IsKanzleimitarbeiter
        {
            get { return _isKanzleimitarbeiter; }
            set { SetProperty(ref _isKanzleimitarbeiter, value); }
        }

        public int LohnMonatsdatenVorerfassungContainerLfdNr
        {
            get { return _lohnMonatsdatenVorerfassungContainerLfdNr; }
            set { SetProperty(ref _lohnMonatsdatenVorerfassungContainerLfdNr, value); }
        }

        public bool IsReadWrite
        {
            // True only when neither flag is set; for example, IsReadOnly false with
            // IsMonatFestgeschrieben true gives false.
            get { return !IsReadOnly && !IsMonatFestgeschrieben; }
        }

        public string Mitarbeitername
        {
            get { return _mitarbeitername; }
            set { SetProperty(ref _mitarbeitername, value); }
        }

        // wird nur in der Oberfläche gesetzt
        public MySalaryFileControlNeu Parent { get; set; }

        /// <summary>
        /// Löscht die in der Selektion hinzugefügten Dokumente nach Rückfrage
        /// </summary>
        /// <param name="e">Selection-Ereignisdatensatz</param>
        public void OnDeleteClick(System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Records whether at least one deletion was sent, so the table is reloaded once after
            // the loop instead of once per document.
            bool recreateList = false;

            // Only the items newly added to the selection by this event are handled, each cast to
            // DataDmsDocumentLohn.
            foreach (DataDmsDocumentLohn doc in e.AddedItems)
            {
                if (doc == null)
                {
                    continue;
                }

                // Processed documents, a locked month, a locked document and read-only mode are
                // all skipped without asking the user.
                if (doc.FeldStatus == MyGlobalEnums.eFeldStatus.Verarbeitet || IsMonatFestgeschrieben ||
                    IsReadOnly || doc.IsFestgeschrieben)
                {
                    continue;
                }

                // The question is asked per document, so a selection that adds three deletable
                // documents asks up to three times; declining skips only that one document.
                if (MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen", false, null))
                {
                    // Löschung am Server vornehmen und Liste neu bestücken
                    var pars = new LohnRequest
                    {
                        LohnPersonalakteDatei = doc,
                    };

                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMonatsdatenVorerfassungDatei, pars);
                    recreateList = true;
                }
            }

            if (recreateList)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Öffnet den Dialog für ein neues Dokument und lädt danach die Liste neu
        /// </summary>
        public void OnNewDocumentClick()
        {
            var dlg = new DlgSalaryFileEditDocument(new ModelSalaryFileEditDokument(TableStichworte)
            {
                Mitarbeitername = Mitarbeitername,
                LohnMonatsdatenVorerfassungContainerLfdNr = LohnMonatsdatenVorerfassungContainerLfdNr
            });

            dlg.ShowDialog();
            // The table is reloaded whether or not the dialog saved anything.
            Refresh();
        }

        /// <summary>
        /// Schaltet den Feldstatus der ausgewählten Dokumente weiter und speichert ihn am Server
        /// </summary>
        /// <param name="e">Selection-Ereignisdatensatz</param>
        public void OnFeldStatusClick(System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataDmsDocumentLohn doc in e.AddedItems)
            {
                // Unlike deletion, a locked document is not excluded here; only nulls and the two
                // lock flags stop the loop.
                if (doc == null || IsMonatFestgeschrieben || IsReadOnly)
                {
                    continue;
                }

                // wenn KanzleiMitarbeiter dann dürfen auch die Freigegebenen Daten gesetzt werden
                if (!MySession.IsUserMandantenkennung || doc.FeldStatus != MyGlobalEnums.eFeldStatus.Verarbeitet)
                {
                    // The cycle depends on this model flag, not on the session. For firm employees
                    // it runs Unbekannt to NichtFreigegeben to Fehlerhaft to Freigegeben to
                    // Verarbeitet and back to NichtFreigegeben, so a Freigegeben document clicked
                    // twice passes Verarbeitet and ends at NichtFreigegeben.
                    if (IsKanzleimitarbeiter)
                    {
                        switch (doc.FeldStatus)
                        {
                            case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                                doc.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                                break;
                            case MyGlobalEnums.eFeldStatus.Unbekannt:
                                doc.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                                break;
                            case MyGlobalEnums.eFeldStatus.Freigegeben:
                                doc.FeldStatus = MyGlobalEnums.eFeldStatus.Verarbeitet;
                                break;
                            case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                                doc.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                                break;
                            case MyGlobalEnums.eFeldStatus.Verarbeitet:
                                doc.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                                break;
                        }
                    }
                    else
                    {
                        // Without the firm role the cycle skips Verarbeitet: Freigegeben goes back
                        // to NichtFreigegeben. A status with no case here, such as Verarbeitet,
                        // stays as it is but is still sent.
                        switch (doc.FeldStatus)
                        {
                            case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                                doc.FeldStatus = MyGlobalEnums.eFeldStatus.Freigegeben;
                                break;
                            case MyGlobalEnums.eFeldStatus.Unbekannt:
                                doc.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                                break;
                            case MyGlobalEnums.eFeldStatus.Freigegeben:
                                doc.FeldStatus = MyGlobalEnums.eFeldStatus.NichtFreigegeben;
                                break;
                            case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                                doc.FeldStatus = MyGlobalEnums.eFeldStatus.Fehlerhaft;
                                break;
                        }
                    }

                    // Änderung am Server vornehmen
                    var pars = new LohnRequest
                    {
                        LohnPersonalakteDatei = doc,
                    };

                    // The document object is changed in place before the request, and the table is
                    // not reloaded afterwards, so the local object already holds the new status.
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungDateiFeldStatus, pars);
                }
            }
        }

        /// <summary>
        /// Öffnet das Dokument zur Bearbeitung und lädt danach die Liste neu
        /// </summary>
        /// <param name="doc">Selektierte Doppelklick-Datei</param>
        public void OnMouseDoubleClick(DataDmsDocumentLohn doc)
        {
            var model = new ModelSalaryFileEditDokument(TableStichworte)
            {
                Mitarbeitername = Mitarbeitername,
                LohnMonatsdatenVorerfassungContainerLfdNr = LohnMonatsdatenVorerfassungContainerLfdNr
            };

            // SelectDocument puts the activated document into the dialog model, and the shared
            // keyword table gives the dialog the same keywords as this control.
            model.SelectDocument(doc);
            var dlg = new DlgSalaryFileEditDocument(model);

            dlg.ShowDialog();
            Refresh();
        }

        /// <summary>
        /// Tabelle Dokumente erneut laden
        /// </summary>
        void Refresh()
        {
            // The current filter object is sent along, so the reloaded table keeps whatever
            // filtering the control last copied into AktFilter.
            var pars = new LohnRequest
            {
                LohnMonatsdatenVorerfassungContainerLfdNr = LohnMonatsdatenVorerfassungContainerLfdNr,
                IsSelectDokumente = true,
                BridalorStichwortFilter = AktFilter, // das aktuelle Filter-Objekt mitsenden
            };

            var parsOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungMappeDokumente, pars);
            // If the request returns null, the null-conditional passes null on to Replace instead
            // of throwing here.
            TableDokumente.Replace(parsOut?.DmsDocuments);
        }

        /// <summary>
        /// Shows the change history of one document in a modal dialog owned by the hosting control.
        /// It only reads, so no lock flag is checked and nothing is reloaded.
        /// </summary>
        internal void HistorieAnzeigen(DataDmsDocumentLohn dmsDocumentLohn)
        {
            var pars = new LohnRequest
            {
                LohnPersonalakteDatei = dmsDocumentLohn
            };
            var parsOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungDateiHistorie, pars);

            var dlg = new DlgLohnMonatsdatenHistory(parsOut)
            {
                Owner = Parent,
            };

            dlg.ShowDialog();
        }

        public void MonatAendern(DataDmsDocumentLohn dmsDocumentLohn)
        {
            if (IsMonatFestgeschrieben || IsReadOnly)
                return;

            // An empty request fetches the selectable periods; without them the action ends before
            // any dialog opens.
            var pars = new LohnRequest { };
            var parsOut = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenZeitraumAendern, pars);
            if (parsOut?.LohnMonatsdatenVorerfassungMainShort == null) return;

            var dlg = new drateTro.LohnPages.DlgLohnMonatserfassungZeitraumAendern(parsOut.LohnMonatsdatenVorerfassungMainShort);
            dlg.ShowDialog();
            // DateTime.MinValue in AktZeitraum means no period was chosen, and the document stays
            // unchanged.
            if (dlg.AktZeitraum == DateTime.MinValue) return;

            // The new period is written into the local document first, so the request carries the
            // document with the changed field.
            dmsDocumentLohn.ZeitraumMonatserfassung = dlg.AktZeitraum;
            pars = new LohnRequest
            {
                LohnPersonalakteDatei = dmsDocumentLohn,
            };

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenZeitraumAendern, pars);
            Refresh();
        }

        internal void MitarbeiterAendern(DataDmsDocumentLohn dataDmsDocumentLohn)
        {
            if (IsMonatFestgeschrieben || IsReadOnly)
                return;

            // ListMitarbeiter is assigned only through SetTableMitarbeiter. A missing name becomes
            // an empty label, so every employee still appears as an entry.
            var lCombobox = ListMitarbeiter.Select(x => new DataComboboxAuswahl<int>()
            {
                Wert = x.InternetMandantMitarbeiterLfdNr,
                Bezeichnung = x.Mitarbeitername ?? "",
            }).ToList();
            var dlg = new drateTro.UserControls.DlgGenericAuswahl<DataComboboxAuswahl<int>>(
                MyGlobal.GetTranslation("GlobalHeader-WertWaehlen"), lCombobox, 900, 800);

            // ShowDialog returns a nullable bool, and null counts as cancel; in that case nothing
            // is sent or reloaded.
            if (dlg.ShowDialog() ?? false)
            {
                var pars = new LohnRequest { };

                // A missing selection gives null, and null > 0 is false, so only a chosen employee
                // with a positive number is sent. The table is still reloaded once the dialog was
                // confirmed.
                if (dlg.SelectedItem?.Wert > 0)
                {
                    dataDmsDocumentLohn.MandantMitarbeiterLfdNr = dlg.SelectedItem.Wert;
                    pars.LohnPersonalakteDatei = dataDmsDocumentLohn;
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenMitarbeiterAendern, pars);
                }

                Refresh();
            }
        }

        /// <summary>
        /// Called by the control's constructor that takes the list; without that call
        /// ListMitarbeiter stays null.
        /// </summary>
        internal void SetTableMitarbeiter(List<DataMitarbeiter> listMitarbeiter)
        {
            ListMitarbeiter = listMitarbeiter;
        }

        private int _mandantMitarbeiterLfdNr;

        private int _lohnMonatsdatenVorerfassungContainerLfdNr;
        private MyGlobalEnums.eFeldStatus _feldStatusDefault;
        private bool _isMonatFestgeschrieben;
        private bool _isReadOnly;
        private bool _isKanzleimitarbeiter;
        private string _mitarbeitername;
        /// <summary>
        /// The control's AktFilter property copies into this instance rather than replacing it, and
        /// Refresh sends it with every reload.
        /// </summary>
        public DataBridalorStichwortFilter AktFilter { get; set; }
        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableStichworte { get; set; }
        public RadObservableCollection<DataDmsDocumentLohn> TableDokumente { get; set; }
        /// <summary>
        /// The private setter leaves SetTableMitarbeiter as the only way to assign the list.
        /// </summary>
        public List<DataMitarbeiter> ListMitarbeiter { get; private set; }
    }
}
