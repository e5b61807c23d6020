/*
 * Backs the page that manages user logins for the current client. It loads logins, role master
 * data and an employee list from the payroll web API, shows role membership as grid checkbox
 * columns and as a stack of bound checkboxes, and sends edits, password, barcode and removal
 * commands back. Loading is split in two: BeginRefresh fetches into the shared _result, and
 * EndRefresh copies that result into the bound collections and rebuilds the role controls, so both
 * must run in that order for the same action. Most user actions end by asking the parent page for
 * a RefreshChildPage, which runs that cycle again. The Export action uses the same split and
 * writes the fetched bytes to Dateiname.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Zugriffsrechte;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Excel;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using GdPicture14;
using GemBox.Spreadsheet;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Zugriffsrechte
{
    public class ModelLohnEinstellungenZugriffsrechteBenutzer : BindableBase
    {
        //PRIVATE
        private bool _isShowLastLogin;
        /// <summary>
        /// Filled by BeginRefresh and read by EndRefresh; it is the only hand-off between the two
        /// halves of a refresh.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Holds the rights from the last RefreshChildPage fetch; the IsZugriffsrecht properties
        /// read it, so they change only after a refresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        //PUBLIC
        public ModelLohnEinstellungenZugriffsrechteBenutzer()
        {
            TableRollenstammdaten = new RadObservableCollection<DataExtrasRollenstammdaten>();
            TableZugriffLogin = new RadObservableCollection<DataExtrasZugriffLogin>();
            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
            IsShowLastLogin = false;

            _zugriffsrechte = new MyZugriffsrechte();
        }
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so that any action other than the two handled below leaves no stale
            // result for EndRefresh.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                // The same response feeds the tables and the access rights, so the rights are read
                // again on every child-page refresh.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZugriffLoginMandant, request);
                _zugriffsrechte.Init(_result);
            }
            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportLohnEinstellungenZugriffsrechte, request);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableZugriffLogin.Replace(_result?.ExtrasZugriffLogin);
                TableRollenstammdaten.Replace(_result?.ExtrasRollenstammdaten);
                TableMitarbeiter.Replace(_result?.MitarbeiterlisteEnterprise);
                // The role checkbox columns and the checkbox stack depend on
                // TableRollenstammdaten, so they are rebuilt only after the tables are replaced;
                // CheckButtons then runs against the new data.
                CreateCheckboxes();
                Parent.CheckButtons();
            }
            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                // When there is no content, nothing is written and no message is shown.
                if (_result?.Content == null)
                {
                    return;
                }
                try
                {
                    // Dateiname must be set by the caller before the Export refresh starts; write
                    // failures go to the exception dialog instead of propagating.
                    File.WriteAllBytes(Dateiname, _result.Content);
                }
                catch (Exception e)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
                }
            }
        }

        /// <summary>
        /// Asks the server to send an initial password. On success the returned login status is
        /// shown in the SMS dialog, with an empty status object used when none came back. The page
        /// is refreshed whether or not the call succeeded.
        /// </summary>
        public void RegisterUser(DataExtrasZugriffLogin data)
        {
            if (data == null)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ZugriffLogin = data;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SendInitialPassword, request);

            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                DlgSmsVerschickt dlgSmsVerschickt = new DlgSmsVerschickt(result.ExtrasZugriffLoginStatus ?? new DataExtrasZugriffLoginStatus());
                dlgSmsVerschickt.ShowDialog();
            }
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        /// <summary>
        /// Follows the same flow as RegisterUser but with the ResetPassword command; success is
        /// only confirmed with an alert.
        /// </summary>
        public void ResetPassword(DataExtrasZugriffLogin data)
        {
            if (data == null)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ZugriffLogin = data;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ResetPassword, request);

            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                MyRadWindow.AlertAsync("GlobalHeader-PasswortSmsWurdeVerschickt");
            }
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        /// <summary>
        /// Removes the login's assignment to this client after the user confirms. A null user or a
        /// declined confirmation returns without a server call or refresh.
        /// </summary>
        public void RemoveUser(DataExtrasZugriffLogin user)
        {
            if (user == null || !MyRadWindow.Confirm("GlobalHeader-BenutzerzuordnungLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.QueryParamKey1 = user.ZugriffLoginLfdNr;
            request.InternetMandantMitarbeiterLfdNr = user.InternetMandantMitarbeiterLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZugriffLoginMandant, request);
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        /// <summary>
        /// Saves the login's master data and returns an error text only for a duplicate record. Any
        /// other outcome, other error codes included, yields an empty string, so callers treat an
        /// empty result as success.
        /// </summary>
        public string UpdateLogin(DataExtrasZugriffLogin user)
        {
            LohnRequest request = new LohnRequest();
            request.ZugriffLogin = user;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffLoginStammdaten, request);
            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.DoppelterDatensatz)
            {
                return "Benutzername bereits vorhanden!";
            }

            return "";
        }
        /// <summary>
        /// Sends the login's employee assignment; the result is not inspected and no refresh is
        /// triggered.
        /// </summary>
        public void UpdateLoginMitarbeiter(DataExtrasZugriffLogin user)
        {
            LohnRequest request = new LohnRequest();
            request.ZugriffLogin = user;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffLoginMitarbeiterzuordnung, request);
        }
        /// <summary>
        /// Entry point for the barcode action. When ImageBarcode is "blank16", the barcode is
        /// requested without forced regeneration and printed directly. Otherwise a menu offers
        /// print (1), save as PDF (2), regenerate and print (3) or delete (4). A selection outside
        /// 1 to 4 runs no case, but the page is still refreshed.
        /// </summary>
        public void OnBarcode(DataExtrasZugriffLogin user)
        {
            if (user == null)
            {
                return;
            }

            if (user.ImageBarcode == "blank16")
            {
                GenerateBarcode(user, false);
            }
            else
            {
                //Menu
                DlgAuswahl dlg = new DlgAuswahl("GlobalHeader-AuswahlBarcode");
                dlg.AddMenuItem("GlobalHeader-BarcodeDrucken", 1);
                dlg.AddMenuItem("GlobalHeader-BarcodeSpeichern", 2);
                dlg.AddMenuItem("GlobalHeader-BarcodeNeuGenerieren", 3);
                dlg.AddMenuItem("GlobalHeader-BarcodeLoeschen", 4);
                dlg.ShowDialog();

                switch (dlg.Auswahl)
                {
                    case 1:
                        GenerateBarcode(user, false);
                        break;
                    case 2:
                        Microsoft.Win32.SaveFileDialog dlgSave = new Microsoft.Win32.SaveFileDialog();
                        dlgSave.Filter = "Barcode (*.pdf)|*.pdf";
                        // Suggests the trimmed employee short name as the file name; for example,
                        // " ABC " becomes "ABC.pdf".
                        dlgSave.FileName = user.MitarbeiterKurzname.Trim() + ".pdf";
                        dlgSave.FilterIndex = 0;
                        dlgSave.CreatePrompt = false;
                        // Overwriting an existing file is not confirmed here; File.WriteAllBytes
                        // in GenerateBarcode replaces it.
                        dlgSave.OverwritePrompt = false;
                        dlgSave.CheckPathExists = true;
                        dlgSave.DefaultExt = "pdf";
                        dlgSave.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        // Cancelling the dialog skips generation but still falls through to the
                        // page refresh.
                        if (!dlgSave.ShowDialog().GetValueOrDefault())
                        {
                            break;
                        }

                        GenerateBarcode(user, false, dlgSave.FileName);
                        break;
                    case 3:
                        GenerateBarcode(user, true);
                        break;
                    case 4:
                        RemoveBarcode(user);
                        break;
                }
            }
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        /// <summary>
        /// Fetches the mobile-access key PDF for the login in the current client, and forceUpdate
        /// asks the server for a new key. With a non-blank dateiname the bytes are saved to that
        /// file; otherwise the PDF is loaded with GdPicture and sent to the print dialog.
        /// </summary>
        private void GenerateBarcode(DataExtrasZugriffLogin user, bool forceUpdate, string dateiname = null)
        {
            LohnRequest request = new LohnRequest();
            request.QueryParamKey1 = user.ZugriffLoginLfdNr;
            request.QueryParamKey2 = MySession.AktMandant.MandantLfdNr;
            request.InternetMandantMitarbeiterLfdNr = user.InternetMandantMitarbeiterLfdNr;
            request.QueryParamBool1 = forceUpdate;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectOrCreateKeyForMobileAccess, request);

            //PERMISSION
            if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                MyRadWindow.Fehlermeldung(result);
            }

            if (result?.Content == null)
            {
                return;
            }

            //Save as
            if (!string.IsNullOrWhiteSpace(dateiname))
            {
                try
                {
                    File.WriteAllBytes(dateiname, result.Content);
                    MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                }
                catch (Exception e)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
                }
                return;
            }

            //Druck
            using (MemoryStream memoryStream = new MemoryStream(result.Content))
            {
                GdPicturePDF documentPDF = new GdPicturePDF();
                documentPDF.LoadFromStream(memoryStream, false);
                int pages = documentPDF.GetPageCount();
                // An empty document returns before printing. CloseDocument is then not called,
                // although the using block still disposes the stream.
                if (pages == 0)
                {
                    return;
                }

                // Prints every page; for example, a 2-page document prints pages 1 to 2.
                documentPDF.PrintSetFromToPage(1, pages);
                documentPDF.PrintSetAutoRotation(true);
                // A false PrintDialog with status Aborted counts as a user cancel and stays
                // silent; any other failing status is shown.
                if (!documentPDF.PrintDialog() && documentPDF.GetStat() != GdPictureStatus.Aborted)
                {
                    MyRadWindow.AlertAsync("Error: " + documentPDF.GetStat().ToString(), true);
                }
                documentPDF.CloseDocument();
            }
        }
        /// <summary>
        /// Deletes the key for this login and client. The result is ignored, and OnBarcode
        /// refreshes afterwards.
        /// </summary>
        private void RemoveBarcode(DataExtrasZugriffLogin user)
        {
            LohnRequest request = new LohnRequest();
            request.QueryParamKey1 = user.ZugriffLoginLfdNr;
            request.QueryParamKey2 = MySession.AktMandant.MandantLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveKeyForMobileAccess, request);
        }

        /// <summary>
        /// Writes the current grid data, not a fresh server query, to an xlsx file sorted by short
        /// name: the title goes in row 0, the column headings in row 2, and one row per login from
        /// row 3 on.
        /// </summary>
        public void ExportExcel(string dateiname)
        {
            try
            {
                //Daten holen
                IOrderedEnumerable<DataExtrasZugriffLogin> liste = TableZugriffLogin.OrderBy(m => m.MitarbeiterKurzname);

                int row = 3;
                ExcelFile excel = new ExcelFile();
                ExcelWorksheet worksheet = excel.AddWorksheet("");
                worksheet.SetMargins(0.4, 0.4, 0.6, 0.6, true);
                worksheet.Cells[0, 0].SetCultureLeft("GlobalHeader-Mitarbeiterliste").SetBold();
                // Repeats the first three rows (title, empty row, headings) at the top of each
                // printed page.
                worksheet.NamedRanges.SetPrintTitles(worksheet.Rows[0], 3);
                worksheet.Columns[0].Width = 13000;
                worksheet.Columns[1].Width = 5000;
                worksheet.Cells[2, 0].SetCultureLeft("GlobalHeader-Mitarbeiter").SetBold();
                worksheet.Cells[2, 1].SetCultureLeft("GlobalHeader-Handy").SetBold();
                foreach (DataExtrasZugriffLogin data in liste)
                {
                    // Entries whose employee number is below 1 are skipped, and row advances only
                    // for written entries, so the sheet has no gaps; for example, logins numbered
                    // 0, 4 and 9 fill rows 3 and 4.
                    if (data.Mitarbeiternummer >= 1)
                    {
                        worksheet.Cells[row, 0].SetStringLeft(data.MitarbeiterKurzname);
                        worksheet.Cells[row, 1].SetStringLeft(data.SmsFunktelefon);
                        row++;
                    }
                };
                excel.Save(dateiname, SaveOptions.XlsxDefault);
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception e)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
            }
        }
        /// <summary>
        /// Nothing needs releasing when the page is left.
        /// </summary>
        public void OnPageExit()
        {
        }

        //PROPERTIES
        public bool IsZugriffsrechtAdmin
        {
            // The write right; CreateCheckboxes uses it to decide whether role checkboxes send
            // changes to the server.
            get { return _zugriffsrechte.IsAccess("Lohn#Einstellungen#Zugriffsrechte#Benutzer#Schreiben"); }
        }
        public bool IsZugriffsrechtBarcode
        {
            get { return _zugriffsrechte.IsAccess("Lohn#Einstellungen#Zugriffsrechte#Benutzer#Barcode"); }
        }
        public bool IsShowLastLogin
        {
            get { return _isShowLastLogin; }
            set { SetProperty(ref _isShowLastLogin, value); }
        }


        //ONLY LIVE
        private void CreateCheckboxes()
        {
            //Grid
            int nr = 1;
            for (int i = 0; i < 40; i++)
            {
                // Columns that are not checkbox columns are skipped instead of failing the cast.
                GridViewCheckBoxColumn column = Parent.GridZugriffLogin.Columns[i + 6] as GridViewCheckBoxColumn;
                if (column != null)
                {
                    if (i < TableRollenstammdaten.Count)
                    {
                        column.IsVisible = true;
                        column.Header = "G" + TableRollenstammdaten[i].Nummer.ToString("00");
                    }
                    else
                    {
                        column.IsVisible = false;
                    }
                }
            }

            Style style = Parent.StackRollen.FindResource("MyCheckBoxStyle1") as Style;
            // Cleared before the rebuild so that repeated refreshes do not stack duplicate
            // checkboxes.
            Parent.StackRollen.Children.Clear();
            foreach (DataExtrasRollenstammdaten data in TableRollenstammdaten)
            {
                Binding binding = new Binding();
                // Binding to the grid's SelectedItem makes the checkboxes follow whichever login
                // is selected.
                binding.Path = new PropertyPath("SelectedItem.IsRolle" + nr.ToString("00"));
                binding.ElementName = "GridZugriffLogin";
                CheckBox checkBox = new CheckBox() { Height = 35, Content = data.Kurzname, Tag = data.Nummer, Style = style  };
                // Without the write right the checkbox is still shown, but clicks send no change
                // to the server.
                if (IsZugriffsrechtAdmin)
                {
                    checkBox.Click += CheckboxRolle_Click;
                }
                checkBox.SetBinding(CheckBox.IsCheckedProperty, binding);
                Parent.StackRollen.Children.Add(checkBox);
                nr++;
            }
        }

        /// <summary>
        /// Sends one role membership change for the selected login, made of the role number from
        /// the checkbox Tag and the checked state. The click has already updated IsChecked, so the
        /// value sent is the state after the click.
        /// </summary>
        private void CheckboxRolle_Click(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            DataExtrasZugriffLogin user = Parent.GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;
            if (checkBox == null || user == null)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.QueryParamKey1 = (int)checkBox.Tag;
            request.QueryParamKey2 = user.ZugriffLoginLfdNr;
            request.InternetMandantMitarbeiterLfdNr = user.InternetMandantMitarbeiterLfdNr;
            request.QueryParamBool1 = checkBox.IsChecked.Value;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZugriffLoginMandant, request);
        }

        /// <summary>
        /// Target path for the Export action, read in EndRefresh.
        /// </summary>
        public string Dateiname { get; set; }
        public RadObservableCollection<DataExtrasRollenstammdaten> TableRollenstammdaten { get; set; }
        public RadObservableCollection<DataExtrasZugriffLogin> TableZugriffLogin { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }

        /// <summary>
        /// Set by the page and used for grid, stack and refresh access, so it must be assigned
        /// before the first EndRefresh or user action.
        /// </summary>
        public PageLohnEinstellungenZugriffsrechteBenutzer Parent { get; set; }
    }
}
