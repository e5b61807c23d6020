/*
 * Backs DlgPosteingangEditDocument. The constructor fills the editable values from the given
 * document, or from defaults when there is none. SelectMitarbeiter and the bound properties change
 * those values, and CheckButtons turns the parent's save button on or off. OnSaveFile gives the
 * viewer what it needs to store a file. UpdateProperties copies the viewer's document, applies the
 * edited values and sends them with UpdatePosteingangDateiProperties. ParentPage is assigned by
 * the caller after construction. CheckButtons and UpdateProperties tolerate it being null, but
 * OnSaveFile dereferences it.
 */
using System;
using System.Collections.Generic;
using drateTro.Global;
using drateTro.LohnDashboardPages;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnDashboardModel
{
    /// <summary>
    /// Files a document of the incoming mail: document type, document date, period, description
    /// and the employee it belongs to.
    /// </summary>
    public class ModelPosteingangEditDokument : BindableBase
    {
        /// <summary>
        /// Assigned from outside after construction. It gives access to the viewer and the save
        /// button.
        /// </summary>
        public DlgPosteingangEditDocument ParentPage;

        /// <summary>
        /// A null list becomes an empty one, so the name lookup below and the employee dialog still
        /// work.
        /// </summary>
        private readonly List<DataLohnMitarbeiterlisteEnterprise> _tableMitarbeiter;

        /// <summary>
        /// Without a document the dialog starts on today's date and an empty viewer; with one, its
        /// stored values are shown. The lists are copied, so a period inserted here does not reach
        /// the caller's list.
        /// </summary>
        public ModelPosteingangEditDokument(DataDmsDocumentLohn dashboardDocument, List<DataLohnBridalorDokumenttyp> tableDokumenttyp,
            List<DataComboboxZeitraum> tableZeitraum, List<DataLohnMitarbeiterlisteEnterprise> tableMitarbeiter)
        {
            _tableMitarbeiter = tableMitarbeiter ?? new List<DataLohnMitarbeiterlisteEnterprise>();
            TableDokumenttyp = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp>(tableDokumenttyp);
            TableZeitraum = new Telerik.Windows.Data.RadObservableCollection<DataComboboxZeitraum>(tableZeitraum);

            DashboardDocument = dashboardDocument;
            AktZeitraum = new DataComboboxZeitraum();
            // Defaults for a new document are today's date and a document period of BeginOfMonth
            // of that date. These defaults are kept when no document is given.
            DatumDokument = DateTime.Now.Date;
            ZeitraumDokument = DatumDokument.BeginOfMonth();
            Bezeichnung = "";
            Kategorie = "";
            Mitarbeitername = "";

            if (dashboardDocument == null)
            {
                return;
            }

            Bezeichnung = dashboardDocument.Bemerkung;
            DatumDokument = dashboardDocument.DatumDokument;
            MandantMitarbeiterLfdNr = dashboardDocument.MandantMitarbeiterLfdNr;
            // This setter also fills Kategorie from TableDokumenttyp, which is why
            // TableDokumenttyp must be assigned before this line.
            LohnPersonalakteStichwortPostartLfdNr = dashboardDocument.FkLohnPersonalakteStichwortPostartLfdNr;
            IsAlteVersion = dashboardDocument.IsAlteVersion;
            IsNichtFuerMonatserfassung = dashboardDocument.IsNichtFuerMonatserfassung;
            IsSchnellstmoeglichBearbeiten = dashboardDocument.IsSchnellstmoeglichBearbeiten;
            // Read only unless access is Write and the document is not IsFestgeschrieben. The
            // private setter also raises the change of IsReadWrite.
            IsReadOnly = dashboardDocument.Zugriff != MyGlobalEnums.eZugriff.Write || dashboardDocument.IsFestgeschrieben;

            // A year below 1 means no period; a month below 1 means the whole year.
            if (dashboardDocument.Jahr < 1)
            {
                ZeitraumDokument = DateTime.MinValue;
            }
            else
            {
                // Monat 0 with a valid year gives the first of January of that year, and Monat 5
                // gives the first of May. A Monat above 12 makes the DateTime constructor throw
                // ArgumentOutOfRangeException.
                ZeitraumDokument = new DateTime(dashboardDocument.Jahr, Math.Max(dashboardDocument.Monat, 1), 1);
            }

            // The stored period is compared exactly, time of day included. The loop does not stop
            // at a match, so with duplicate DatumVon values the last entry wins.
            foreach (var itemZeitraum in TableZeitraum)
            {
                if (itemZeitraum.DatumVon == dashboardDocument.ZeitraumMonatserfassung)
                {
                    AktZeitraum = itemZeitraum;
                }
            }

            // A period the list does not hold is put on top, so the combobox can show it.
            if (AktZeitraum.DatumVon == DateTime.MinValue && dashboardDocument.ZeitraumMonatserfassung != DateTime.MinValue)
            {
                AktZeitraum = new DataComboboxZeitraum();
                AktZeitraum.DatumVon = dashboardDocument.ZeitraumMonatserfassung.BeginOfMonth();
                AktZeitraum.DatumBis = dashboardDocument.ZeitraumMonatserfassung.EndOfMonth();
                // The label is the month name and year formatted with
                // MyGlobal.MyCultureInfoCurrency.
                AktZeitraum.Bezeichnung = dashboardDocument.ZeitraumMonatserfassung.ToString("MMMM yyyy", MyGlobal.MyCultureInfoCurrency);
                // The entry goes only into this model's copy of the period list, at index 0.
                TableZeitraum.Insert(0, AktZeitraum);
            }

            // The last employee with a matching number sets the name. Without a match the name
            // stays empty.
            foreach (var mitarbeiter in _tableMitarbeiter)
            {
                if (mitarbeiter.InternetMandantLohnMitarbeiterLfdNr == MandantMitarbeiterLfdNr)
                {
                    Mitarbeitername = mitarbeiter.Familienname + ", " + mitarbeiter.Vorname;
                }
            }
        }

        /// <summary>
        /// Lets the user choose the employee the document belongs to; closing the choice without
        /// one keeps the employee chosen before.
        /// </summary>
        public void SelectMitarbeiter()
        {
            // The dialog offers the same employee list that the constructor searched.
            var dlg = new DlgMitarbeiterAuswaehlenEnterpriseDashboard(_tableMitarbeiter);
            dlg.ShowDialog();
            if (dlg.Auswahl == null)
            {
                return;
            }

            MandantMitarbeiterLfdNr = dlg.Auswahl.InternetMandantLohnMitarbeiterLfdNr;
            Mitarbeitername = dlg.Auswahl.Familienname + ", " + dlg.Auswahl.Vorname;
            // The save button's state is refreshed after the employee changes.
            CheckButtons();
        }

        /// <summary>
        /// What the viewer needs to store a file it loads: a new file goes into the chosen
        /// employee's file, a stored one is replaced in the incoming mail.
        /// </summary>
        public DataMySingleFileViewerLohn OnSaveFile()
        {
            // A new file is inserted with InsertPersonalakteDatei, and content already stored is
            // replaced with UpdatePosteingangDateiContent. Both commands travel with the current
            // edited values.
            var fileContent = new DataMySingleFileViewerLohn();

            fileContent.FkMandantMitarbeiterLfdNr = MandantMitarbeiterLfdNr;
            fileContent.TableDokumenttyp = TableDokumenttyp;
            fileContent.Bezeichnung = Bezeichnung;
            // The period stored is the start of the combobox entry currently chosen.
            fileContent.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
            fileContent.ZeitraumDokument = ZeitraumDokument;
            fileContent.DatumDokument = DatumDokument;
            fileContent.LohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr;
            fileContent.IsReadOnly = IsReadOnly;
            fileContent.IsAlteVersion = IsAlteVersion;
            fileContent.IsNichtFuerMonatserfassung = IsNichtFuerMonatserfassung;
            fileContent.IsSchnellstmoeglichBearbeiten = IsSchnellstmoeglichBearbeiten;
            fileContent.CmdInsert = LohnRequestXamarin.eCommand.InsertPersonalakteDatei;
            fileContent.CmdUpdate = LohnRequestXamarin.eCommand.UpdatePosteingangDateiContent;
            // ParentPage is used without a null check, so it must be set before the viewer calls
            // this.
            fileContent.BtnSpeichern = ParentPage.BtnSpeichern;

            return fileContent;
        }

        /// <summary>
        /// Writes the edited values of the document shown in the viewer to the server.
        /// </summary>
        public void UpdateProperties()
        {
            // Nothing is sent when there is no parent, no viewer or no loaded document, or when
            // the document is read only.
            var dmsDocumentBase = ParentPage?.MyViewer?.DmsDocumentBase;
            if (dmsDocumentBase == null || IsReadOnly)
            {
                return;
            }

            var lohnDokument = new DataDmsDocumentLohn();
            // The copy keeps every field the viewer holds. Only the fields set below are replaced
            // by the edited values.
            lohnDokument.CopyFrom(dmsDocumentBase);

            lohnDokument.Bemerkung = Bezeichnung;
            lohnDokument.DatumDokument = DatumDokument;
            lohnDokument.ZeitraumMonatserfassung = AktZeitraum.DatumVon;
            // DateTime.MinValue, the value for no period, is stored as Monat 0 and Jahr 0. Any
            // other date stores its own month and year.
            lohnDokument.Monat = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Month;
            lohnDokument.Jahr = ZeitraumDokument == DateTime.MinValue ? 0 : ZeitraumDokument.Year;
            lohnDokument.FkLohnPersonalakteStichwortPostartLfdNr = LohnPersonalakteStichwortPostartLfdNr;
            lohnDokument.MandantMitarbeiterLfdNr = MandantMitarbeiterLfdNr;
            lohnDokument.IsAlteVersion = IsAlteVersion;
            lohnDokument.IsNichtFuerMonatserfassung = IsNichtFuerMonatserfassung;
            lohnDokument.IsSchnellstmoeglichBearbeiten = IsSchnellstmoeglichBearbeiten;

            var request = new LohnRequest();
            request.LohnPersonalakteDatei = lohnDokument;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePosteingangDateiProperties, request);
        }

        /// <summary>
        /// Saving needs a stored document in the viewer, write access, a document type and a
        /// document date.
        /// </summary>
        public void CheckButtons()
        {
            // Without a viewer the button keeps its current state.
            if (ParentPage?.MyViewer == null)
            {
                return;
            }

            var dmsDocumentBase = ParentPage.MyViewer.DmsDocumentBase;
            ParentPage.BtnSpeichern.IsEnabled = dmsDocumentBase != null
                && dmsDocumentBase.Id != Guid.Empty
                && !IsReadOnly
                && LohnPersonalakteStichwortPostartLfdNr > 0
                && DatumDokument != DateTime.MinValue;
        }

        #region Properties
        public DataDmsDocumentLohn DashboardDocument { get; }
        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttyp { get; }
        public Telerik.Windows.Data.RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; }
        public DataComboboxZeitraum AktZeitraum { get { return _aktZeitraum; } set { SetProperty(ref _aktZeitraum, value); } }
        public string Bezeichnung { get { return _bezeichnung; } set { SetProperty(ref _bezeichnung, value); } }
        public string Kategorie { get { return _kategorie; } set { SetProperty(ref _kategorie, value); } }
        public string Mitarbeitername { get { return _mitarbeitername; } set { SetProperty(ref _mitarbeitername, value); } }
        public DateTime DatumDokument { get { return _datumDokument; } set { SetProperty(ref _datumDokument, value); } }
        public DateTime ZeitraumDokument { get { return _zeitraumDokument; } set { SetProperty(ref _zeitraumDokument, value); } }
        public bool IsAlteVersion { get { return _isAlteVersion; } set { SetProperty(ref _isAlteVersion, value); } }
        public bool IsNichtFuerMonatserfassung { get { return _isNichtFuerMonatserfassung; } set { SetProperty(ref _isNichtFuerMonatserfassung, value); } }
        public bool IsSchnellstmoeglichBearbeiten { get { return _isSchnellstmoeglichBearbeiten; } set { SetProperty(ref _isSchnellstmoeglichBearbeiten, value); } }
        /// <summary>
        /// SetPropertyEx also names IsReadWrite, because that property is computed from the same
        /// field and would otherwise not refresh its bindings.
        /// </summary>
        public bool IsReadOnly { get { return _isReadOnly; } private set { SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite)); } }
        public bool IsReadWrite { get { return !_isReadOnly; } }
        /// <summary>
        /// Changed only by the constructor and SelectMitarbeiter. It raises no change notification,
        /// so the bound display goes through Mitarbeitername.
        /// </summary>
        public int MandantMitarbeiterLfdNr { get; private set; }

        /// <summary>
        /// Choosing a document type also shows its name as the category.
        /// </summary>
        public int LohnPersonalakteStichwortPostartLfdNr
        {
            get { return _lohnPersonalakteStichwortPostartLfdNr; }
            set
            {
                // The number is stored without a change notification. Kategorie changes only when
                // a document type matches, so an unknown number keeps the previous category. With
                // duplicates the last match wins.
                _lohnPersonalakteStichwortPostartLfdNr = value;
                foreach (var dokumenttyp in TableDokumenttyp)
                {
                    if (dokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr == value)
                    {
                        Kategorie = dokumenttyp.BezeichnungGlobal;
                    }
                }
            }
        }
        #endregion

        #region private fields
        private bool _isReadOnly;
        private bool _isAlteVersion;
        private bool _isNichtFuerMonatserfassung;
        private bool _isSchnellstmoeglichBearbeiten;
        private int _lohnPersonalakteStichwortPostartLfdNr;
        private string _bezeichnung;
        private string _kategorie;
        private string _mitarbeitername;
        private DateTime _datumDokument;
        private DateTime _zeitraumDokument;
        private DataComboboxZeitraum _aktZeitraum;
        #endregion
    }
}
