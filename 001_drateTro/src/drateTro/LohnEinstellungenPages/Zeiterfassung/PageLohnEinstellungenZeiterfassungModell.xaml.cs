/*
 * Page for the time-recording model settings. It adds a save action to the parent page's toolbar
 * that exports files instead of writing to the model. On save, the current AktEinstellungen is
 * sent to the payroll web API, and each variable source the server returns is written to its own
 * file. The toolbar button is shown, subscribed and disabled when the page loads. OnPageExit
 * reverses all three steps, so the shared toolbar is left as it was found.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using privoRo.Lohn;



namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenZeiterfassungModell.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZeiterfassungModell : MyPageEinstellungen
    {
        public PageLohnEinstellungenZeiterfassungModell()
        {
            // The model is created before InitializeComponent; Parent and DataContext follow once
            // the XAML is loaded.
            _model = new ModelLohnEinstellungenZeiterfassungModell();
            InitializeComponent();
         
            _model.Parent = this;
            DataContext = _model;

            // The toolbar belongs to ParentPage, so it is only touched once the page has loaded.
            this.Loaded += PageLohnEinstellungenZeiterfassungModell_Loaded;
        }




        void PageLohnEinstellungenZeiterfassungModell_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ParentPage.ToolbarItems.BtnSave.Visibility = System.Windows.Visibility.Visible;
            ParentPage.ToolbarItems.BtnSave.Click += BtnSave_Click;
            // The save button is visible but starts disabled; this page never enables it itself.
            ParentPage.ToolbarItems.BtnSave.IsEnabled = false;
        }

        void OnAuswahlClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Pending edits are saved before the dialog opens, because the dialog works on the
            // same model.
            _model.SaveAktEinstellungen();
            DlgZeiterfassungModellEdit dlg = new DlgZeiterfassungModellEdit(_model);
            dlg.ShowDialog();
            // The details are reloaded whatever the dialog result, so the page shows what the
            // dialog left in the model.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }


        void BtnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                LohnRequest lohnRequest = new LohnRequest();
                lohnRequest.ZeiterfassungStammModell = _model.AktEinstellungen;
                var result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportZeiterfassungVariablen, lohnRequest);
                var tableVars = result?.ZeiterfassungStammVariableSource;
                // A null result, a missing list or an empty list all lead to the same message, and
                // no file is written.
                if(tableVars == null || tableVars.Count < 1)
                {
                    MyRadWindow.AlertAsync("GlobalMessage-KeineDatenVorhanden");
                    return;
                }
                foreach (var vars in tableVars)
                {
                    // Each of the five file-name and source pairs is written only when both are
                    // non-empty. For example, an entry with DateinameTag set but SourceTag empty
                    // writes no Tag file, while its other pairs are still written.
                    if (!string.IsNullOrEmpty(vars.DateinameMandant) && !string.IsNullOrEmpty(vars.SourceMandant))
                    {
                        // WriteAllText creates the file or replaces its whole content, at whatever
                        // path the server returned.
                        System.IO.File.WriteAllText(vars.DateinameMandant, vars.SourceMandant);
                    }
                    if (!string.IsNullOrEmpty(vars.DateinameMitarbeiter) && !string.IsNullOrEmpty(vars.SourceMitarbeiter))
                    {
                        System.IO.File.WriteAllText(vars.DateinameMitarbeiter, vars.SourceMitarbeiter);
                    }
                    if (!string.IsNullOrEmpty(vars.DateinameTag) && !string.IsNullOrEmpty(vars.SourceTag))
                    {
                        System.IO.File.WriteAllText(vars.DateinameTag, vars.SourceTag);
                    }
                    if (!string.IsNullOrEmpty(vars.DateinameWoche) && !string.IsNullOrEmpty(vars.SourceWoche))
                    {
                        System.IO.File.WriteAllText(vars.DateinameWoche, vars.SourceWoche);
                    }
                    if (!string.IsNullOrEmpty(vars.DateinameMonat) && !string.IsNullOrEmpty(vars.SourceMonat))
                    {
                        System.IO.File.WriteAllText(vars.DateinameMonat, vars.SourceMonat);
                    }
                }
                // The success message appears only after every entry has been written.
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (System.Exception ex)
            {
                // Any exception, from the web call or from a file write, ends the loop. Files
                // written before it stay on disk, and an error dialog is shown.
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        #region MyPageBackgroundWorker

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            ParentPage.ToolbarItems.BtnSave.Visibility = System.Windows.Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnSave.Click -= BtnSave_Click;
            // The button is enabled again on exit, undoing the disabled state set when the page
            // loaded.
            ParentPage.ToolbarItems.BtnSave.IsEnabled = true;
            this._model.OnPageExit();
        }
        #endregion

        #region MyNotifyPropertyChanged
        ModelLohnEinstellungenZeiterfassungModell _model;
        #endregion


    }
}
