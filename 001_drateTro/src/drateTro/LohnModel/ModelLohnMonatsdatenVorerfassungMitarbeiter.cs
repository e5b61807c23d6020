/*
 * Drives the page for pre-entering monthly payroll data per employee in the current period, and
 * also starts the reports and dialogs behind its toolbar buttons. BeginRefresh loads the period's
 * employee data through WebApiLohn into shared fields. EndRefresh then fills the stichwort and
 * filter tables from that data, or rebuilds the filtered employee list and the field grid.
 * ChangeMitarbeiter redraws the detail area for the selected employee from three further server
 * calls: the employee's access rights, the employee's container and its notes and documents.
 * Report, filter, table-edit and refresh actions finish by asking the main page to refresh the
 * period, which runs this cycle again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Security.AccessControl;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;

using Telerik.Windows.Data;

using privoRo.Lohn;
using privoRo.Session;
using ReactiveUI;
using drateTro.LohnPages;
using drateTro.WebApi;
using privoRo.Global;
using drateTro.LohnMonatsdatenPages;
using drateTro.GlobalPages;
using drateTro.UserControls;
using Telerik.Windows.Controls;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using Telerik.Windows.Controls.Input;
using drateTro.Global;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls.Data.CollectionNavigation;
using combit.Reporting;
using Telerik.Windows.Controls.Navigation;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Dokumenttyp;
using privoRo.Lohn.Tickets;
using Telerik.Windows.Controls.Calendar;

namespace drateTro.LohnModel
{
    /// <summary>
    /// The field grid's columns are created in EndRefresh and stay in place across employee
    /// changes; ChangeMitarbeiter only rebuilds rows and children, so both methods must agree on
    /// the six-column layout.
    /// </summary>
    public class ModelLohnMonatsdatenVorerfassungMitarbeiter : privoRo.Global.BindableBase
    {
        /// <summary>
        /// Cleared on every mandant or period refresh and otherwise only counted here; its count
        /// gates the Excel import button in CheckButtons and the early return in OnImportExcel.
        /// </summary>
        readonly List<DataLohnMonatsdatenVorerfassungGridDialog> _tableMonatsdatenVorerfassungGridDialog;
        /// <summary>
        /// Builds the per-value field controls into the grid and carries AktZeile, the grid row
        /// where the next control is placed.
        /// </summary>
        readonly ModelLohnMonatsdatenVorerfassungWert _modelWerte;

        /// <summary>
        /// Employee data for the current period, set by BeginRefresh and null when no period is
        /// selected or the server returned nothing; EndRefresh and CheckButtons read it afterwards.
        /// </summary>
        DataLohnMonatsdatenVorerfassungMitarbeiterDialog _mitarbeiterDialog;

        /// <summary>
        /// The defaults show every billing type but only active employees until the filter dialog
        /// changes them.
        /// </summary>
        public ModelLohnMonatsdatenVorerfassungMitarbeiter()
        {
            _mitarbeiterDialog = null;
            _modelWerte = new ModelLohnMonatsdatenVorerfassungWert();
            _tableMonatsdatenVorerfassungGridDialog = new List<DataLohnMonatsdatenVorerfassungGridDialog>();

            _zugriffMain = new MyZugriffsrechte();
            TableMitarbeiter = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter>();
            TableStichworte = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
            TableBearbeitungshinweise = new RadObservableCollection<IMonatsdatenBearbeitungshinweis>();
            TableDokumente = new RadObservableCollection<DataDmsDocumentLohn>();
            TableFilter = new RadObservableCollection<DataBridalorStichwortFilter>();
            TableTicketStamm = new RadObservableCollection<DataBridalorTicketStammClient>();

            AktMitarbeiter = null;
            AktFilter = new DataBridalorStichwortFilter();
            IsUseBetrieblichePersonalnummer = false;
            IsUseDatevMitarbeiternummer = false;
            FilterAbrechnungsart = MyGlobalEnums.eAbrechnungsart.Alle;
            FilterMitarbeiter = eFilterMitarbeiter.AktiveMitarbeiter;
        }

        #region Properties

        bool _isUseDatevMitarbeiternummer;
        public bool IsUseDatevMitarbeiternummer
        {
            get { return _isUseDatevMitarbeiternummer; }
            set { SetProperty(ref _isUseDatevMitarbeiternummer, value); }
        }

        bool _isUseBetrieblichePersonalnummer;
        public bool IsUseBetrieblichePersonalnummer
        {
            get { return _isUseBetrieblichePersonalnummer; }
            set { SetProperty(ref _isUseBetrieblichePersonalnummer, value); }
        }

        bool _canOpenPersonalakte;
        public bool CanOpenPersonalakte
        {
            get { return _canOpenPersonalakte; }
            set { SetProperty(ref _canOpenPersonalakte, value); }
        }

        MyGlobalEnums.eAbrechnungsart _filterAbrechnungsart;
        public MyGlobalEnums.eAbrechnungsart FilterAbrechnungsart
        {
            get { return _filterAbrechnungsart; }
            set { SetProperty(ref _filterAbrechnungsart, value); }
        }

        /// <summary>
        /// Selects which employees EndRefresh puts into TableMitarbeiter; it is combined with
        /// FilterAbrechnungsart, and an employee must pass both.
        /// </summary>
        public enum eFilterMitarbeiter
        {
            AlleMitarbeiter,
            AktiveMitarbeiter,
            MitarbeiterMitWerten,
            MitarbeiterOhneWerte,
            MitarbeiterUnerledigteWerte,
        }

        eFilterMitarbeiter _filterMitarbeiter;
        public eFilterMitarbeiter FilterMitarbeiter
        {
            get { return _filterMitarbeiter; }
            set { SetProperty(ref _filterMitarbeiter, value); }
        }

        /// <summary>
        /// The employee whose header texts, value fields, notes and documents ChangeMitarbeiter
        /// shows; null clears the detail area.
        /// </summary>
        DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter _aktMitarbeiter;
        public DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter AktMitarbeiter
        {
            get { return _aktMitarbeiter; }
            set { SetProperty(ref _aktMitarbeiter, value); }
        }

        RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter> _tableMitarbeiter;
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter> TableMitarbeiter
        {
            get { return _tableMitarbeiter; }
            set { SetProperty(ref _tableMitarbeiter, value); }
        }

        public RadObservableCollection<IMonatsdatenBearbeitungshinweis> TableBearbeitungshinweise { get; set; }

        public RadObservableCollection<DataDmsDocumentLohn> TableDokumente { get; set; }

        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableStichworte { get; set; }

        public RadObservableCollection<DataBridalorStichwortFilter> TableFilter { get; set; }

        public RadObservableCollection<DataBridalorTicketStammClient> TableTicketStamm { get; set; }

        /// <summary>
        /// Stichwort filter sent with the period load, the document request and the reports, and
        /// handed to the documents control.
        /// </summary>
        public DataBridalorStichwortFilter AktFilter { get; set; }

        PageLohnMonatsdatenVorerfassungMitarbeiter _parent;
        public PageLohnMonatsdatenVorerfassungMitarbeiter Parent
        {
            get { return _parent; }
            set { SetProperty(ref _parent, value); }
        }

        ModelLohnMonatsdatenVorerfassungMain _modelMain;
        public ModelLohnMonatsdatenVorerfassungMain ModelMain
        {
            get { return _modelMain; }
            set { SetProperty(ref _modelMain, value); }
        }

        /// <summary>
        /// Access rights for the whole period, re-initialised from each period load result; the
        /// per-employee rights in ChangeMitarbeiter are a separate object.
        /// </summary>
        readonly MyZugriffsrechte _zugriffMain;

        #endregion Properties

        /// <summary>
        /// Holds the period load result from BeginRefresh until EndRefresh copies the stichworte
        /// and filters out of it.
        /// </summary>
        LohnResult _result;
        /// <summary>
        /// Only mandant and period refreshes load data here; every other action leaves the earlier
        /// state for EndRefresh to use.
        /// </summary>
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            if (action == MyBackgroundWorkerPage.eAction.RefreshMandant ||
                action == MyBackgroundWorkerPage.eAction.RefreshZeitraum)
            {
                // Old data is dropped first, so a missing period or a failed load leaves
                // _mitarbeiterDialog null rather than showing the previous period.
                _mitarbeiterDialog = null;
                _tableMonatsdatenVorerfassungGridDialog.Clear();

                if (ModelMain?.AktZeitraum?.LohnMonatsdatenVorerfassungMainLfdNr == null)
                    return;

                // The period number selects the data and AktFilter limits the stichwort-based
                // results the server returns.
                LohnRequest request = new LohnRequest() { LohnMonatsdatenVorerfassungMainLfdNr = ModelMain.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr, BridalorStichwortFilter = AktFilter };

                _result = WebApiLohn.Execute(LohnRequest.eCommand.MonatsdatenLiesMonatsdatenMitarbeiter, request);
                _mitarbeiterDialog = _result?.LohnMonatsdatenVorerfassungMitarbeiterDialog;

                // Init receives the result even when it is null.
                _zugriffMain.Init(_result);
            }
        }

        /// <summary>
        /// Works on the state BeginRefresh left behind: a child-page refresh reuses
        /// _mitarbeiterDialog from the last period load without calling the server.
        /// </summary>
        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            if (action == MyBackgroundWorkerPage.eAction.RefreshMandant || action == MyBackgroundWorkerPage.eAction.RefreshZeitraum)
            {
                // Both tables take the new period's lists, or whatever Replace makes of null when
                // the load failed.
                TableStichworte.Replace(_result?.BridalorDokumenttypen);
                TableFilter.Replace(_result?.BridalorStichwortFilter);
            }

            if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                // The field grid, the employee header texts, the employee list and both
                // personnel-number flags are reset before anything is rebuilt, so a period without
                // data shows an empty page instead of the previous employee.
                Parent.GridFelderMitarbeiter.ColumnDefinitions.Clear();
                Parent.GridFelderMitarbeiter.RowDefinitions.Clear();
                Parent.GridFelderMitarbeiter.Children.Clear();
                Parent.TxtMitarbeiternummer.Content = "";
                Parent.TxtMitarbeitername.Content = "";
                Parent.TxtEintritt.Content = "";
                Parent.TxtAustritt.Content = "";
                Parent.TxtStatusMitarbeiter.Content = "";
                TableMitarbeiter.Clear();
                IsUseBetrieblichePersonalnummer = false;
                IsUseDatevMitarbeiternummer = false;
                // The employee list and grid are rebuilt only when RefreshGroupBox returns true;
                // it is told whether the dialog data is missing.
                if (ModelMain.RefreshGroupBox(Parent.GroupHeader, _mitarbeiterDialog == null))
                {
                    IsUseBetrieblichePersonalnummer = _mitarbeiterDialog.IsUseBetrieblichePersonalnummer;
                    IsUseDatevMitarbeiternummer = _mitarbeiterDialog.IsUseDatevMitarbeiternummer;

                    // Each employee is tested against both filters; for example, with
                    // AktiveMitarbeiter and Alle, an employee who has left but still has one note
                    // is listed, and one who has left with no notes, files or non-empty values is
                    // not.
                    foreach (DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter mitarbeiter in _mitarbeiterDialog.Mitarbeiter.Values)
                    {
                        bool viewFilterMitarbeiter = false;
                        // Alle passes every employee; any other billing type passes only employees
                        // whose Abrechnungsarten contain it.
                        bool viewFilterAbrechnungsart = FilterAbrechnungsart == MyGlobalEnums.eAbrechnungsart.Alle || mitarbeiter.Abrechnungsarten.Contains(FilterAbrechnungsart);
                        switch (FilterMitarbeiter)
                        {
                            case eFilterMitarbeiter.AlleMitarbeiter:
                                viewFilterMitarbeiter = true;
                                break;
                            // Employees who have left are still listed while they have data for
                            // this period.
                            case eFilterMitarbeiter.AktiveMitarbeiter:
                                viewFilterMitarbeiter = !mitarbeiter.IsAusgetreten || MitarbeiterHasWerte(mitarbeiter);
                                break;
                            case eFilterMitarbeiter.MitarbeiterUnerledigteWerte:
                                viewFilterMitarbeiter = MitarbeiterHasUnerledigteWerte(mitarbeiter);
                                break;
                            case eFilterMitarbeiter.MitarbeiterMitWerten:
                                viewFilterMitarbeiter = MitarbeiterHasWerte(mitarbeiter);
                                break;
                            case eFilterMitarbeiter.MitarbeiterOhneWerte:
                                viewFilterMitarbeiter = !MitarbeiterHasWerte(mitarbeiter);
                                break;
                        }

                        if (viewFilterAbrechnungsart && viewFilterMitarbeiter)
                        {
                            TableMitarbeiter.Add(mitarbeiter);
                        }
                    }

                    // The value model gets the page and the read-only flag before
                    // ChangeMitarbeiter creates any field controls.
                    _modelWerte.ParentPage = Parent;
                    _modelWerte.IsReadOnly = _mitarbeiterDialog.IsReadOnly;

                    // Six fixed columns adding up to 710 pixels; the notes and documents controls
                    // span all six.
                    Parent.GridFelderMitarbeiter.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(225) });
                    Parent.GridFelderMitarbeiter.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(175) });
                    Parent.GridFelderMitarbeiter.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(25) });
                    Parent.GridFelderMitarbeiter.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(130) });
                    Parent.GridFelderMitarbeiter.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(130) });
                    Parent.GridFelderMitarbeiter.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(25) });

                    // Redraws the detail area for whatever AktMitarbeiter is now, which may be
                    // null after the list was cleared.
                    ChangeMitarbeiter();

                }
            }

            // Reached through EditEmployee for users with a mandant login; both a period and a
            // selected employee are required.
            if (action == MyBackgroundWorkerPage.eAction.EditDetails)
            {
                if (ModelMain?.AktZeitraum?.LohnMonatsdatenVorerfassungMainLfdNr == null || AktMitarbeiter == null)
                    return;

                DlgLohnMonatsdatenEditStammdaten dlg = new DlgLohnMonatsdatenEditStammdaten(AktMitarbeiter.InternetMandantMitarbeiterLfdNr, ModelMain.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr);
                dlg.ShowDialog();
                // Only a saved dialog triggers a period refresh, which reloads the data and
                // rebuilds this page; a cancelled one changes nothing.
                if (dlg.IsSpeichern)
                {
                    Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshZeitraum);
                }
            }
        }


        /// <summary>
        /// True when the employee has any processing note, any file or at least one monthly value
        /// that is not empty.
        /// </summary>
        private bool MitarbeiterHasWerte(DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter mitarbeiter)
        {
            if (mitarbeiter.Bearbeitungshinweise.Count > 0)
                return true;
            if (mitarbeiter.Dateien.Count > 0)
                return true;
            // The loop keeps going after the first non-empty value; the result is the same as
            // stopping early.
            bool hasWert = false;
            foreach (var wert in mitarbeiter.Monatswerte)
            {
                if (!wert.IsEmpty)
                    hasWert = true;
            }

            return hasWert;
        }

        /// <summary>
        /// An item is open when its status is not Verarbeitet; monthly values count only when they
        /// are flagged for manual completion and are not empty.
        /// </summary>
        private bool MitarbeiterHasUnerledigteWerte(DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter mitarbeiter)
        {
            foreach (DataLohnMonatsdatenVorerfassungBearbeitungshinweis bearbeitungshinweis in mitarbeiter.Bearbeitungshinweise)
            {
                if (bearbeitungshinweis.FeldStatus != MyGlobalEnums.eFeldStatus.Verarbeitet)
                    return true;
            }
            foreach (DataLohnMonatsdatenVorerfassungDatei datei in mitarbeiter.Dateien)
            {
                if (datei.FeldStatus != MyGlobalEnums.eFeldStatus.Verarbeitet)
                    return true;
            }
            foreach (var wert in mitarbeiter.Monatswerte)
            {
                // For example, a filled value with IsManuellErledigen set and status Freigegeben
                // counts as open, and the same value left empty does not.
                if (wert.IsManuellErledigen && wert.FeldStatus != MyGlobalEnums.eFeldStatus.Verarbeitet && !wert.IsEmpty)
                    return true;
            }

            return false;
        }

        public void OnPageExit()
        {
        }

        /// <summary>
        /// Column definitions are kept, while rows and child controls are cleared and built again
        /// for AktMitarbeiter. The appointments button is hidden until the rights check shows it
        /// again.
        /// </summary>
        public void ChangeMitarbeiter()
        {
            // The number is padded to five digits, so 42 is shown as "00042".
            Parent.TxtMitarbeiternummer.Content = AktMitarbeiter?.Mitarbeiternummer == null ? "" : AktMitarbeiter.Mitarbeiternummer.ToString("00000");
            Parent.TxtMitarbeitername.Content = AktMitarbeiter?.Mitarbeitername == null ? "" : AktMitarbeiter.Mitarbeitername;
            // DateTime.MinValue is treated as "no date" and shown as an empty text, just like a
            // missing employee.
            Parent.TxtEintritt.Content = AktMitarbeiter?.Eintritt == null || AktMitarbeiter.Eintritt == DateTime.MinValue ? "" : AktMitarbeiter.Eintritt.ToShortDateString();
            Parent.TxtAustritt.Content = AktMitarbeiter?.Austritt == null || AktMitarbeiter.Austritt == DateTime.MinValue ? "" : AktMitarbeiter.Austritt.ToShortDateString();
            Parent.TxtStatusMitarbeiter.Content = AktMitarbeiter?.StatusMitarbeiter == null ? "" : AktMitarbeiter.StatusMitarbeiter;
            Parent.GridFelderMitarbeiter.RowDefinitions.Clear();
            Parent.GridFelderMitarbeiter.Children.Clear();
            Parent.BtnEditAppointments.Visibility = Visibility.Hidden;

            // Value fields are built only for a period that has been created; without one, only
            // the notes and documents areas can appear.
            DataLohnMonatsdatenVorerfassungMainShort aktZeitraum = Parent?.MainModel?.AktZeitraum;
            bool isAngelegt = aktZeitraum != null && aktZeitraum.IsAngelegt;
            if (AktMitarbeiter != null)
            {
                LohnRequest request = new LohnRequest() { InternetMandantMitarbeiterLfdNr = AktMitarbeiter.InternetMandantMitarbeiterLfdNr };
                // The rights are loaded per employee, and every IsAccess check below decides which
                // detail areas this employee gets.
                MyZugriffsrechte zugriffsrechte = new MyZugriffsrechte((LohnResultXamarin)WebApiLohn.Execute(LohnRequest.eCommand.SelectMonatsdatenMitarbeiter, request));
                // Row placement starts at the top of the freshly cleared grid.
                _modelWerte.AktZeile = 0;

                // Opening the personnel file also requires a login that is not a mandant login.
                CanOpenPersonalakte = !MySession.IsUserMandantenkennung && zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Mitarbeiterstammdaten");
                if (zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Mitarbeiter#Termine"))
                {
                    Parent.BtnEditAppointments.Visibility = Visibility.Visible;
                }

                if (zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Mitarbeiter#Vorerfassung"))
                {
                    if (isAngelegt)
                    {
                        foreach (var wert in AktMitarbeiter.Monatswerte)
                        {
                            // Values with the FormelBetrag unit get no row or control; each other
                            // value gets a 35-pixel row.
                            if (wert.Einheit != MyGlobalEnums.eEinheit.FormelBetrag)
                            {
                                Parent.GridFelderMitarbeiter.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(35) });
                                _modelWerte.CreateFeldMitStatusControl(Parent.GridFelderMitarbeiter.Children, wert, 0, 35);
                            }
                        }
                        // A 10-pixel spacer row closes the value block, and AktZeile is advanced
                        // past it so the next control starts below the gap.
                        Parent.GridFelderMitarbeiter.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(10) });
                        _modelWerte.AktZeile++;
                    }
                }

                // Without a period, 0 is sent as the period number.
                int datevMainLfdNr = ModelMain?.AktZeitraum == null ? 0 : ModelMain.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
                request = new LohnRequest() { InternetMandantMitarbeiterLfdNr = AktMitarbeiter.InternetMandantMitarbeiterLfdNr, LohnMonatsdatenVorerfassungMainLfdNr = datevMainLfdNr };
                // This local result hides the field of the same name, so the period result kept
                // for EndRefresh is not overwritten.
                LohnResult _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectMonatsdatenVorerfassungContainer, request);
                // The container number copied here links the documents request and both controls
                // below to this employee's container.
                DataLohnMonatsdatenVorerfassungContainerClient datevContainer = new DataLohnMonatsdatenVorerfassungContainerClient();
                datevContainer.CopyFrom(_result?.LohnMonatsdatenVorerfassungContainerClient);

                // Asks for notes and documents in one call, filtered by AktFilter.
                request = new LohnRequest() { LohnMonatsdatenVorerfassungContainerLfdNr = datevContainer.LohnMonatsdatenVorerfassungContainerLfdNr, IsSelectBearbeitungshinweise = true, IsSelectDokumente = true, BridalorStichwortFilter = AktFilter };
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectMonatsdatenVorerfassungMappeDokumente, request);

                // TableStichworte is replaced here as well, so the employee's result overrides the
                // period-level stichworte set in EndRefresh.
                TableBearbeitungshinweise.Replace(_result?.LohnMonatsdatenVorerfassungBearbeitungshinweis);
                TableDokumente.Replace(_result?.DmsDocuments);
                TableStichworte.Replace(_result?.BridalorDokumenttypen);
                TableTicketStamm.Replace(_result?.BridalorTicketStammClient);

                // Tickets are appended after the notes are replaced, so the notes control below
                // shows notes and tickets together.
                if (_result?.LohnMonatsdatenVorerfassungTicketShort != null)
                    TableBearbeitungshinweise.AddRange(_result.LohnMonatsdatenVorerfassungTicketShort);

                if (zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Mitarbeiter#Notizen"))
                {
                    // A 200-pixel row for the notes control, which is placed at row AktZeile and
                    // spans all six columns.
                    Parent.GridFelderMitarbeiter.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(200) });

                    MyNotesControlNeu usercontrol = new MyNotesControlNeu();
                    usercontrol.Margin = new Thickness(10, 0, 0, 0);
                    // Lock and rights flags are set before CheckButtons so the control can enable
                    // its buttons from them.
                    usercontrol.IsFestgeschrieben = AktMitarbeiter.IsFestgeschrieben;
                    usercontrol.IsZugriffReadOnly = AktMitarbeiter.IsZugriffReadOnly;
                    usercontrol.IsSonderrechte = zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Mitarbeiter#Notizen#Sonderrechte");
                    usercontrol.TableNotes.Replace(TableBearbeitungshinweise);
                    usercontrol.TableTicketStamm.Replace(TableTicketStamm);
                    usercontrol.LohnMonatsdatenVorerfassungContainerLfdNr = datevContainer.LohnMonatsdatenVorerfassungContainerLfdNr;
                    usercontrol.CheckButtons();

                    Grid.SetColumn(usercontrol, 0);
                    Grid.SetColumnSpan(usercontrol, 6);
                    Grid.SetRow(usercontrol, _modelWerte.AktZeile);

                    Parent.GridFelderMitarbeiter.Children.Add(usercontrol);
                    _modelWerte.AktZeile++;
                }

                // A 250-pixel row for the documents control, placed in the row after the notes
                // when both areas are shown.
                if (zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Mitarbeiter#Dokumente"))
                {
                    Parent.GridFelderMitarbeiter.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(250) });
                    // The control receives a snapshot list of the employees as currently filtered,
                    // not the live collection.
                    MySalaryFileControlNeu usercontrol = new MySalaryFileControlNeu(TableMitarbeiter.ToList());
                    usercontrol.Margin = new Thickness(10, 0, 8, 0);
                    usercontrol.IsKanzleimitarbeiter = !MySession.IsUserMandantenkennung;
                    // The trimmed name followed by the unpadded number, e.g. number 42 gives
                    // "(42)", unlike the "00042" in the header.
                    usercontrol.Mitarbeitername = $"{AktMitarbeiter.Mitarbeitername.Trim()} ({AktMitarbeiter.Mitarbeiternummer})";
                    usercontrol.IsReadOnly = AktMitarbeiter.IsReadOnly;
                    usercontrol.TableStichworte = TableStichworte;
                    usercontrol.AktFilter = AktFilter;
                    usercontrol.LohnMonatsdatenVorerfassungContainerLfdNr = datevContainer.LohnMonatsdatenVorerfassungContainerLfdNr;
                    // The page's collection object itself is assigned here, whereas the notes
                    // control had its tables filled through Replace.
                    usercontrol.TableDokumente = TableDokumente;

                    Grid.SetColumn(usercontrol, 0);
                    Grid.SetColumnSpan(usercontrol, 6);
                    Grid.SetRow(usercontrol, _modelWerte.AktZeile);

                    Parent.GridFelderMitarbeiter.Children.Add(usercontrol);
                    _modelWerte.AktZeile++;
                }
            }

            // Runs for every employee change, including a null selection.
            CheckButtons();
        }

        public void OnSave()
        {
        }
        public void OnExportExcel()
        {
        }
        public void OnDebug()
        {
        }
        public void OnImportExcel()
        {
            if (_tableMonatsdatenVorerfassungGridDialog.Count < 1)
                return;
            _ = _tableMonatsdatenVorerfassungGridDialog.FirstOrDefault();
            _ = _tableMonatsdatenVorerfassungGridDialog.Count;

            ModelMain.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshZeitraum);
        }
        /// <summary>
        /// Opens the report designer for the standard monthly report. A design changed there is
        /// written back with UpdateDatabase.
        /// </summary>
        public void OnListLabel()
        {
            if (ModelMain?.AktZeitraum?.LohnMonatsdatenVorerfassungMainLfdNr == null)
                return;

            DlgLohnMonatsdatenVorerfassungReport dlg = new DlgLohnMonatsdatenVorerfassungReport(TableFilter);
            dlg.ShowDialog();
            // Unbekannt as the chosen billing type ends the action with no report.
            if (dlg.AktEinstellungen.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Unbekannt)
                return;

            // The stored design is read together with its record, which UpdateDatabase needs later
            // to save the design.
            MemoryStream reportDesign = MyListLabelExtensions.ReadForDesign(DataListLabelReport.eAuswertung.LohnMonatsdatenReportStandard, 0, out DataListLabelReport dataListLabelReport);
            ListLabel llReport = InitListLabel(dlg.AktEinstellungen, dlg.AktFilter);

            if (llReport == null)
                return;

            // The designer works on the same stream, so the design saved afterwards includes the
            // user's changes.
            llReport.Design(LlProject.List, reportDesign);
            MyListLabelExtensions.UpdateDatabase(dataListLabelReport, reportDesign);
            llReport.Dispose();
        }

        /// <summary>
        /// Renders the report to PDF in memory and shows it in a read-only viewer with save and
        /// open turned off.
        /// </summary>
        public void OnPreview()
        {
            if (ModelMain?.AktZeitraum?.LohnMonatsdatenVorerfassungMainLfdNr == null)
                return;

            DlgLohnMonatsdatenVorerfassungReport dlg = new DlgLohnMonatsdatenVorerfassungReport(TableFilter);
            dlg.ShowDialog();
            if (dlg.AktEinstellungen.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Unbekannt)
                return;

            // The page's print refresh starts before the report data is fetched.
            Parent.BeginRefresh(MyBackgroundWorkerPage.eAction.Print);

            MemoryStream reportDesign = MyListLabelExtensions.ReadForPrint(DataListLabelReport.eAuswertung.LohnMonatsdatenReportStandard, 0);
            ListLabel llReport = InitListLabel(dlg.AktEinstellungen, dlg.AktFilter);

            if (llReport == null)
                return;

            using (MemoryStream pdfStream = new MemoryStream())
            {
                // The PDF is written into pdfStream from the loaded design.
                ExportConfiguration exportConfiguration = new ExportConfiguration(LlExportTarget.Pdf, pdfStream, reportDesign);
                exportConfiguration.ExportTarget = LlExportTarget.Pdf;
                llReport.Export(exportConfiguration);

                BridalorDocumentViewerOnlyDocument documentViewer = new BridalorDocumentViewerOnlyDocument
                {
                    IsReadOnly = true,
                };

                documentViewer.MyViewer.ToolBarOptions.ShowSaveToFileCommand = false;
                documentViewer.MyViewer.ToolBarOptions.ShowOpenCommand = false;

                // The viewer gets a byte copy of the stream, so it still has the document after
                // the using block disposes the stream.
                documentViewer.SetDocumentProperties(pdfStream.ToArray());

                documentViewer.Show();
            }

            llReport.Dispose();
        }

        /// <summary>
        /// Prints with the stored design after the same settings dialog as the preview.
        /// </summary>
        public void OnPrint()
        {
            if (ModelMain?.AktZeitraum?.LohnMonatsdatenVorerfassungMainLfdNr == null)
                return;

            DlgLohnMonatsdatenVorerfassungReport dlg = new DlgLohnMonatsdatenVorerfassungReport(TableFilter);
            dlg.ShowDialog();
            if (dlg.AktEinstellungen.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Unbekannt)
                return;

            MemoryStream reportDesign = MyListLabelExtensions.ReadForPrint(DataListLabelReport.eAuswertung.LohnMonatsdatenReportStandard, 0);
            ListLabel llReport = InitListLabel(dlg.AktEinstellungen, dlg.AktFilter);

            if (llReport == null)
                return;

            try
            {
                llReport.Print(LlProject.List, reportDesign);
            }

            catch (ListLabelException e)
            {
                // A print the user cancels ends quietly; any other List & Label error opens the
                // error dialog.
                if (e is not LL_User_Aborted_Exception)
                {
                    DlgException.Fehler("List & Label", e);
                }
            }
        }

        /// <summary>
        /// Asks the server for the report rows of the current period with the chosen settings and
        /// filter. It marks each row's status with an image and returns a List &amp; Label instance
        /// bound to the rows and the three headings, or null when the server returned no report
        /// data.
        /// </summary>
        private ListLabel InitListLabel(DataLohnMonatsdatenVorerfassungReportRequest request, DataBridalorStichwortFilter aktFilter)
        {
            LohnRequest mainRequest = new LohnRequest();
            mainRequest.BridalorStichwortFilter = aktFilter;
            mainRequest.LohnMonatsdatenVorerfassungReportRequest = request;
            // This writes the period number into the settings object the caller passed in, which
            // is the dialog's own AktEinstellungen.
            mainRequest.LohnMonatsdatenVorerfassungReportRequest.LohnMonatsdatenVorerfassungMainLfdNr = ModelMain.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
            LohnResult mainResult = WebApiLohn.Execute(LohnRequest.eCommand.MonatsdatenErzeugeReportStandard, mainRequest);

            // Images are loaded before the null check on the result, so they are read even when no
            // report follows.
            System.Drawing.Image offen = MyImageExtensions.GetImage("Images32/blank32.png");
            System.Drawing.Image bereitfuerbearbeitung = MyImageExtensions.GetImage("Images32/bullet_ball_green32.png");
            System.Drawing.Image nichtbereitfuerbearbeitung = MyImageExtensions.GetImage("Images32/bullet_ball_red32.png");
            System.Drawing.Image erledigt = MyImageExtensions.GetImage("Images32/check32.png");
            System.Drawing.Image fehlerhaft = MyImageExtensions.GetImage("Images32/error32.png");

            if (mainResult == null || mainResult.LohnMonatsdatenVorerfassungReportResult == null)
                return null;

            foreach (DataLohnMonatsdatenVorerfassungReportResult.DataZeile zeile in mainResult.LohnMonatsdatenVorerfassungReportResult.Zeilen)
            {
                // Known status texts choose the image; any other text leaves the row's StatusImage
                // as it was.
                switch (zeile.Status)
                {
                    case "Unbekannt": zeile.StatusImage = offen; break;
                    case "Freigegeben": zeile.StatusImage = bereitfuerbearbeitung; break;
                    case "NichtFreigegeben": zeile.StatusImage = nichtbereitfuerbearbeitung; break;
                    case "Verarbeitet": zeile.StatusImage = erledigt; break;
                    case "Fehlerhaft": zeile.StatusImage = fehlerhaft; break;
                }
            }

            ListLabel llReport = MyListLabelExtensions.Create();
            llReport.DataSource = mainResult.LohnMonatsdatenVorerfassungReportResult.Zeilen;
            llReport.Variables.Add("Ueberschrift1", mainResult.LohnMonatsdatenVorerfassungReportResult.Ueberschrift1);
            llReport.Variables.Add("Ueberschrift2", mainResult.LohnMonatsdatenVorerfassungReportResult.Ueberschrift2);
            llReport.Variables.Add("Ueberschrift3", mainResult.LohnMonatsdatenVorerfassungReportResult.Ueberschrift3);
            // Turns off List & Label's automatic file selection, so the design stream given by the
            // caller is used.
            llReport.AutoShowSelectFile = false;

            return llReport;
        }

        public void OnOpenZeiterfassung()
        {
        }
        public void OnCook()
        {
        }
        public void OnClock()
        {
        }
        public void OnTravel()
        {
        }
        public void OnProcess()
        {
        }
        /// <summary>
        /// The period is refreshed after the dialog however it was closed.
        /// </summary>
        public void OnTableEdit()
        {
            DlgLohnMonatsdatenVorerfassungGridDialog dlg = new DlgLohnMonatsdatenVorerfassungGridDialog(ModelMain);
            dlg.ShowDialog();
            ModelMain.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshZeitraum);
        }
        public void OnFilter()
        {
            DlgLohnMonatsdatenVorerfassungFilter dlg = new DlgLohnMonatsdatenVorerfassungFilter(this);
            dlg.ShowDialog();
            // Only an OK close reloads the employees; a cancelled filter dialog leaves the list
            // unchanged.
            if (dlg.IsOk)
                OnRefresh();
        }

        /// <summary>
        /// The order matters: the server reloads its employees, then the session reloads its copy,
        /// and only then does the period refresh rebuild the list from the fresh data.
        /// </summary>
        public void OnRefresh()
        {
            LohnRequest request = new LohnRequest();
            WebApiLohn.Execute(LohnRequest.eCommand.MonatsdatenReloadMitarbeiter, request);
            MySession.ReloadMitarbeiter();

            Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshZeitraum);
        }

        public void EditEmployee()
        {
            // Mandant-login users edit master data through the EditDetails action, which
            // EndRefresh turns into the edit dialog; all other users get the personnel file in a
            // modal window.
            if (MySession.IsUserMandantenkennung)
            {
                Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.EditDetails);
            }
            else
            {
                MyRadWindowBase radWindow = new MyRadWindowBase
                {
                    Header = $"{"Personalakte"} - {AktMitarbeiter?.Mitarbeitername}",
                    WindowStartupLocation = WindowStartupLocation.CenterOwner,
                    Owner = Application.Current.MainWindow,
                    Style = Application.Current.FindResource("BridalorDialogStyle") as Style,
                };

                // The window is sized by calling MyResizeToPercent with the main window and 75.
                radWindow.MyResizeToPercent(Application.Current.MainWindow, 75);

                // Looks up the session record whose number matches the employee's
                // InternetMandantMitarbeiterLfdNr; if none matches, datMitarbeiter is null.
                SessionDataMandantMitarbeiter datMitarbeiter = MySession.AktMandant.Mitarbeiter.FirstOrDefault(x => x.MandantMitarbeiterLfdNr == AktMitarbeiter.InternetMandantMitarbeiterLfdNr);

                PageLohnPersonalakteMain personalaktePage = new PageLohnPersonalakteMain(datMitarbeiter);
                // The negative top margin moves the page's toolbar up next to the year filter row.
                personalaktePage.globalToolbar.Margin = new Thickness(16, -35, 0, 0);

                // Two rows: an auto-height row for the year filter and a star row in which the
                // personnel file takes the remaining height.
                Grid grid = new()
                {
                    Margin = new Thickness(16),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

                StackPanel filterPanel = new()
                {
                    Orientation = Orientation.Horizontal,
                    VerticalAlignment = VerticalAlignment.Center,
                };
                Telerik.Windows.Controls.Label jahrLable = new()
                {
                    Name = "LblJahr",
                    Width = 45,
                    Height = 22,
                    Margin = new Thickness(5, 0, 0, 0),
                    Padding = new Thickness(2, 0, 0, 0),
                    Content = drateTro.Global.MyGlobal.GetTranslation("GlobalLabel-Jahr"),
                    FontFamily = (FontFamily)Application.Current.TryFindResource("RobotoRegularFont"),
                };
                // Year-only picker; the ShortDatePattern "yyyy" set below makes its text show just
                // the year.
                RadDateTimePicker datePicker = new()
                {
                    Name = "DateJahr",
                    Width = 80,
                    Margin = new Thickness(0, 0, 10, 0),
                    DateSelectionMode = DateSelectionMode.Year,
                    InputMode = InputMode.DatePicker,
                    OpenDropDownOnFocus = true,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    Culture = drateTro.Global.MyGlobal.CloneCultureInfo,
                };
                datePicker.Culture.DateTimeFormat.ShortDatePattern = "yyyy";
                // The parse handler is attached before the initial value is set, so typed years
                // are read by DateJahr_ParseDateTimeValue.
                datePicker.ParseDateTimeValue += DateJahr_ParseDateTimeValue;
                datePicker.SelectedValue = DateTime.Now;
                // Each year selected sets Jahr on the personnel file model and refreshes its
                // employee data.
                datePicker.SelectionChanged += (s, e) =>
                {
                    if (datePicker.SelectedValue is DateTime date)
                    {
                        personalaktePage._model.Jahr = date.Year;
                        personalaktePage._model.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
                    }
                };
                filterPanel.Children.Add(jahrLable);
                filterPanel.Children.Add(datePicker);
                Grid.SetRow(filterPanel, 0);

                grid.Children.Add(filterPanel);

                // A Frame hosts the personnel file page, with its navigation bar hidden.
                Frame frame = new()
                {
                    NavigationUIVisibility = NavigationUIVisibility.Hidden,
                    Content = personalaktePage,
                    Margin = new Thickness(0, 16, 0, 0),
                };
                Grid.SetRow(frame, 1);

                grid.Children.Add(frame);

                radWindow.Content = grid;
                radWindow.ShowDialog();
            }
        }

        #region DateJahr_ParseDateTimeValue

        /// <summary>
        /// Accepts only a whole number from 1900 to 2099 and turns it into January 1 of that year.
        /// </summary>
        private void DateJahr_ParseDateTimeValue(object sender, ParseDateTimeEventArgs args)
        {
            // Text that is not a number makes TryParse set 0, which falls outside the range;
            // "2024" becomes 2024, while "1899" and "abc" fail.
            int.TryParse(args.TextToParse.ToLower(), out int shortNextMonth);

            if (shortNextMonth >= 1900 && shortNextMonth <= 2099)
            {
                args.Result = new DateTime(shortNextMonth, 1, 1);
                args.IsParsingSuccessful = true;
            }
            else
            {
                args.IsParsingSuccessful = false;
            }
        }

        #endregion Methods

        /// <summary>
        /// Needs a selected employee; the appointments dialog receives that employee's number.
        /// </summary>
        public void EditAppointment()
        {
            DlgLohnMonatsdatenMitarbeiterTermine personalmappeTermine = new DlgLohnMonatsdatenMitarbeiterTermine(AktMitarbeiter.InternetMandantMitarbeiterLfdNr);
            personalmappeTermine.ShowDialog();
        }

        /// <summary>
        /// Enables the toolbar and employee buttons from the current period state, the print right
        /// and the loaded period data.
        /// </summary>
        public void CheckButtons()
        {
            DataLohnMonatsdatenVorerfassungMainShort aktZeitraum = Parent?.MainModel?.AktZeitraum;
            bool isZeitraumOk = aktZeitraum != null;
            // Without a period the period counts as not created.
            bool isZeitraumAngelegt = isZeitraumOk ? Parent.MainModel.AktZeitraum.IsAngelegt : false;
            // True when the period is not created, or when it is missing either its commit date or
            // its release date (MinValue means unset); false only for a created period with both
            // dates set.
            bool isZeitraumBereitMitarbeiter = isZeitraumAngelegt ? Parent.MainModel.AktZeitraum.DatumFestgeschrieben == DateTime.MinValue || Parent.MainModel.AktZeitraum.DatumFreigegeben == DateTime.MinValue : true;
            bool isMitarbeiterVorhanden = _tableMonatsdatenVorerfassungGridDialog.Count > 0;

            // The print right comes from the main model's rights, not from the per-employee rights
            // loaded in ChangeMitarbeiter.
            bool isprint = Parent.MainModel.Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Drucken");

            ModelMain.Parent.ToolbarItems.BtnPrint.IsEnabled = isZeitraumOk && isprint;
            ModelMain.Parent.ToolbarItems.BtnTableEdit.IsEnabled = isZeitraumAngelegt;
            // Excel import needs a created period, loaded grid-dialog entries and both period
            // dates set, since isZeitraumBereitMitarbeiter must be false.
            ModelMain.Parent.ToolbarItems.BtnImportExcel.IsEnabled = isZeitraumAngelegt && isMitarbeiterVorhanden && !isZeitraumBereitMitarbeiter;

            // Editing the employee and their appointments needs a selection and a period dialog
            // that is not committed (IsFestgeschrieben).
            Parent.BtnEditEmployee.IsEnabled = AktMitarbeiter != null && !_mitarbeiterDialog.IsFestgeschrieben;
            Parent.BtnEditAppointments.IsEnabled = AktMitarbeiter != null && !_mitarbeiterDialog.IsFestgeschrieben;
        }
    }
}
