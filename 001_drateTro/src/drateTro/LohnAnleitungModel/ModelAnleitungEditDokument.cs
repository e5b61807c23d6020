/*
 * View model for the dialog that adds or edits an Anleitung file. It holds Bezeichnung,
 * DatumDokument, IsAlteVersion and the chosen type number, and sends results to the server through
 * WebApiLohn. SelectDocument loads an existing DataDmsDocumentLohn and marks the dialog as
 * editing; without that call the dialog works as new-file mode. OnSaveFile gives the viewer the
 * insert and update commands for the file content, UpdateProperties then sends the metadata, and
 * DeleteOnAbbrechen removes a file uploaded in new-file mode when the dialog is cancelled. The
 * dialog must set ParentPage before these methods are used.
 */
using drateTro.LohnAnleitungPages;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.LohnAnleitungModel {
	public class ModelAnleitungEditDokument : BindableBase {
		public DlgAnleitungEditDocument ParentPage;
		public ModelAnleitungEditDokument(List<DataLohnBridalorDokumenttyp> tableDokumenttyp) {
			DatumDokument = DateTime.Now.Date;
			Bezeichnung="";
			Kategorie = "";
			TableDokumenttyp = new RadObservableCollection<DataLohnBridalorDokumenttyp>(tableDokumenttyp);
			DmsDocumentLohn = null;
			IsAlteVersion = false;
			_isDokumentWirdEditiert= false;
		}

		public void SelectDocument(privoRo.Lohn.DataDmsDocumentLohn dmsDocumentLohn) {
			DmsDocumentLohn = dmsDocumentLohn;
			Bezeichnung = dmsDocumentLohn.Bemerkung;
			DatumDokument = dmsDocumentLohn.DatumDokument;
			LohnPersonalakteStichwortPostartLfdNr = dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr;
			IsAlteVersion = dmsDocumentLohn.IsAlteVersion;
			// Kategorie takes BezeichnungGlobal of the matching type. If several entries match,
			// the last one wins, and with no match Kategorie keeps its previous value.
			foreach (DataLohnBridalorDokumenttyp data in TableDokumenttyp) {
				if (data.FkLohnPersonalakteStichwortPostartLfdNr == LohnPersonalakteStichwortPostartLfdNr){
					Kategorie = data.BezeichnungGlobal;
				}
			}
			_isDokumentWirdEditiert = true; 
			CheckButtons();
		}

        /// <summary>
        /// Built anew on each call, so the viewer gets the field values current at that moment,
        /// with FkMandantMitarbeiterLfdNr 0 and no AktPosteingang.
        /// </summary>
        public UserControls.DataMySingleFileViewerLohn OnSaveFile()
        {
//Parameter des FileViewers setzen

			return new DataMySingleFileViewerLohn() {
				FkMandantMitarbeiterLfdNr = 0,
				AktPosteingang = null,
				TableDokumenttyp = TableDokumenttyp,
				Bezeichnung = Bezeichnung,
				DatumDokument = DatumDokument,
				LohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr,
				IsAlteVersion = IsAlteVersion,
				CmdInsert = LohnRequestXamarin.eCommand.InsertAnleitungenDatei,
				CmdUpdate = LohnRequestXamarin.eCommand.UpdateAnleitungenDateiContent,
				BtnSpeichern= ParentPage.BtnSpeichern,
			};
        }

		public void UpdateProperties()
		{
			// Works on whatever document the viewer currently shows; if there is none, nothing is
			// sent.
			DataDmsDocumentBase? dmsBase = ParentPage?.MyViewer?.DmsDocumentBase;
			if (dmsBase == null) return;

			DataDmsDocumentLohn dmsProperties = new DataDmsDocumentLohn();
			dmsProperties.CopyFrom(dmsBase);
			dmsProperties.Bemerkung= Bezeichnung;
			dmsProperties.DatumDokument= DatumDokument;
			dmsProperties.FkLohnPersonalakteStichwortPostartLfdNr= LohnPersonalakteStichwortPostartLfdNr;
			dmsProperties.IsAlteVersion = IsAlteVersion;
			// If no type was chosen (number below 1), the last entry in TableDokumenttyp with a
			// positive number is used; with no such entry the value stays as it is.
			if (dmsProperties.FkLohnPersonalakteStichwortPostartLfdNr < 1) {
				foreach (DataLohnBridalorDokumenttyp data in TableDokumenttyp) {
					if (data.FkLohnPersonalakteStichwortPostartLfdNr > 0) {
						dmsProperties.FkLohnPersonalakteStichwortPostartLfdNr = data.FkLohnPersonalakteStichwortPostartLfdNr;
					}
				}
			}
			LohnRequest request = new LohnRequest();
			request.LohnPersonalakteDatei=  dmsProperties;
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateAnleitungenDateiProperties, request);
		}

		public void DeleteOnAbbrechen()
		{
			// Only a file uploaded in this dialog is removed; a document opened through
			// SelectDocument is kept.
			if (_isDokumentWirdEditiert) return; // Bestehendes Dokument: Keine Löschung

			DataDmsDocumentBase? dmsBase = ParentPage?.MyViewer?.DmsDocumentBase;

			if (dmsBase == null) return;

			DataDmsDocumentLohn dmsProperties = new DataDmsDocumentLohn();
			dmsProperties.CopyFrom(dmsBase);
			LohnRequest request = new LohnRequest();
			request.LohnPersonalakteDatei = dmsProperties;
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveAnleitungenDatei, request);
		}

        public void CheckButtons()
        {
			if (ParentPage?.MyViewer == null) return;
			DataDmsDocumentBase? dmsBase = ParentPage?.MyViewer?.DmsDocumentBase;
            // Saving needs an uploaded document with a non-empty Id, a type number above 0 and a
            // DatumDokument other than DateTime.MinValue.
            if (dmsBase == null || dmsBase.Id== Guid.Empty)
            {
				ParentPage.BtnSpeichern.IsEnabled= false;
				return;
            }
			bool isOK = (LohnPersonalakteStichwortPostartLfdNr > 0) && (DatumDokument != DateTime.MinValue);
			ParentPage.BtnSpeichern.IsEnabled = isOK;
        }

        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttyp { get; set; }
		public DataDmsDocumentLohn? DmsDocumentLohn { get; set; }
		public string Bezeichnung
		{
			get { return _bezeichnung; }
			set { SetProperty(ref _bezeichnung, value); }
		}
		public string Kategorie
		{
			get { return _kategorie; }
			set { SetPropertyEx(ref _kategorie, value); }
		}

		public DateTime DatumDokument
		{
			get { return _datumDokument; }
			set { SetProperty(ref _datumDokument, value); }
		}

		public bool IsAlteVersion
		{
			get { return _isAlteVersion; }
			set { SetProperty(ref _isAlteVersion, value); }
		}

		/// <summary>
		/// Plain auto-property without change notification, so whoever sets it calls CheckButtons
		/// afterwards.
		/// </summary>
		public int LohnPersonalakteStichwortPostartLfdNr { get; set; }

		bool _isAlteVersion;
		/// <summary>
		/// Set only by SelectDocument; it decides whether DeleteOnAbbrechen removes the file.
		/// </summary>
		bool _isDokumentWirdEditiert;

		private string _bezeichnung;
		private string _kategorie;

		private DateTime _datumDokument;
	}
}
