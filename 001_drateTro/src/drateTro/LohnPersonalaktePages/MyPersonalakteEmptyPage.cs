/*
 * Page with no content of its own that, once loaded, hides the shared main-window toolbar buttons.
 * It collapses gear, print, PDF, clipboard, Excel import/export and document delete.
 */
using drateTro.GlobalPages;
using System.Windows;

namespace drateTro.LohnPersonalaktePages
{
    public class MyPersonalakteEmptyPage : MyPagePersonalakte
    {
        public MyPersonalakteEmptyPage()
        {
            Loaded += MyPersonalakteEmptyPage_Loaded;
        }

        private void MyPersonalakteEmptyPage_Loaded(object sender, RoutedEventArgs e)
        {
            // The toolbar may not exist yet, in which case nothing is hidden. BtnCalc is not
            // touched here, so it keeps whatever visibility the previous page gave it.
            if (MainPage.ToolbarItems != null)
            {
                MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            }
        }
    }
}
