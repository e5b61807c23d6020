/*
 * Hosts a searchable selection list for any DataComboboxAuswahl<int> item type. It takes its look
 * from the main window's MyDlgGenericAuswahl style rather than its own XAML, and it delegates all
 * logic to DlgGenericAuswahlViewModel, which closes the window through ParentPage.
 */
using drateTro.GlobalPages;
using privoRo.Global;
using ReactiveUI;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;


namespace drateTro.UserControls
{
    public class DlgGenericAuswahl<T> : GlobalPages.MyRadWindowBase where T : DataComboboxAuswahl<int>
    {
        public DlgGenericAuswahl(string title, List<T> list, int width = 900, int height = 800)
        {
            Width = width;
            Height = height;
            Owner = Application.Current.MainWindow;
            Style = Application.Current.MainWindow.FindResource("MyDlgGenericAuswahl") as Style;

            TelerikExtensions.WindowBaseShadowEx.SetIsShadow(this, true);
        
            ViewModel = new DlgGenericAuswahlViewModel<T>(title, list);
            ViewModel.ParentPage = this;
            this.DataContext = ViewModel;
        }

        public T SelectedItem
        {
            get
            {
                // Null after a cancel, because the view model clears the selection before closing.
                return ViewModel?.SelectedItem;
            }
        }

        private DlgGenericAuswahlViewModel<T> ViewModel { get; set; }
    }
}
