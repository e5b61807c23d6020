/*
 * View model for the payroll workflow task settings page. It holds the list of settings records,
 * the selected record, the function matrix groups, and the editable topics and groups for free
 * tasks. Loading runs in two phases: BeginRefresh calls the web API and keeps the reply in
 * _result, then EndRefresh copies that reply into the bound data and recomputes write access, so
 * each EndRefresh must follow a BeginRefresh with the same action. Topic edits stay in memory
 * until SaveEinstellungen sends them, which OnPageExit does for the selected record.
 */
using privoRo.Global;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using drateTro.Session;
using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.UserControls;
using Telerik.Windows.Data;
using privoRo.Lohn.Funktionsmatrix;

namespace drateTro.LohnEinstellungenModel.Workflow
{
    public class ModelLohnEinstellungenAufgaben : BindableBase
    {

        /// <summary>
        /// Access rights are filled by Init from the list reply in BeginRefresh and queried by
        /// CheckButtons.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        /// <summary>
        /// Reply handed from BeginRefresh to EndRefresh; it is reset at the start of every
        /// BeginRefresh, so an action other than the two handled leaves it null.
        /// </summary>
        private LohnResult _result;

        /// <summary>
        /// Set only by CheckButtons; the state properties below read it but raise no change
        /// notification themselves.
        /// </summary>
        private bool _isWriteAccess;
        private RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> _grupppeReplyFreieAufgaben;
        private RadObservableCollection<DataAufgabeThema> _tableThemenFreieAufgaben;

        public ModelLohnEinstellungenAufgaben()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
            TableEinstellungen = new();
            AktEinstellungen = new();
            TableMatrixGruppen = new();
            GrupppeReplyFreieAufgaben = new();
            ThemenFreieAufgaben = new();
        }

        /// <summary>
        /// A running number of 0 means no record is selected, as with the empty record the
        /// constructor creates; with write access and number 0, IsReadOnly is true and IsReadWrite
        /// false.
        /// </summary>
        public bool IsReadOnly => !_isWriteAccess || AktEinstellungen.BridalorAufgabenEinstellungenLfdNr == 0;
        public bool IsReadWrite => _isWriteAccess && AktEinstellungen.BridalorAufgabenEinstellungenLfdNr > 0;
        public bool IsWriteAccess => _isWriteAccess;
        /// <summary>
        /// Depends only on a record being selected, not on access rights.
        /// </summary>
        public bool IsEnabled => AktEinstellungen.BridalorAufgabenEinstellungenLfdNr > 0;

        public RadObservableCollection<DataBridalorAufgabenEinstellungen> TableEinstellungen { get; set; }
        /// <summary>
        /// The code here fills this object through CopyFrom rather than replacing it, so bindings
        /// keep the same instance.
        /// </summary>
        public DataBridalorAufgabenEinstellungen AktEinstellungen { get; set; }
        public PageLohnEinstellungenAufgaben Parent { get; set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableMatrixGruppen { get; set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> GrupppeReplyFreieAufgaben
        {
            get => _grupppeReplyFreieAufgaben;
            set => SetProperty(ref _grupppeReplyFreieAufgaben, value);
        }

        public RadObservableCollection<DataAufgabeThema> ThemenFreieAufgaben
        {
            get => _tableThemenFreieAufgaben;
            set => SetProperty(ref _tableThemenFreieAufgaben, value);
        }

        // Laden der Aufgaben-Einstellungen aus Datenbank
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            // The list reload fetches all settings and the matrix groups in one call, and the same
            // reply initialises the access rights.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var req = new LohnRequest();
                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorAufgabenEinstellungen, req);

                _zugriffsrechte?.Init(_result);
            }

