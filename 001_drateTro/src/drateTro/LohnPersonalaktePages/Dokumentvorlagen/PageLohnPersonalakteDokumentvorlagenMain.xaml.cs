using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel.Dokumentvorlagen;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using privoRo.Lohn.Dokumentvorlagen;
using ReactiveUI;

namespace drateTro.LohnPersonalaktePages.Dokumentvorlagen
{
    /// <summary>
    /// Lohn Personalakte Dokumentvorlagen - Hauptseite
    /// </summary>
    public partial class PageLohnPersonalakteDokumentvorlagenMain : MyPagePersonalakte
    {
        /// <summary>
        /// Die Model-Klasse
        /// </summary>
        private ModelPersonalakteDokumentvorlagenMain _model;


        /// <summary>
        /// Ctor
        /// </summary>
        public PageLohnPersonalakteDokumentvorlagenMain()
        {
            //Initalisierung - Model
            _model = new ModelPersonalakteDokumentvorlagenMain();

            // InitializeComponent runs before the model is wired up. The DataContext is set only
            // afterwards, so the bindings resolve once, against the finished model.
            this.InitializeComponent();

            // The model keeps a reference back to this page, which it may use for page-level
            // actions.
            _model.ParentPage = this;

            //Model wird den Basic zugewiesen
            this.Model = _model;

            //DataContext wird gesetzt
            this.DataContext = _model;

            // Toolbar visibility is changed on Loaded rather than in the constructor, because
            // MainPage's toolbar is shared between pages and each page sets it up when it is
            // shown.
            Loaded += PageLohnPersonalakteDokumentvorlagenMain_Loaded;

        }

        /// <summary>
        /// Loaded-Ereignisbehandlung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageLohnPersonalakteDokumentvorlagenMain_Loaded(object sender, RoutedEventArgs e)
        {
            //Tracking melden
            MyTracking.TrackFeature("Lohn.Personalakte.Dokumentvorlagen");

            // None of these general toolbar actions apply to document templates, so they are
            // hidden while this page is active.
            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Methode zum aufräumen -> Änderungslistener lösen bzw. in Model erledigen
        /// </summary>
        public override void OnPageExit()
        {
            // The base cleanup runs first, then the model releases its own change listeners.
            base.OnPageExit();
            Model.OnPageExit();
        }

        /// <summary>
        /// Saves the template that is losing the selection, so that edits are stored before another
        /// template is shown.
        /// </summary>
        private void grid_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {


            // Only the first removed item is saved. With single selection there is at most one.
            if (e.RemovedItems.Count > 0)
            {
                //wenn die bisherige Auswahl nicht mehr gültig ist, dann vorher automatisch speichern
                if (e.RemovedItems[0] is DataDokumentvorlage dataDokumentvorlage)
                {
                    // If no content view model exists, nothing is saved and the selection still
                    // changes.
                    _model.CurrentContentViewModel?.SaveTemplate(dataDokumentvorlage);
                    // Handled stops the selection event from going further up the tree once the
                    // save has been triggered.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Runs the command held in the element's Tag once with the loaded element as its parameter, so
        /// a view model can take up the control it works with (PDF view, HTML editor, date picker).
        /// </summary>
        private void CommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            ICommand command = element?.Tag as ICommand;
            if (command != null && command.CanExecute(element))
            {
                element.Loaded -= CommandControl_Loaded;
                command.Execute(element);
            }
        }
    }
}
