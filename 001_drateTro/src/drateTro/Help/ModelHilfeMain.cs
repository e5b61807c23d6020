using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using privoRo.Global;
using privoRo.Lohn;
using drateTro.GlobalPages;
using drateTro.WebApi;
using drateTro.TelerikExtensions;

namespace drateTro.Help
{
    /// <summary>
    /// Model-Klasse anlegen, um zentralen Helpfile von einer Business-Logik anzubieten
    /// </summary>
    public static class ModelHilfeMain
    {
        #region Members
        /// <summary>
        /// Loaded from the server on the first Help call and then kept for the whole process; a
        /// failed load leaves an empty list that is never reloaded.
        /// </summary>
        private static List<DataBridalorHilfe> _mapUrls; // zentrale Liste aller Hilfe-Urls
        #endregion

        /// <summary>
        /// externer Hilfetext aufrufen
        /// muss sich im Helpordnerpfad befinden
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="variante"></param>
        public static void Help(object caller, int variante = 0)
        {
            /// Liste der URLs laden
            if (_mapUrls == null)
            {
                // Liste initialisieren
                _mapUrls = new List<DataBridalorHilfe>();

                // Page-Urls laden
                LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorHilfe, new LohnRequest());

                // Tabelle wurde gefüllt. 
                if (lohnResult?.BridalorHilfe != null)
                {
                    // Liste weiterreichen
                    _mapUrls.AddRange(lohnResult?.BridalorHilfe);
                }
            }

            // String errechnen
            string urlName = GetUrlName(caller, variante);

            // externen Browser aufrufen
            string browserPath = ModelHilfeMain.GetDefaultBrowserPath();
            if (string.IsNullOrEmpty(browserPath))
            {
                // ohne Browserpfad die URL über die Shell öffnen
                System.Diagnostics.Process.Start(new ProcessStartInfo(urlName) { UseShellExecute = true });
            }
            else
            {
                System.Diagnostics.Process.Start(browserPath, urlName);
            }
        }

        /// <summary>
        /// URL der Hilfeseite zum Caller ermitteln, sonst die Startseite der Hilfe
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="variante"></param>
        /// <returns></returns>
        private static string GetUrlName(object caller, int variante)
        {
            // brauchen den Typnamen des Callers
            string classNameCaller = ""; 
            // Only FrameworkElement callers produce a type name; anything else looks up an empty
            // name.
            if (caller is FrameworkElement fce)
            {
                // The full type name of the caller is the key into the help mapping.
                classNameCaller = fce.GetType().FullName;
            }

            // alle bekannten urls durchgehen
            foreach (DataBridalorHilfe zeile in _mapUrls)
            {
                // Klassenname - Mappingkey
                if (zeile.Klassenname != classNameCaller)
                {
                    // Rows for other classes are skipped.
                    continue;
                }

                // Varianten-Key - Eindeutiges Help (html-file) in Abh. der Zeitart
                if (variante > 0 && zeile.Variante != variante)
                {
                    // Variant 0 takes the first row for the class; a positive variant needs an
                    // exact match.
                    continue;
                }

                // gefunden - Pageerzeugung
                return $"{helpDirectory}?{zeile.Link}.html";
            }

            // nicht gefunden
            LohnRequest request = new LohnRequest();
            // An unknown class and variant pair is reported to the server, which happens again on
            // every help call for that caller, and the help start page is opened.
            request.QueryParamString = classNameCaller; // senden
            request.QueryParamKey1 = variante;   // senden
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorHilfe, request);