            // The detail reload sends the selected record and asks for its current server state.
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var dataSend = new LohnRequest();
                dataSend.BridalorAufgabenEinstellungen = AktEinstellungen;

                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorAufgabenEinstellungen, dataSend);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableEinstellungen.Replace(_result?.BridalorAufgabenEinstellungen);
                TableMatrixGruppen.Replace(_result?.LohnBridalorFunktionsmatrixGruppe);
                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Overwrites the selected record in place with the server's version.
                AktEinstellungen.CopyFrom(_result?.BridalorAufgabenEinstellungen);
                CheckButtons();
            }
        }




        // ###### Methoden ######
        public DataBridalorAufgabenEinstellungen NewEinstellungen()
        {
            var dataSend = new LohnRequest();
            dataSend.BridalorAufgabenEinstellungen = new DataBridalorAufgabenEinstellungen();
            // The new record is tied to the mandant group of the current session.
            dataSend.BridalorAufgabenEinstellungen.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            var dataReply = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorAufgabenEinstellungen, dataSend);
            // The insert reply is copied back into the sent object, so the record added to the
            // list carries the server's values, such as its running number.
            dataSend.BridalorAufgabenEinstellungen.CopyFrom(dataReply?.BridalorAufgabenEinstellungen);
            TableEinstellungen.Add(dataSend.BridalorAufgabenEinstellungen);
            return dataSend.BridalorAufgabenEinstellungen;
        }

        public void SelectEinstellungen(DataBridalorAufgabenEinstellungen integration)
        {
            // The topic list is filled from the passed record before the detail reload. The reload
            // later updates AktEinstellungen in EndRefresh but does not refill
            // ThemenFreieAufgaben.
            AktEinstellungen.CopyFrom(integration);
            ThemenFreieAufgaben.Replace(AktEinstellungen.TableThemenFreieAufgaben);
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        public void SaveEinstellungen(DataBridalorAufgabenEinstellungen integration)
        {
            // Records without a positive running number are not sent, which covers the empty
            // record held before any selection.
            if (integration == null || integration.BridalorAufgabenEinstellungenLfdNr < 1) { return; }

            var dataSend = new LohnRequest();
            dataSend.BridalorAufgabenEinstellungen = integration;
            // The bound topic collection replaces the record's topic list, so in-memory topic
            // changes reach the server only here.
            dataSend.BridalorAufgabenEinstellungen.TableThemenFreieAufgaben = ThemenFreieAufgaben.ToList();
            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorAufgabenEinstellungen, dataSend);
        }

        public void RemoveEinstellungen(DataBridalorAufgabenEinstellungen integration)
        {
            if (integration == null || integration.BridalorAufgabenEinstellungenLfdNr < 1) { return; }

            // If the user does not confirm, no request is sent.
            if (!TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-EinstellungenLoeschen", false)) { return; }

            var dataSend = new LohnRequest();
            dataSend.BridalorAufgabenEinstellungen = integration;
            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorAufgabenEinstellungen, dataSend);
            // After deletion the whole list is reloaded from the server.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // Missing rights yield false, which leaves the page read-only.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Workflow#WorkflowStammAufgaben#Schreiben") ?? false;
            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsEnabled");
            OnPropertyChanged("IsWriteAccess");
        }

        public void OnPageExit()
        {
            // For an unselected record (number 0) this sends nothing.
            SaveEinstellungen(AktEinstellungen);
        }

        internal void OpenMatrixGruppeAuswahlDialog()
        {
            // Only groups not already assigned are offered. For example, with groups 1, 2 and 3
            // loaded and group 2 assigned, the dialog lists 1 and 3.
            var tableAuswahl = TableMatrixGruppen.Where(x => !GrupppeReplyFreieAufgaben.Any(y => y.BridalorFunktionsmatrixGruppeLfdNr == x.BridalorFunktionsmatrixGruppeLfdNr)).Select(a => new DataComboboxAuswahl<int>()
            {
                Bezeichnung = a.BezeichnungGlobal,
                Wert = a.BridalorFunktionsmatrixGruppeLfdNr
            }).ToList();

            var dlgMatrixGruppenAuswahl = new DlgGenericAuswahl<DataComboboxAuswahl<int>>("Gruppen auswählen", tableAuswahl, 900, 800);
            var ok = dlgMatrixGruppenAuswahl.ShowDialog();
            // The duplicate check is repeated against the chosen value, and the full group record
            // is then looked up in TableMatrixGruppen. If no match is found, nothing is added.
            if (ok == true && !GrupppeReplyFreieAufgaben.Any(a => a.BridalorFunktionsmatrixGruppeLfdNr == dlgMatrixGruppenAuswahl.SelectedItem.Wert))
            {
                var gruppenDetail = TableMatrixGruppen.FirstOrDefault(a => a.BridalorFunktionsmatrixGruppeLfdNr == dlgMatrixGruppenAuswahl.SelectedItem.Wert);

                if (gruppenDetail != null)
                {
                    GrupppeReplyFreieAufgaben.Add(gruppenDetail);
                }
            }
        }

        internal void AddThema()
        {
            // Each new topic gets a fresh Guid as its Id.
            ThemenFreieAufgaben.Add(new DataAufgabeThema
            {
                Id = Guid.NewGuid()
            });
        }

        internal void RemoveThema(DataAufgabeThema dataAufgabeThema)
        {
            ThemenFreieAufgaben?.Remove(dataAufgabeThema);
        }

        internal void RemoveMatrixGruppe(DataLohnBridalorFunktionsmatrixGruppe gruppe)
        {
            GrupppeReplyFreieAufgaben?.Remove(gruppe);
        }

        internal void OpenDlgThema(DataAufgabeThema thema)
        {
            DlgEditWorkflowFreieAufgabeThema dlg = new(thema, TableMatrixGruppen);

            // The topic is overwritten from dlg.Thema only when the dialog returns true; a false
            // or null result skips the copy.
            if (dlg.ShowDialog() ?? false)
            {
                thema.CopyFrom(dlg.Thema);
            }
        }
    }
}
