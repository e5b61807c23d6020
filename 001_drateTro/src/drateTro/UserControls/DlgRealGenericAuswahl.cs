/*
 * Shows a list of items of type T in a styled dialog and reports the item the user picks. The
 * constructor sizes and titles the window, then builds the view model from the list, the grid
 * columns and the filter property names. It links the view model back to this window and makes it
 * the data context, so the view model's commands close the window and set its result.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.UserControls
{
    /// <summary>
    /// Generischer Auswahldialog
    /// </summary>
    public class DlgRealGenericAuswahl<T> : MyRadWindowBase where T : class
    {
        #region Constructor

        public DlgRealGenericAuswahl(string title, List<T> list, GridViewDataColumn[] viewColumns, string[] filterColumns,
            int width = 900, int height = 800)
        {
            //
            // Initialisierung
            this.Width = width;
            this.Height = height;
            this.Header = title;
            // An empty or null title falls back to a translated default header, but the view model
            // still receives the original title as its DialogTitle.
            if (string.IsNullOrEmpty(title))
            {
                this.Header = MyGlobal.GetTranslation("GlobalHeader-DatensatzAuswaehlen");
            }
            //
            // Anzeigezentrierung
            this.Owner = Application.Current.MainWindow;
            //
            // Controlformat zuweisen
            this.Style = Application.Current.MainWindow.FindResource("MyRealDlgGenericAuswahl") as Style;
            //
            // 
            this.ViewModel = new DlgRealGenericAuswahlViewModel<T>(title, list, viewColumns, filterColumns);
            //
            this.ViewModel.ParentPage = this;
            //
            //
            this.CommandBindings.Add(new CommandBinding(WindowCommands.Close, (s, e) =>
            {
                // The window's close command goes through CloseDialog(false), so closing this way
                // sets DialogResult to false and clears the selection.
                this.ViewModel.CloseDialog(false);
            }));
            //
            //
            WindowBaseShadowEx.SetIsShadow(this, true);
            //
            this.DataContext = this.ViewModel;
        }



        #endregion


        #region Eigenschaften

        private DlgRealGenericAuswahlViewModel<T> ViewModel { get; set; }

        /// <summary>
        /// Meant to be read after the dialog has closed: it holds the chosen item after an accept,
        /// and null after a cancel through the view model, because that path clears the selection.
        /// </summary>
        public T SelectedItem
        {
            get
            {
                if (ViewModel == null)
                {
                    return default(T);
                }
                return ViewModel.SelectedItem;
            }
        }


        #endregion

    }


}