            // Default Dest
            return ModelHilfeMain.helpDirectory;
        }

        /// <summary>
        /// Verzeichnis der Hilfedateien
        /// </summary>
        private static string helpDirectory
        {
            get
            {
                string workingDirectory;

                // Debugger? / workingDirectory
                if (Debugger.IsAttached)
                {
                    // With a debugger attached, a fixed development path is used instead of the
                    // assembly folder.
                    workingDirectory = @"C:/gv3kClientServer/drateTro/Help Manual/HTML";
                }
                else
                {
                    // executable ist dort, wo sich die Hilfedatein befinden sollen
                    workingDirectory = ModelHilfeMain.assemblyDirectory + "/html";
                }

                // The page link is appended after "?", so index.html gets it as its query string.
                return "file:///" + workingDirectory.Replace(" ", "%20") + "/index.html";
            }
        }

        /// <summary>
        /// Scriptpfad
        /// </summary>
        private static string assemblyDirectory
        {
            get
            {
                // CodeBase is a file URI; unescaping its path and replacing backslashes gives a
                // folder path with forward slashes.
                UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path)).Replace('\\','/');
            }
        }

        /// <summary>
        /// Standardbrowserpfad holen - internet
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultBrowserPath()
        {
            /// Konstanten
            const string subRegPath = @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http";
            // $BROWSER$ is replaced with the ProgId from UserChoice, giving the path of the open
            // command under HKEY_CLASSES_ROOT.
            const string prefixCmdOpen = @"$BROWSER$\shell\open\command";

            // Any failure, including a missing key or an unexpected value, ends in the catch and
            // returns an empty browser path.
            RegistryKey regKey = null;
            try
            {
                // REG-Key öffnen
                regKey = Registry.CurrentUser.OpenSubKey(subRegPath + @"\UserChoice", false);
                // With no UserChoice key, it tries HTTP\shell\open\command in HKEY_CLASSES_ROOT,
                // then the http association key in HKEY_CURRENT_USER.
                if (regKey == null)
                {
                    // kein Zugriff - in HKEY_CLASSES_ROOT wechseln und versuchen
                    regKey = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false);
                    if (regKey == null)
                    {
                        regKey = Registry.CurrentUser.OpenSubKey(subRegPath, false);
                    }

                    // letzten Eintrag zurückgeben, welcher den Browser-Aufruf + Parameter verwendet
                    string returnVal = CleanifyBrowserPath(regKey.GetValue(null) as string);

                    // Reg-Key schließen
                    regKey.Close();

                    // Ergebnis
                    return returnVal;
                }

                // REG-Eintrag einlesen
                string progId = regKey.GetValue("ProgId").ToString();
                regKey.Close();

                // Reg-Key öffnen und Variable ersetzen
                string regPath = prefixCmdOpen.Replace("$BROWSER$", progId);
                regKey = Registry.ClassesRoot.OpenSubKey(regPath, false);

                // letzter Eintrag gibt den passenden Pfad an, welcher den Browser aufruft + Parameter verwendet
                string val = CleanifyBrowserPath(regKey.GetValue(null) as string);
                regKey.Close();

                // Ergebnis
                return val;
            }
            catch
            {
                /// safety net
                return "";
            }
        }

        /// <summary>
        /// säubert den Browser-Aufruf 
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private static string CleanifyBrowserPath(string p)
        {
            // "C:\Programme\Firefox\firefox.exe" - "%1"
            // "C:\Programme\Internet Explorer\iexplore.exe" -nohome

            // sollen die Anführungszeichen erkannt werden, ausgehend von der Form "<Path> <Params> <%1, %L, etc...>"
            string[] url = p.Split('"');
            // Takes the text between the first pair of quotes, for example "C:\x\b.exe" -- "%1"
            // gives C:\x\b.exe; a command without quotes throws, which the caller's catch turns
            // into an empty string.
            return url[1];
        }

        /// <summary>
        /// Callerobjekt kann ein fast beliebiges FrameworkElement sein, 
        /// überprüfen wohin die Funktion aufgerufen wird und den eigentlichen Geltungsbereich errechnen
        /// </summary>
        /// <param name="wnd"></param>
        public static void InitHelp(this RadWindow wnd) // wird nur im Code-Behind an die Instanz drangehängt, nicht als Extension ohne Instanz
        {
            // dees Fenster enthält den Helpbutton
            foreach (RadButton button in wnd.ChildrenOfType<RadButton>())
            {
                // Page enthält evtl. den Help-Button
                if (button.Content is string s1 && s1 == "?")
                {
                    // The button's Tag keeps the window, so OnHelp can find the caller from the
                    // sender.
                    button.Tag = wnd; // Page als Argument mitgeben für den Fall des globalen Aufrufes (Where?)
                    button.Click += OnHelp;
                }
            }
        }
        /// <summary>
        /// Same wiring as the RadWindow overload, for pages and other content controls.
        /// </summary>
        public static void InitHelp(this ContentControl wnd) // wird nur im Code-Behind an die Instanz drangehängt, nicht als Extension ohne Instanz
        {
            // dees Fenster enthält den Helpbutton
            foreach (RadButton button in wnd.ChildrenOfType<RadButton>())
            {
                // Page enthält evtl. den Help-Button
                if (button.Content is string s1 && s1 == "?")
                {
                    // Only RadButtons whose content is exactly "?" are wired; calling this twice
                    // adds the handler twice.
                    button.Tag = wnd; // Page als Argument mitgeben für den Fall des globalen Aufrufes (Where?)
                    button.Click += OnHelp;
                }
            }
        }

        /// <summary>
        /// Help wurde geklickt, Caller ermitteln
        /// </summary>
        private static void OnHelp(object sender, RoutedEventArgs e)
        {
            // hoffentlich eindeutige Seite beginnend ab Mainwindow
            object caller = (sender as RadButton)?.Tag;

            // MainWindow? - FÜR LISTE MIT SECTIONS
            if (caller is MainWindow)
            {
                // ⇒ drateTro.GlobalPages.IMyPage
                if (!((caller as MainWindow).MyFrame.Content is IMyPage actPage))
                {
                    // No help opens when the main window frame does not contain an IMyPage.
                    return;
                }

               // ⇒ PageLohnEinstellungenMain
                if (actPage is drateTro.LohnEinstellungenPages.PageLohnEinstellungenMain)
                {
                    // ⇒ drateTro.LohnEinstellungenPages.MyEinstellungenBasePage
                    Help((actPage as drateTro.LohnEinstellungenPages.PageLohnEinstellungenMain).MyFrame.Content, 0);
                }

                // sonstige Seite
                else
                {
                    // For the settings main page, help goes to the page in its inner frame, so
                    // each settings section maps to its own entry.
                    Help(actPage, 0);
                }
            }
            // RadWindow? - child or modal navigation
            else
            {
                // caller-Typ ermitteln - enthält evtl. eine Variantennummer
                int variante = 0;
                // A RadWindow can carry its variant number as an int in Tag; any other Tag value
                // gives variant 0.
                if (caller is RadWindow rw && rw.Tag is int)
                {
                    variante = (int)rw.Tag;
                }

                // ⇒ RadWindow 
                Help(caller as DependencyObject, variante);
            }
        }
    }
}
