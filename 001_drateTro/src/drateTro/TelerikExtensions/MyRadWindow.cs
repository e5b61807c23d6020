/*
 * Static helpers that show confirm, alert, error and input dialogs, plus extensions that size
 * windows against the screen or a parent. Dialog text is normally a translation key resolved
 * through MyGlobal.GetTranslation; when disableTranslation is true, the key is shown as given. The
 * Confirm variants store the dialog result from their Closed handler in a local and return it once
 * RadWindow.Confirm returns, treating a null result as false. When no owner is passed, dialogs are
 * owned by the application's main window. The Prompt overloads wrap DlgInputValue and write the
 * edited value back only when the dialog ends with IsOk.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.UserControls;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.TelerikExtensions
{
    public static class MyRadWindow
    {
        /// <summary>
        /// Shows a yes/no question owned by the given RadWindow. When isWarning is true the warning
        /// icon replaces the default one, and the No button gets initial focus.
        /// </summary>
        public static bool Confirm(RadWindow parent, string key, bool disableTranslation = false, bool isWarning = false)
        {
            var reaction = false;
            RadWindow.Confirm(new DialogParameters()
            {
                IconContent = isWarning ? WarningIcon() : null,
                Header = MyGlobal.GetTranslation("GlobalHeader-Frage"),
                Content = disableTranslation ? key : MyGlobal.GetTranslation(key),
                Owner = parent,
                CancelButtonContent = MyGlobal.GetTranslation("GlobalLabel-Nein"),
                OkButtonContent = MyGlobal.GetTranslation("Global-Ja"),
                DefaultFocusedButton = ResponseButton.Cancel,

                Closed = new EventHandler<WindowClosedEventArgs>((windowSender, args) =>
                {

                    // A dialog closed without an explicit result gives a null DialogResult, which
                    // counts as No.
                    reaction = args.DialogResult ?? false;
                }),
            });

            // Returns whatever the Closed handler stored; if the handler has not run, the initial
            // false is returned.
            return reaction;
        }
        /// <summary>
        /// Takes its window style from the application resource with the given key; if that
        /// resource is missing or is not a Style, the cast yields null.
        /// </summary>
        public static bool ConfirmFluent(string key, bool disableTranslation = false, ContentControl? owner = null)
        {
            var reaction = false;
            RadWindow.Confirm(new DialogParameters()
            {

                WindowStyle = System.Windows.Application.Current.Resources["MyBridalorDialogWindowFluent2"] as Style,
                Header = MyGlobal.GetTranslation("GlobalHeader-Frage"),
                Content = disableTranslation ? key : MyGlobal.GetTranslation(key),
                Owner = owner ?? System.Windows.Application.Current.MainWindow,                
                CancelButtonContent = MyGlobal.GetTranslation("GlobalLabel-Nein"),
                OkButtonContent = MyGlobal.GetTranslation("Global-Ja"),

                Closed = new EventHandler<WindowClosedEventArgs>((windowSender, args) =>
                {
                   
                    reaction = args.DialogResult ?? false;
                }),
                Opened= (windowSender, args)=>
                {
                    // Turns on the window shadow once the dialog has opened.
                    WindowBaseShadowEx.SetIsShadow(windowSender as RadWindow, true);
                },
            });

            return reaction;
        }
        /// <summary>
        /// Same question dialog as above, but with default styling, no icon and no preset focused
        /// button.
        /// </summary>
        public static bool Confirm(string key, bool disableTranslation = false, ContentControl? owner = null)
        {
            var reaction = false;
            RadWindow.Confirm(new DialogParameters()
            {
                Header = MyGlobal.GetTranslation("GlobalHeader-Frage"),
                Content = disableTranslation ? key : MyGlobal.GetTranslation(key),
                Owner = owner ?? System.Windows.Application.Current.MainWindow,               
                CancelButtonContent = MyGlobal.GetTranslation("GlobalLabel-Nein"),
                OkButtonContent = MyGlobal.GetTranslation("Global-Ja"),

                Closed = new EventHandler<WindowClosedEventArgs>((windowSender, args) =>
                {
                    
                    reaction = args.DialogResult ?? false;
                }),
            });

            return reaction;
        }
        public static void AlertAsync(string key, bool disableTranslation = false, ContentControl? owner = null, bool isWarning = false, bool topMost = false)
        {
            // The dialog is built and shown through the application dispatcher with Invoke, so
            // callers on a background thread wait until the delegate has run on the dispatcher
            // thread.
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Text wraps inside a fixed 400-unit-wide block, so long messages break onto
                // several lines instead of widening the dialog.
                TextBlock textblock = new TextBlock
                {
                    Text = disableTranslation ? key : MyGlobal.GetTranslation(key),
                    TextWrapping = System.Windows.TextWrapping.Wrap,
                    Width = 400,

                };

                RadWindow.Alert(new DialogParameters()
                {
                    IconContent = isWarning ? WarningIcon() : null,
                    Header = MyGlobal.GetTranslation("GlobalHeader-Hinweis"),
                    Content = textblock,
                    Owner = owner ?? System.Windows.Application.Current.MainWindow,
                    Opened = (windowSender, args) => { if (topMost && windowSender is RadWindow wnd) wnd.IsTopmost = true; },
                });
            });
        }
        /// <summary>The warning sign shown in place of the dialog's default icon.</summary>
        private static object WarningIcon() => new TextBlock { Text = "\u26A0", FontSize = 28, Foreground = System.Windows.Media.Brushes.DarkOrange };
        /// <summary>
        /// Works like AlertAsync, but without the dispatcher, icon or topmost options; it builds
        /// and shows the dialog on the calling thread.
        /// </summary>
        public static void Alert(string key, bool disableTranslation = false, ContentControl? owner = null)
        {
            TextBlock textblock = new TextBlock
            {
                Text = disableTranslation ? key : MyGlobal.GetTranslation(key),
                TextWrapping = System.Windows.TextWrapping.Wrap,
                Width = 400,

            };

            RadWindow.Alert(new DialogParameters()
            {
                Header = MyGlobal.GetTranslation("GlobalHeader-Hinweis"),
                Content = textblock,
                Owner = owner ?? System.Windows.Application.Current.MainWindow,
            });
        }

        /// <summary>
        /// Shows MyBridalorAlert modally and returns its dialog result, with null mapped to false.
        /// </summary>
        public static bool AlertBridalorStyle(string header,string body, FrameworkElement? owner = null)
        {
            bool? result = false;

            var topic= new MyBridalorAlert(header, body, null);
            topic.Closed += new EventHandler<WindowClosedEventArgs>((windowSender, args) =>
            {

                result = args.DialogResult ?? false;
            });         
            topic.ShowDialog();
          
            return result??false;        
        }

        public static bool AlertBridalorStyle(string body)
        {
            // Convenience overload with an empty header and no owner.
            return AlertBridalorStyle("", body, null);
        }
        public static void Fehlermeldung(LohnResultXamarin fehler, ContentControl? owner = null)
        {
            // A null result, NichtsGeaendert or KeinZugriff shows no dialog.
            if (fehler is null)
                return;
            if (fehler.Fehlermeldung == LohnResultXamarin.eFehlermeldung.NichtsGeaendert)
                return;
            if (fehler.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinZugriff)
                return;

            var liste = LohnResultXamarin.TableFehlermeldungen;
            string key = "";

            // The loop does not stop at the first match, so if several table entries share the
            // value, the last entry's key is used.
            foreach (var f in liste)
            {
                if (f.Wert == fehler.Fehlermeldung)
                {
                    key = f.BezeichnungKey;
                }
            }

            // When no key was found, the enum member's name is shown untranslated.
            var meldung = string.IsNullOrWhiteSpace(key) ?
                fehler.Fehlermeldung.ToString() :
                MyGlobal.GetTranslation(key);

            Application.Current.Dispatcher.Invoke(() =>
            {
                RadWindow.Alert(new DialogParameters()
                {
                    Header = MyGlobal.GetTranslation("GlobalHeader-Fehler"),
                    Content = meldung,
                    Owner = owner ?? System.Windows.Application.Current.MainWindow,
                });
            });
        }

        /// <summary>
        /// Edits a decimal in the WertDecimal2 mode of DlgInputValue. On cancel, wert keeps its
        /// incoming value; the return value is IsOk.
        /// </summary>
        public static bool Prompt(string titleKey, string promptKey, ref decimal wert)
        {
            
            var ns = new drateTro.GlobalPages.DlgInputValue();
            ns.Art = DlgInputValue.eArt.WertDecimal2;
            ns.WertDecimal = wert;
            ns.PromptKey = promptKey;                       
            ns.TitleKey = titleKey;
            ns.ShowDialog();
            if (ns.IsOk)
            {
                wert = ns.WertDecimal;               
            }

            return ns.IsOk;
        }
        /// <summary>
        /// Integer variant with the same write-back rule: wert changes only when IsOk is true.
        /// </summary>
        public static bool Prompt(string titleKey, string promptKey, ref int wert)
        {

            var ns = new drateTro.GlobalPages.DlgInputValue();
            ns.Art = DlgInputValue.eArt.WertInt;
            ns.WertInt = wert;
            ns.PromptKey = promptKey;
            ns.TitleKey = titleKey;
            ns.ShowDialog();
            if (ns.IsOk)
            {
                wert = ns.WertInt;
            }

            return ns.IsOk;
        }
        /// <summary>
        /// String variant with the same write-back rule: wert changes only when IsOk is true.
        /// </summary>
        public static bool Prompt(string titleKey, string promptKey, ref string wert)
        {

            var ns = new drateTro.GlobalPages.DlgInputValue();
            ns.Art = DlgInputValue.eArt.WertString;
            ns.WertString = wert;
            ns.PromptKey = promptKey;
            ns.TitleKey = titleKey;
            ns.ShowDialog();
            if (ns.IsOk)
            {
                wert = ns.WertString;
            }

            return ns.IsOk;
        }

        public static void MyResize(this RadWindow wnd, double x2, double y2)
        {
            // Bildschirmkoordinaten von Links-Oben (0,0):
            double maxSizeX = SystemParameters.PrimaryScreenWidth - 2*4;
            // Limits come from the primary screen only. On a 1920 by 1080 screen the cap is 1912
            // by 1048, so a request of 2000 by 900 becomes 1912 by 900.
            double maxSizeY = SystemParameters.PrimaryScreenHeight - 32;

            double newSizeX = Math.Min(maxSizeX, x2);
            double newSizeY = Math.Min(maxSizeY, y2);

            wnd.Width = newSizeX;
            wnd.Height = newSizeY;
        }
        /// <summary>
        /// Sizes the window to a percentage of the parent's current rendered size, so 80 percent of
        /// 1000 by 700 gives 800 by 560. No screen cap applies.
        /// </summary>
        public static void MyResizeToPercent(this RadWindow wnd, Window parentWindow, int percentage)
        {
            double width = parentWindow.ActualWidth *percentage/100;
            double height = parentWindow.ActualHeight * percentage / 100;
            wnd.Width = width;
            wnd.Height = height;
        }
        public static void MyResizeToPercent(this RadWindow wnd, int parentWidth, int parentHeight, int percentage)
        {
            // Integer arithmetic truncates: 1015 * 33 / 100 is 33495 / 100, which gives 334 rather
            // than 334.95.
            int width = parentWidth * percentage / 100;
            int height = parentHeight * percentage / 100;
            wnd.Width = width;
            wnd.Height = height;
        }

        /// <summary>
        /// Uses the same primary-screen limits as the RadWindow overload of MyResize, applied to a
        /// plain WPF Window.
        /// </summary>
        public static void MyResize(this Window wnd, double x2, double y2)
        {
            // Bildschirmkoordinaten von Links-Oben (0,0):
            double maxSizeX = SystemParameters.PrimaryScreenWidth - 2 * 4;
            double maxSizeY = SystemParameters.PrimaryScreenHeight - 32;

            double newSizeX = Math.Min(maxSizeX, x2);
            double newSizeY = Math.Min(maxSizeY, y2);

            wnd.Width = newSizeX;
            wnd.Height = newSizeY;
        }
    }
}
