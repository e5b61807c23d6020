/*
 * Shows a workflow task in which an employee asks to add, change or delete a child record, and
 * lets the payroll user save or discard it. The constructor builds Save and Discard buttons.
 * BeginRefresh sends a load or save request to the payroll web API and stores the reply in Result,
 * which EndRefresh then reads, so for each action BeginRefresh has to run first. For a load,
 * EndRefresh copies the reply into the held objects, builds one comparison row per known child
 * field, attaches the first inbox document and sets the header text. Save is enabled only once a
 * valid document category is chosen whenever uploaded documents are shown.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Mitarbeiterportal;
using static privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges;
using privoRo.Lohn.Workflow;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowMitarbeiterstammdatenKinderGeaendert : ModelLohnAufgabenAenderungenBase
    {
        private bool _isAlterWertVisible;
        private bool _isNeuerWertVisible;
        private DataMitarbeiterportalMitarbeiterstammdaten _mitarbeiterStammdaten;
        private DataLohnMandantMitarbeiterStammClient _mandantMitarbeiterStammClient;
        private string _headerDescription;

        /// <summary>
        /// Holds the choice lists (gender, child kind, country names) that feed the combo box rows
        /// built in EndRefresh.
        /// </summary>
        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient
        {
            get { return _mandantMitarbeiterStammClient; }
            set { SetProperty(ref _mandantMitarbeiterStammClient, value); }
        }
        /// <summary>
        /// Holds the requested child change; BeginRefresh sends it with every request and
        /// EndRefresh refills it in place from the reply.
        /// </summary>
        public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten
        {
            get { return _mitarbeiterStammdaten; }
            set { SetProperty(ref _mitarbeiterStammdaten, value); }
        }

        /// <summary>
        /// Set in EndRefresh: false only when the request adds a new child, since such a request
        /// has no old value to show.
        /// </summary>
        public bool IsAlterWertVisible
        {
            get { return _isAlterWertVisible; }
            set { SetProperty(ref _isAlterWertVisible, value); }
        }

        /// <summary>
        /// Set in EndRefresh: false only when the request deletes a child; for KindUpdate both
        /// value columns show.
        /// </summary>
        public bool IsNeuerWertVisible
        {
            get { return _isNeuerWertVisible; }
            set { SetProperty(ref _isNeuerWertVisible, value); }
        }

        /// <summary>
        /// Chosen in EndRefresh from the change kind, with MitarbeiterName filled into the
        /// translated template.
        /// </summary>
        public string HeaderDescription
        {
            get { return _headerDescription; }
            set { SetProperty(ref _headerDescription, value); }
        }
        public ModelWorkflowMitarbeiterstammdatenKinderGeaendert(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            // These objects are created once and later filled with CopyFrom instead of being
            // replaced, so EndRefresh always has targets to copy into.
            AenderungsZeilen = new RadObservableCollection<ModelAenderungsElement>();
            MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
            MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
            // The button list is emptied so that only Save, bound to CommandSave, and Discard,
            // wired to ResetButton_Click, appear, in that order.
            DynamicButtons.Clear();
            RadButton btnSave = CreateCustomButton(Global.MyGlobal.GetTranslation("GlobalHeader-Speichern"), true);
            btnSave.Command = CommandSave;
            RadButton btnReset = CreateCustomButton(Global.MyGlobal.GetTranslation("GlobalHeader-AenderungenVerwerfen"), false);
            btnReset.Click += ResetButton_Click;
            btnReset.Width = 180;
            DynamicButtons.Add(btnSave);
            DynamicButtons.Add(btnReset);
        }
        /// <summary>
        /// Asks for confirmation and then sends a remove request with the current task and
        /// document; the reply is not read, and the task list is refreshed afterwards.
        /// </summary>
        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            if (TelerikExtensions.MyRadWindow.Confirm("GlobalQuestion-AenderungenVerwerfen", false, null))
            {
                LohnRequest request = new LohnRequest();
                request.WorkflowAufgabe = this.AktAufgabe;
                request.LohnPersonalakteDatei = this.Document;
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenKinderAendernWorkflow, request);
                RefreshData(eAction.RefreshAufgaben);
            }
        }
        public override void BeginRefresh(eAction action)
        {
            base.BeginRefresh(action);
            LohnRequest request = new LohnRequest();
            request.WorkflowAufgabe = AktAufgabe;
            request.MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten;
            switch (action)
            {
                // LoadAufgabe sends the task plus the current change data. SaveAufgabe also adds
                // Document. Any other action sends nothing and leaves Result as it was.
                case eAction.LoadAufgabe: Result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalStammdatenKinderAendernWorkflow, request); break;
                case eAction.SaveAufgabe: request.LohnPersonalakteDatei = Document; Result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenKinderAendernWorkflow, request); break;
                default: break;
            }
        }
        public override void EndRefresh(eAction action)
        {
            if (action == eAction.LoadAufgabe)
            {
                // The rows are cleared first so that reloading the task does not append a second
                // set of rows.
                AenderungsZeilen.Clear();
                AktAufgabe.CopyFrom(Result?.WorkflowAufgabe);
                MitarbeiterportalMitarbeiterstammdaten.CopyFrom(Result?.MitarbeiterportalMitarbeiterstammdaten);
                MandantMitarbeiterStammClient.CopyFrom(Result?.MandantMitarbeiterStammClient);
                // A missing field list becomes an empty list, so the lookups and the loop below
                // simply find nothing and no rows are added.
                var felder = MitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert ?? new System.Collections.Generic.List<DataPersonalakteFeld>();
                // SingleOrDefault yields null when no field has this name and throws if two fields
                // share it, so each of these names may appear at most once in the list.
                DataPersonalakteFeld geschlecht = felder.SingleOrDefault(a => a.Feldname == "GlobalHeader-KindGeschlecht");
                DataPersonalakteFeld kindart = felder.SingleOrDefault(a => a.Feldname == "GlobalHeader-KindArt");
                IsAlterWertVisible = MitarbeiterportalMitarbeiterstammdaten.ArtAenderung != DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.KindNeu;
                IsNeuerWertVisible = MitarbeiterportalMitarbeiterstammdaten.ArtAenderung != DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.KindLoeschen;
                // Each changed field becomes one row. Name fields get plain values, gender and
                // child kind get a combo list with the new value taken from WertInt, and date
                // fields take WertDatum. Field names not listed below are skipped.
                foreach (var item in felder)
                {
                    switch (item.Feldname)
                    {
                        case "GlobalHeader-KindFamilienname":
                        case "GlobalHeader-KindVorname":
                            AenderungsZeilen.Add(new ModelAenderungsElement()
                            {
                                FeldName = item.Feldname,
                                DisplayFeldName = Global.MyGlobal.GetTranslation(item.Feldname),
                                AlterWert = item.WertAlt,
                                AngefragterWert = item.WertAngefordert,
                                NeuerWert = item.WertNeu,
                                ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeStaatsnameWohnort),
                            });
                            break;
                        // The values here come from the entry found by SingleOrDefault above,
                        // which is the same field as item because the name is unique.
                        case "GlobalHeader-KindGeschlecht":
                            AenderungsZeilen.Add(new ModelAenderungsElement()
                            {
                                FeldName = item.Feldname,
                                DisplayFeldName = Global.MyGlobal.GetTranslation(item.Feldname),
                                AlterWert = item.WertAlt,
                                AngefragterWert = geschlecht.WertAngefordert,
                                NeuerWert = geschlecht?.WertInt,
                                ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeGeschlecht),
                            });
                            break;
                        case "GlobalHeader-KindArt":
                            AenderungsZeilen.Add(new ModelAenderungsElement()
                            {
                                FeldName = item.Feldname,
                                DisplayFeldName = Global.MyGlobal.GetTranslation(item.Feldname),
                                AlterWert = item.WertAlt,
                                AngefragterWert = kindart.WertAngefordert,
                                NeuerWert = kindart?.WertInt,
                                ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeKinderart)
                            });
                            break;
                        case "GlobalHeader-KindGeburtsdatum":
                        case "GlobalHeader-KindVoraussichtlicheEntbindung":
                        case "GlobalHeader-NachweiserbringungAm":
                            AenderungsZeilen.Add(new ModelAenderungsElement()
                            {
                                FeldName = item.Feldname,
                                DisplayFeldName = Global.MyGlobal.GetTranslation(item.Feldname),
                                AlterWert = item.WertAlt,
                                AngefragterWert = item.WertAngefordert,
                                NeuerWert = item?.WertDatum
                            });
                            break;
                        // Both consideration dates get the same tooltip text; otherwise they are
                        // built like the other date rows.
                        case "GlobalHeader-ErsteBeruecksichtigung":
                            AenderungsZeilen.Add(new ModelAenderungsElement()
                            {
                                FeldName = item.Feldname,
                                DisplayFeldName = Global.MyGlobal.GetTranslation(item.Feldname),
                                AlterWert = item.WertAlt,
                                AngefragterWert = item.WertAngefordert,
                                NeuerWert = item?.WertDatum,
                                HasTooltip = true,
                                TooltipText = Global.MyGlobal.GetTranslation("GlobalHeader-BeruecksichtungNurInSonderfaellen")
                            });
                            break;
                        case "GlobalHeader-LetzteBeruecksichtigung":
                            AenderungsZeilen.Add(new ModelAenderungsElement()
                            {
                                FeldName = item.Feldname,
                                DisplayFeldName = Global.MyGlobal.GetTranslation(item.Feldname),
                                AlterWert = item.WertAlt,
                                AngefragterWert = item.WertAngefordert,
                                NeuerWert = item?.WertDatum,
                                HasTooltip = true,
                                TooltipText = Global.MyGlobal.GetTranslation("GlobalHeader-BeruecksichtungNurInSonderfaellen")
                            });
                            break;
                        default:
                            break;
                    }
                }
                // Runs after the rows are built and before the header and the Save state are set,
                // because CanExecuteCommandSave reads SelectedKategorie, which is set there.
                LoadKinderDokumente();
                // Uploaded documents are shown or hidden according to the UploadKinder value of
                // the reply's employee data workflow.
                ShowUploadedDocuments = IsUploadedDocumentsVisible(Result?.WorkflowStammdatenpflegeMitarbeiter?.UploadKinder);
                // If the change kind is null or any other value, the default branch runs and
                // HeaderDescription keeps its earlier text.
                switch (MitarbeiterportalMitarbeiterstammdaten?.ArtAenderung)
                {
                    case DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.KindNeu:
                        HeaderDescription = string.Format(Global.MyGlobal.GetTranslation("GlobalHeader-StammdatenaenderungNeuesKind"), MitarbeiterName);
                        break;
                    case DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.KindUpdate:
                        HeaderDescription = string.Format(Global.MyGlobal.GetTranslation("GlobalHeader-StammdatenaenderungKindUpdate"), MitarbeiterName);
                        break;
                    case DataMitarbeiterportalMitarbeiterstammdaten.eArtAenderung.KindLoeschen:
                        HeaderDescription = string.Format(Global.MyGlobal.GetTranslation("GlobalHeader-StammdatenaenderungKindLoeschen"), MitarbeiterName);
                        break;
                    default:
                        break;
                }
                // Save availability depends on ShowUploadedDocuments and SelectedKategorie, both
                // set just above, so the command is asked to re-check it.
                CommandSave?.InvalidateCanExecute();
            }
            else if (action == eAction.SaveAufgabe)
            {
                // After a save the task list is refreshed; the rows here are not rebuilt.
                RefreshData(eAction.RefreshAufgaben);
            }
        }

        /// <summary>
        /// Loads the reply's dashboard documents into the inbox list and, if there is at least one,
        /// treats the first as the current document and points the viewer at it by Id. With no
        /// documents, nothing else changes.
        /// </summary>
        protected void LoadKinderDokumente()
        {
            DokumentePosteingang.Replace(Result?.DashboardDokument);
            if (DokumentePosteingang.Count > 0)
            {
                Document.CopyFrom(DokumentePosteingang.First());
                CurrentViewer.DmsDocumentBase = new DataDmsDocumentBase() { Id = Document.Id };
                if (Result?.BridalorDokumenttypen != null)
                {
                    // Only types with a positive key are offered. When the reply carries no type
                    // list, the earlier AllDokumenttyp stays.
                    AllDokumenttyp = new RadObservableCollection<DataLohnBridalorDokumenttyp>(Result.BridalorDokumenttypen.Where(a => a.FkLohnPersonalakteStichwortPostartLfdNr > 0));
                }
                // The category that matches the document's own key is preselected, or null if none
                // matches.
                SelectedKategorie = AllDokumenttyp?.FirstOrDefault(a => a.FkLohnPersonalakteStichwortPostartLfdNr == Document.FkLohnPersonalakteStichwortPostartLfdNr);
                // A document whose key is 150 gets an empty placeholder instead, whose key is not
                // above zero, so CanExecuteCommandSave keeps Save disabled until the user picks
                // another category.
                if (SelectedKategorie?.FkLohnPersonalakteStichwortPostartLfdNr == 150)
                {
                    SelectedKategorie = new DataLohnBridalorDokumenttyp();
                }
                Kategorie = "";
            }
        }

        public override void ExecuteCommandSave(object obj)
        {
            // The change data is prepared before the refresh because BeginRefresh sends this same
            // object with the save request.
            this.RemoveFelderOhneAenderung(this.MitarbeiterportalMitarbeiterstammdaten);
            RefreshData(eAction.SaveAufgabe);
        }

        /// <summary>
        /// With no uploaded documents shown, Save is always allowed and the category is not
        /// checked.
        /// </summary>
        public override bool CanExecuteCommandSave(object obj)
        {
            if (!ShowUploadedDocuments)
            {
                return true;
            }
            // With uploaded documents shown, saving needs a chosen category with a positive key
            // other than 150. A fresh DataLohnBridalorDokumenttyp placeholder fails this, which
            // disables Save until a real category is chosen.
            return SelectedKategorie != null && SelectedKategorie.FkLohnPersonalakteStichwortPostartLfdNr > 0 && SelectedKategorie.FkLohnPersonalakteStichwortPostartLfdNr != 150;
        }
    }
}
