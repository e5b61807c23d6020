/*
 * Runs superuser maintenance actions for the employee currently held in the session, each from its
 * own button. Every action except the JSON send builds a LohnRequest keyed by
 * Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr and calls WebApiLohn.Execute directly
 * in the click handler. Those actions reassign the employee to another client, remove the
 * employee, save the due messages as an xlsx file, or open a dialog that undoes master-data
 * changes. The JSON send instead deserializes a full LohnRequest from the syntax editor and runs
 * whatever command that JSON names. Mitarbeiternummer and Mandantennummer reach the handlers
 * through XAML bindings, since the window is its own DataContext.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Lohn;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.SyntaxEditor;
using Telerik.Windows.Controls.SyntaxEditor.Tagging.Taggers;
using Telerik.Windows.SyntaxEditor.Core.Tagging;
using drateTro.TelerikExtensions;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für DlgEntwicklerfunktionen.xaml
    /// </summary>
    public partial class DlgEntwicklerfunktionen : MyRadWindowBase
    {
        #region Business-Properties

        /// <summary>
        /// Sent unchanged as LohnRequest.Mitarbeiternummer when the client assignment is changed.
        /// </summary>
        private int _mitarbeiternummer;
        /// <summary>
        /// Gets or sets the Mitarbeiternummer property.
        /// </summary>
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value); }
        }

        /// <summary>
        /// Sent as QueryParamKey1 in the client reassignment request, not in a dedicated field.
        /// </summary>
        private int _mandantennummer;
        /// <summary>
        /// Gets or sets the Mandantennummer property.
        /// </summary>
        public int Mandantennummer
        {
            get { return _mandantennummer; }
            set { SetProperty(ref _mandantennummer, value); }
        }

        private string _lohnMandantMitarbeiterDatevStamm = "";
        /// <summary>
        /// Gets or sets the LohnMandantMitarbeiterDatevStamm property.
        /// </summary>
        public string LohnMandantMitarbeiterDatevStamm
        {
            get { return _lohnMandantMitarbeiterDatevStamm; }
            set { SetProperty(ref _lohnMandantMitarbeiterDatevStamm, value); }
        }

        private string _lohnMandantMitarbeiterStamm;
        /// <summary>
        /// Gets or sets the LohnMandantMitarbeiterStamm property.
        /// </summary>
        public string LohnMandantMitarbeiterStamm
        {
            get { return _lohnMandantMitarbeiterStamm; }
            set { SetProperty(ref _lohnMandantMitarbeiterStamm, value); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent.
        /// </summary>
        public DlgEntwicklerfunktionen()
        {
            // Both numbers start at 0, so a reassignment sent without editing them carries zeros.
            this.Mitarbeiternummer = 0;
            this.Mandantennummer = 0;
            InitializeComponent();
            // Making the main window the owner keeps this dialog above it.
            Owner = (ContentControl)Application.Current.MainWindow;
            // Lets the XAML bind directly to the properties above, whose setters raise change
            // notifications through SetProperty.
            DataContext = this;
            
            // Registers C# syntax colouring for the editor; the cast selects the ClassificationTag
            // registration.
            var tagger = new CSharpTagger(MySyntaxEditor);
            MySyntaxEditor.TaggersRegistry.RegisterTagger(tagger as ITagger<Telerik.Windows.SyntaxEditor.Core.Tagging.ClassificationTag>);
        }

        #endregion

        private void OnMandantAendernClick(object sender, RoutedEventArgs e)
        {
            // The reassignment result is not inspected, so the user sees no confirmation either
            // way.
            var lohnRequest = new LohnRequest();
            lohnRequest.InternetMandantMitarbeiterLfdNr = Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            lohnRequest.Mitarbeiternummer = Mitarbeiternummer;
            lohnRequest.QueryParamKey1 = Mandantennummer;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateSuperuserMandantenzuordnungMitarbeiter, lohnRequest);
        }

        private void OnMitarbeiterLoeschenClick(object sender, RoutedEventArgs e)
        {
            // If the user declines the confirmation, no request is sent.
            if (!MyRadWindow.Confirm(this, "GlobalHeader-MitarbeiterLoeschen")) return;

            var lohnRequest = new LohnRequest();
            lohnRequest.InternetMandantMitarbeiterLfdNr = Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveSuperuserMitarbeiter, lohnRequest);
        }

        private void OnMeldungsabrufClick(object sender, RoutedEventArgs e)
        {
            var lohnRequest = new LohnRequest();
            lohnRequest.InternetMandantMitarbeiterLfdNr = Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectSuperuserMitarbeiterDueMeldungen, lohnRequest);

            // A null result or a result without content ends the handler before any file dialog
            // opens.
            if (result?.Content == null) return;

            try
            {
                var sfd = new SaveFileDialog();
                sfd.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
                sfd.FileName = "DATEV Meldungen.xlsx";
                sfd.FilterIndex = 0;
                sfd.CreatePrompt = false;
                // With OverwritePrompt off, choosing an existing file replaces it without asking.
                sfd.OverwritePrompt = false;
                sfd.CheckPathExists = true;
                sfd.DefaultExt = "xlsx";
                // Personal resolves to the user's Documents folder.
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (sfd.ShowDialog() == true)
                {
                    // The returned bytes are written as received; the handler does not build the
                    // workbook itself.
                    File.WriteAllBytes(sfd.FileName, result.Content);

                    MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                }
            }
            catch (Exception ex)
            {
                // This catch covers only the dialog and the file write; the WebApiLohn call above
                // is outside the try block.
                DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        private void OnAenderungenRueckgaengigClick(object sender, RoutedEventArgs e)
        {
            var form = new DlgStammdatenaenderungRueckgaengig();
            form.ShowDialog();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // The editor is expected to hold a JSON-serialized LohnRequest, including the command
            // to run.
            string text = MySyntaxEditor.Document.CurrentSnapshot.GetText();
            // Text that does not contain the substring IsIncludeGlobaleDaten anywhere is dropped
            // without any message.
            if (!text.Contains("IsIncludeGlobaleDaten")) return;

            LohnRequest lohnRequest;
            try
            {
                lohnRequest = JsonConvert.DeserializeObject<LohnRequest>(text);
            }
            catch (JsonException ex)
            {
                DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                return;
            }
            // The command comes from the JSON itself, so this one button can send any LohnRequest
            // command.
            var result = WebApiLohn.Execute(lohnRequest.Command, lohnRequest);
            // Only KeinFehler produces feedback here; any other outcome shows nothing from this
            // handler.
            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }


        }

        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
