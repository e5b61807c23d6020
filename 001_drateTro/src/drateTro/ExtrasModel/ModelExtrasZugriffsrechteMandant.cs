/*
 * Drives a page that lists the current mandant's access logins and the roles they may hold.
 * Refresh runs in two halves that both act only when BackgroundAction is RefreshMain: BeginRefresh
 * fetches logins and roles from the web API into private lists without touching any control.
 * EndRefresh then copies those lists into the bound collections, sets the admin flag and rebuilds
 * Parent's role columns and checkboxes, so Parent must be set before it runs. Other methods send
 * requests for a single login: role toggles, initial password, deletion, login update and barcode
 * print or removal. ExportExcel writes the last fetched list to a spreadsheet.
 */
using System;
using drateTro.ExtrasPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Excel;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using GdPicture14;
using GemBox.Spreadsheet;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.ExtrasModel
{
    public class ModelExtrasZugriffsrechteMandant : BindableBase, IMyExtrasModel
    {

        #region Felder
        /// <summary>
        /// Staging list filled by BeginRefresh and copied by EndRefresh; ExportExcel reads this
        /// list rather than the bound collection.
        /// </summary>
        private readonly List<DataExtrasZugriffLogin> _tableZugriffLogin;
        /// <summary>
        /// The order of this list decides which grid column, which IsRolle property and which
        /// checkbox each role gets.
        /// </summary>
        private readonly List<DataExtrasRollenstammdaten> _tableRollenstammdaten;
        #endregion

        #region Properties
        /// <summary>
        /// IsZugriffsrechteAdmin
        /// </summary>
        public bool IsZugriffsrechteAdmin
        {
            // EndRefresh sets this from the current mandant's Module dictionary; CreateCheckboxes
            // attaches the click handler only when it is true, so other users can toggle a box but
            // send no request.
            get
            {
                return _isZugriffsrechteAdmin;
            }

            set
            {
                // The property name is passed as a string, so renaming the property needs this
                // string changed too.
                SetProperty(ref _isZugriffsrechteAdmin, value, "IsZugriffsrechteAdmin");
            }
        }

        /// <summary>
        /// Tabelle 
        /// </summary>
        public RadObservableCollection<DataExtrasRollenstammdaten> TableRollenstammdaten
        {
            // Bound collection for the role rows, replaced in full on each EndRefresh.
            get
            {
                return _tableRollenstammdaten1;
            }

            set
            {
                SetProperty(ref _tableRollenstammdaten1, value, "TableRollenstammdaten");
            }
        }

        /// <summary>
        /// Tabelle 
        /// </summary>
        public RadObservableCollection<DataExtrasZugriffLogin> TableZugriffLogin
        {
            // Bound collection for the login rows shown in GridZugriffLogin.
            get
            {
                return _tableZugriffLogin1;
            }
            set
            {
                SetProperty(ref _tableZugriffLogin1, value, "TableZugriffLogin");
            }
        }

        /// <summary>
        /// Parent
        /// </summary>
        public PageExtrasZugriffsrechteMandant Parent
        {
            // The page whose grid, role panel and RefreshData are used; it is dereferenced without
            // a null check in EndRefresh, the click handler and OnBarcode.
            get
            {
                return _parent;
            }

            set
            {
                SetProperty(ref _parent, value, "Parent");
            }
        }


        /// <summary>
        /// BackgroundAction
        /// </summary>
        public MyExtrasPage.eAction BackgroundAction
        {
            // Both refresh halves compare against RefreshMain and do nothing for any other action.
            get
            {
                return _backgroundAction;
            }

            set
            {
                SetProperty(ref _backgroundAction, value, "BackgroundAction");
            }
        }



        #endregion
        #region Ctor/Dtor
        /// <summary>
        /// ctor
        /// </summary>
        public ModelExtrasZugriffsrechteMandant()
        {
            // Both the staging lists and the bound collections start out empty, so bindings have a
            // collection before the first refresh.
            _tableZugriffLogin = new List<DataExtrasZugriffLogin>();
            _tableRollenstammdaten = new List<DataExtrasRollenstammdaten>();
            TableRollenstammdaten = new RadObservableCollection<DataExtrasRollenstammdaten>();
            TableZugriffLogin = new RadObservableCollection<DataExtrasZugriffLogin>();
            IsZugriffsrechteAdmin = false;
        }
        #endregion
        #region Methoden öffentlich
        /// <summary>
        /// BeginRefresh
        /// </summary>
        public void BeginRefresh()
        {
            // BeginRefresh only talks to the web API and the private lists; it touches no control.
            if (BackgroundAction == MyExtrasPage.eAction.RefreshMain)
            {
                // Clearing first keeps a repeated refresh from duplicating rows; if the result is
                // null, both lists stay empty.
                _tableZugriffLogin.Clear();
                _tableRollenstammdaten.Clear();
                ExtrasRequest req = new ExtrasRequest();
                req.MandantLfdNrRequest = MySession.AktMandant.MandantLfdNr;
                // A single SelectZugriffLogin call returns both the logins and the roles for the
                // mandant.
                ExtrasResult res = WebApiExtras.Execute(ExtrasRequest.eCommand.SelectZugriffLogin, req);

                if (res != null && res.ExtrasZugriffLogin != null)
                {
                    _tableZugriffLogin.AddRange(res.ExtrasZugriffLogin);
                }
                if (res != null && res.ExtrasRollenstammdaten != null)
                {
                    _tableRollenstammdaten.AddRange(res.ExtrasRollenstammdaten);
                }
            }
        }

        /// <summary>
        /// EndRefresh
        /// </summary>
        public void EndRefresh()
        {
            if (BackgroundAction == MyExtrasPage.eAction.RefreshMain)
            {
                // Clearing before AddRange replaces the bound contents rather than appending to
                // them.
                TableZugriffLogin.Clear();
                TableRollenstammdaten.Clear();
                TableZugriffLogin.AddRange(_tableZugriffLogin);
                TableRollenstammdaten.AddRange(_tableRollenstammdaten);
                IsZugriffsrechteAdmin = MySession.AktMandant.Module.ContainsKey(privoRo.Global.MyGlobal.eModul.ZugriffsrechteAdmin);

                // Role columns sit at grid indexes 4 to 18, and column i+4 shows role i. Example:
                // with roles numbered 1, 2 and 5, columns 4, 5 and 6 show headers G01, G02 and
                // G05, and columns 7 to 18 are hidden. Roles after the fifteenth get no column,
                // and the grid needs at least 19 columns.
                for (int i = 0; i < 15; i++)
                {
                    GridViewCheckBoxColumn col = Parent.GridZugriffLogin.Columns[i + 4] as GridViewCheckBoxColumn;
                    // A column at one of these indexes that is not a GridViewCheckBoxColumn is
                    // left as it is.
                    if ((object)col != null)
                    {
                        if (i < _tableRollenstammdaten.Count)
                        {
                            col.IsVisible = true;
                            col.Header = "G" + _tableRollenstammdaten[i].Nummer.ToString("00");
                        }
                        else
                        {
                            col.IsVisible = false;
                        }
                    }
                }
                // Runs after the lists are copied, because the checkboxes are built from the same
                // role list.
                CreateCheckboxes();
            }
        }
        #endregion
        #region Methoden privat
        /// <summary>
        /// Adds one checkbox per role and binds them by position, not by Nummer. Example: the third
        /// role binds to SelectedItem.IsRolle03 even when its Nummer is 5, while its Tag holds 5.
        /// </summary>
        private void CreateCheckboxes()
        {
            int i = 1;
            // FindResource throws if the key is not found; the as-cast yields null if the resource
            // is not a Style.
            Style style = Parent.StackRollen.FindResource("MyCheckBoxStyle1") as Style;
            // Removes the previous refresh's checkboxes so they do not pile up.
            Parent.StackRollen.Children.Clear();
            foreach (var rolle in _tableRollenstammdaten)
            {
                Binding binding = new Binding();
                binding.Path = new PropertyPath("SelectedItem.IsRolle" + i.ToString("00"));
                // The ElementName binding follows whichever row is selected in GridZugriffLogin,
                // so the boxes always show the roles of the current selection.
                binding.ElementName = "GridZugriffLogin";
                // Create a checkbox
                System.Windows.Controls.CheckBox cb = new System.Windows.Controls.CheckBox();
                cb.Height = 35;
                cb.Content = rolle.Kurzname;
                // The click handler unboxes this role Nummer back to int as the request's Rolle.
                cb.Tag = rolle.Nummer;
                cb.Style = style;
                if (IsZugriffsrechteAdmin)
                {
                    cb.Click += CheckboxRolle_Click;
                }
                cb.SetBinding(ToggleButton.IsCheckedProperty, binding);
                Parent.StackRollen.Children.Add(cb);
                i++;
            }
        }
        /// <summary>
        /// Sends the toggled role state of the selected login to the server. The response is
        /// ignored and the grid is not refreshed.
        /// </summary>
        private void CheckboxRolle_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox cb = sender as System.Windows.Controls.CheckBox;
            DataExtrasZugriffLogin dat = Parent.GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;
            // With no selected login nothing is sent, even though the box may have toggled.
            if (cb == null || dat == null)
            {
                return;
            }
            ExtrasRequest req = new ExtrasRequest();
            req.Rolle = (int)cb.Tag;
            // By the time Click is raised, IsChecked already holds the new state, so this sends
            // the value the user just chose.
            req.Flag = cb.IsChecked.Value;
            req.MandantLfdNrRequest = MySession.AktMandant.MandantLfdNr;
            req.ZugriffLoginLfdNr = dat.ZugriffLoginLfdNr;
            req.MandantMitarbeiterLfdNr = dat.InternetMandantMitarbeiterLfdNr;
            WebApiExtras.Execute(ExtrasRequest.eCommand.UpdateZugriffLoginMandant, req);
        }

        /// <summary>
        /// Asks the server to send an initial password for the login's employee, using the given
        /// phone number and role; a null login sends nothing.
        /// </summary>
        public void Register(DataExtrasZugriffLogin data, string funktelefon, int rolle)
        {
            if (data == null)
            {
                return;
            }
            ExtrasRequest req = new ExtrasRequest();
            req.MandantLfdNrRequest = MySession.AktMandant.MandantLfdNr;
            req.MandantMitarbeiterLfdNr = data.InternetMandantMitarbeiterLfdNr;
            req.Funktelefon = funktelefon;
            req.Rolle = rolle;
            WebApiExtras.Execute(ExtrasRequest.eCommand.SendInitialPassword, req);
        }

        /// <summary>
        /// Deletes the login identified by its LfdNr and mandant employee number; a null user sends
        /// nothing.
        /// </summary>
        public void RemoveUser(DataExtrasZugriffLogin user)
        {
            if (user == null)
            {
                return;
            }
            ExtrasRequest req = new ExtrasRequest();
            req.MandantLfdNrRequest = MySession.AktMandant.MandantLfdNr;
            req.ZugriffLoginLfdNr = user.ZugriffLoginLfdNr;
            req.MandantMitarbeiterLfdNr = user.InternetMandantMitarbeiterLfdNr;
            WebApiExtras.Execute(ExtrasRequest.eCommand.DeleteZugriffLogin, req);
        }

        /// <summary>
        /// Sends the whole login object. It returns a message when the server reports
        /// DoppelterDatensatz and an empty string for any other status; res is used without a null
        /// check.
        /// </summary>
        public string UpdateLogin(DataExtrasZugriffLogin user)
        {
            ExtrasRequest req = new ExtrasRequest();

            req.ZugriffLogin = user;
            ExtrasResult res = WebApiExtras.Execute(ExtrasRequest.eCommand.UpdateZugriffLogin2, req);

            if (res.Status == ExtrasResult.eStatus.DoppelterDatensatz)
            {
                return "Benutzername bereits vorhanden!";
            }
            return "";
        }

        /// <summary>
        /// A login whose ImageBarcode is "blank16" goes straight to printing without forcing a new
        /// key. Otherwise a dialog offers 1 print, 2 regenerate and print, or 3 delete, and any
        /// other choice does nothing. Parent is told to refresh on every path, including a
        /// cancelled dialog.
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
                DlgAuswahl dlg = new DlgAuswahl("GlobalHeader-AuswahlBarcode");
                dlg.AddMenuItem("GlobalHeader-BarcodeDrucken", 1, true);
                dlg.AddMenuItem("GlobalHeader-BarcodeNeuGenerieren", 2, true);
                dlg.AddMenuItem("GlobalHeader-BarcodeLoeschen", 3, true);
                dlg.ShowDialog();
                switch (dlg.Auswahl)
                {
                    case 1:
                        GenerateBarcode(user, false);
                        break;
                    case 2:
                        GenerateBarcode(user, true);
                        break;
                    case 3:
                        RemoveBarcode(user);
                        break;
                }
            }
            Parent.RefreshData(MyExtrasPage.eAction.RefreshMain);
        }

        /// <summary>
        /// The server selects the key, or creates it, or replaces it when forceUpdate is true, and
        /// returns a PDF. A null content or a PDF with zero pages prints nothing.
        /// </summary>
        private void GenerateBarcode(DataExtrasZugriffLogin user, bool forceUpdate)
        {
            LohnRequest req = new LohnRequest();

            req.QueryParamKey1 = user.ZugriffLoginLfdNr;
            req.QueryParamKey2 = MySession.AktMandant.MandantLfdNr;
            req.InternetMandantMitarbeiterLfdNr = user.InternetMandantMitarbeiterLfdNr;
            req.QueryParamBool1 = forceUpdate;
            LohnResult res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectOrCreateKeyForMobileAccess, req);

            if (res.Content == null)
            {
                return;
            }
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(res.Content))
            {
                GdPicturePDF pdf = new GdPicturePDF();
                pdf.LoadFromStream(stream, false);
                int pages = pdf.GetPageCount();
                if (pages == 0)
                {
                    return;
                }
                pdf.PrintSetFromToPage(1, pages);
                pdf.PrintSetAutoRotation(true);
                // A false PrintDialog result with status Aborted counts as a user cancel and shows
                // no alert; any other failure shows the status.
                if (!pdf.PrintDialog() && pdf.GetStat() != GdPictureStatus.Aborted)
                {
                    drateTro.TelerikExtensions.MyRadWindow.AlertAsync("Error: " + pdf.GetStat(), true, null);
                }
                // The document is closed before the using block disposes the stream it was loaded
                // from.
                pdf.CloseDocument();
            }
        }

        /// <summary>
        /// Asks the server to drop the mobile-access key of this login for the current mandant.
        /// </summary>
        private void RemoveBarcode(DataExtrasZugriffLogin user)
        {
            LohnRequest req = new LohnRequest();
            req.QueryParamKey1 = user.ZugriffLoginLfdNr;
            req.QueryParamKey2 = MySession.AktMandant.MandantLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveKeyForMobileAccess, req);
        }
        /// <summary>
        /// Row 0 holds the title, row 2 the headers and data starts at row 3. Rows 0 to 2 repeat on
        /// every printed page. Logins with a Mitarbeiternummer below 1 are skipped. Example: sorted
        /// A (number 3), B (number 0), C (number 7) fill rows 3 and 4 with A and C. Any exception
        /// shows the save-error dialog instead of the saved alert.
        /// </summary>
        public void ExportExcel(string dateiname)
        {
            try
            {
                IOrderedEnumerable<DataExtrasZugriffLogin> sortedDat = _tableZugriffLogin.OrderBy(m => m.MitarbeiterKurzname);
                int zeile = 3;
                ExcelFile excelFile = new ExcelFile();
                ExcelWorksheet worksheet = excelFile.AddWorksheet("");
                worksheet.SetMargins(0.4, 0.4, 0.6, 0.6, true);

                worksheet.Cells[0, 0].SetCultureLeft("GlobalHeader-Mitarbeiterliste").SetBold();
                worksheet.NamedRanges.SetPrintTitles(worksheet.Rows[0], 3);

                worksheet.Columns[0].Width = 13000;
                worksheet.Columns[1].Width = 5000;
                worksheet.Cells[2, 0].SetCultureLeft("GlobalHeader-Mitarbeiter").SetBold();
                worksheet.Cells[2, 1].SetCultureLeft("GlobalHeader-Handy").SetBold();
                foreach (DataExtrasZugriffLogin mitarbeiter in sortedDat)
                {
                    if (mitarbeiter.Mitarbeiternummer < 1)
                    {
                        continue;
                    }
                    worksheet.Cells[zeile, 0].SetStringLeft(mitarbeiter.MitarbeiterKurzname);
                    worksheet.Cells[zeile, 1].SetStringLeft(mitarbeiter.SmsFunktelefon);
                    zeile++;
                }
                excelFile.Save(dateiname, SaveOptions.XlsxDefault);
                TelerikExtensions.MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(drateTro.Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

#endregion

        #region Felder
        /// <summary>
        /// Backing fields for the bindable properties above, written only through SetProperty.
        /// </summary>
        private RadObservableCollection<DataExtrasRollenstammdaten> _tableRollenstammdaten1;
        private RadObservableCollection<DataExtrasZugriffLogin> _tableZugriffLogin1;
        private PageExtrasZugriffsrechteMandant _parent;
        private MyExtrasPage.eAction _backgroundAction;
        private bool _isZugriffsrechteAdmin;
        #endregion

    }
}
