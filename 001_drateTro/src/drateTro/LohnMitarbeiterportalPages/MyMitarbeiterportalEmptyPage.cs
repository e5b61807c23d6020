/*
 * Placeholder page that, once loaded, hides the print, PDF-export and clipboard-copy buttons in
 * the hosting page's toolbar.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalPages
{
    public class MyMitarbeiterportalEmptyPage : MyMitarbeiterportalBasePage
    {
        public MyMitarbeiterportalEmptyPage()
        {
            this.Loaded += new RoutedEventHandler(MyMitarbeiterportalEmptyPageV2_Loaded);
        }

        /// <summary>
        /// MainPage must be assigned before the page loads, otherwise the toolbar access throws a
        /// NullReferenceException.
        /// </summary>
        void MyMitarbeiterportalEmptyPageV2_Loaded(object sender, RoutedEventArgs e)
        {
            // Drucken und exportieren immer ausblenden
            this.MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            this.MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            this.MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
        }
    }
}
