/*
 * Shows the employee grid for monthly payroll pre-entry and binds it to a model handed in by the
 * caller. On load it sets visibility and tooltips on toolbar buttons that belong to the parent
 * page, and grid selection is copied into the model's current employee. Every action method of the
 * page interface is passed on to the same-named method of the model, so the page holds no logic of
 * its own. ParentPage must be set before the page is loaded, because the Loaded handler reads its
 * toolbar and would throw on null.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.Session;
using drateTro.Global;
using privoRo.Lohn;

namespace drateTro.LohnPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnMonatsdatenVorerfassungMitarbeiter.xaml
    /// </summary>
    public partial class PageLohnMonatsdatenVorerfassungMitarbeiter : Page, IMyPageLohnMonatsdaten, INotifyPropertyChanged
    {
        /// <summary>
        /// The model is supplied by the caller, so one model instance can outlive this page; the
        /// constructor ties the two together in both directions.
        /// </summary>
        private readonly ModelLohnMonatsdatenVorerfassungMitarbeiter _model;

        private PageLohnMonatsdatenVorerfassungMain _parentPage;
        private ModelLohnMonatsdatenVorerfassungMain _mainModel;

        /// <summary>
        /// Konstruktor für PageLohnMonatsdatenVorerfassungMitarbeiter
        /// </summary>
        /// <param name="model">Model</param>
        /// <since>01.04.2023</since>
        public PageLohnMonatsdatenVorerfassungMitarbeiter(ModelLohnMonatsdatenVorerfassungMitarbeiter model)
        {
            // The model is stored first because the following lines read from it and give it a
            // back-reference to this page.
            _model = model;
            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;
            // ItemsSource takes the table object present at construction time; if the model later
            // swaps in a new table object, this assignment does not follow it.
            GridMitarbeiter.ItemsSource = _model.TableMitarbeiter;

            // WPF can raise Loaded again whenever the page is put back into the visual tree, so
            // the toolbar setup below can run more than once.
            Loaded += PageLohnMonatsdatenVorerfassungMitarbeiter_Loaded;
        }

        /// <summary>
        /// Loaded-Event
        /// </summary>
        /// <param name="sender">Wer hat aufgerufen</param>
        /// <param name="e">Welche Parameter wurden übergeben</param>
        private void PageLohnMonatsdatenVorerfassungMitarbeiter_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The toolbar is shared and owned by the parent page, which also wires the click
            // handlers; buttons not listed here keep whatever visibility the parent or another
            // subpage last gave them.
            ParentPage.ToolbarItems.BtnPrint.Visibility = System.Windows.Visibility.Visible;
            ParentPage.ToolbarItems.BtnSave.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnOpenClock.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnClock.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnCook.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnTableEdit.Visibility = System.Windows.Visibility.Visible;
            ParentPage.ToolbarItems.BtnImportExcel.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnFilter.Visibility = System.Windows.Visibility.Visible;
            // Collapsed takes the List & Label button out of the layout entirely for sessions
            // without debug access, instead of leaving an empty gap as Hidden does.
            ParentPage.ToolbarItems.BtnListLabel.Visibility = MySession.IsAccessDebug
                ? System.Windows.Visibility.Visible
                : System.Windows.Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnRefresh.Visibility = System.Windows.Visibility.Visible;
            ParentPage.ToolbarItems.BtnTravel.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnDatevLohn.Visibility = System.Windows.Visibility.Hidden;

            // Tooltips are set with this page as context, so the toolbar buttons show texts that
            // fit the employee view rather than the parent page.
            MyTooltipExtension.SetToolTip(ParentPage.ToolbarItems.BtnPrint, this);
            MyTooltipExtension.SetToolTip(ParentPage.ToolbarItems.BtnSave, this);
            MyTooltipExtension.SetToolTip(ParentPage.ToolbarItems.BtnOpenClock, this);
            MyTooltipExtension.SetToolTip(ParentPage.ToolbarItems.BtnClock, this);
            MyTooltipExtension.SetToolTip(ParentPage.ToolbarItems.BtnCook, this);
            MyTooltipExtension.SetToolTip(ParentPage.ToolbarItems.BtnTableEdit, this);
            MyTooltipExtension.SetToolTip(ParentPage.ToolbarItems.BtnImportExcel, this);
            MyTooltipExtension.SetToolTip(ParentPage.ToolbarItems.BtnFilter, this);
            MyTooltipExtension.SetToolTip(ParentPage.ToolbarItems.BtnListLabel, this);
            MyTooltipExtension.SetToolTip(ParentPage.ToolbarItems.BtnRefresh, this);
            // BtnEditEmployee is a control of this page, not of the shared toolbar.
            MyTooltipExtension.SetToolTip(BtnEditEmployee, this);
        }

        /// <summary>
        /// Auswahl hat sich verändert
        /// </summary>
        /// <param name="sender">Wer hat aufgerufen</param>
        /// <param name="e">Welche Parameter wurden übergeben</param>
        /// <since>31.03.2023</since>
        private void GridMitarbeiter_SelectionChanged(object sender,
            Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Each deselected row clears the current employee; if rows are also added, the loop
            // below then overwrites that null.
            foreach (var removed in e.RemovedItems)
            {
                _model.AktMitarbeiter = null;
            }

            // With several added rows the last one wins; the as cast yields null for an item of
            // another type, so the model may then see no employee. Example: switching from row A
            // to row B removes A (null) and adds B, so B ends up current.
            foreach (var added in e.AddedItems)
            {
                _model.AktMitarbeiter = added as DataLohnMonatsdatenVorerfassungMitarbeiterDialog.DataMitarbeiter;
            }

            // This is called on every selection event, even when both lists are empty, so the
            // model must accept a null current employee.
            _model.ChangeMitarbeiter();
        }

        /// <summary>
        /// Button für "Termine editieren" wurde gedrückt
        /// </summary>
        /// <param name="sender">Wer hat aufgerufen</param>
        /// <param name="e">Welche Parameter wurden übergeben</param>
        /// <since>03.04.2023</since>
        private void BtnEditApointment_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.EditAppointment();
        }

        /// <summary>
        /// Button für "Mitarbeiter editieren" wurde gedrückt
        /// </summary>
        /// <param name="sender">Wer hat aufgerufen</param>
        /// <param name="e">Welche Parameter wurden übergeben</param>
        /// <since>03.04.2023</since>
        private void BtnEditEmployee_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.EditEmployee();
        }

        /// <summary>
        /// Speichern
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnSave()
        {
            // This and the following interface methods are plain one-line hand-offs, so any
            // behaviour change belongs in the model.
            _model.OnSave();
        }

        /// <summary>
        /// Excel-Export
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnExportExcel()
        {
            _model.OnExportExcel();
        }

        /// <summary>
        /// Refresh
        /// </summary>
        /// <param name="action">Refresh-Aktion</param>
        /// <since>31.03.2023</since>
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            // The action value is passed through unchanged; pairing each begin with its end is
            // left to the caller and the model.
            _model.BeginRefresh(action);
        }

        /// <summary>
        /// Refresh beenden
        /// </summary>
        /// <param name="action">Refresh-Aktion</param>
        /// <since>31.03.2023</since>
        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _model.EndRefresh(action);
        }

        /// <summary>
        /// Die Seite verlassen
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnPageExit()
        {
            _model.OnPageExit();
        }

        /// <summary>
        /// Drucken
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnPrint()
        {
            _model.OnPrint();
        }

        /// <summary>
        /// ListLabel
        /// </summary>
        /// <since>27.11.2024</since>
        public void OnListLabel()
        {
            _model.OnListLabel();
        }

        /// <summary>
        /// Öffnen des Zeiterfassungsprogramms mit Verknüpfung zur Lohnperiode
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnOpenZeiterfassung()
        {
            _model.OnOpenZeiterfassung();
        }

        /// <summary>
        /// Verarbeiten
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnProcess()
        {
            _model.OnProcess();
        }

        /// <summary>
        /// Stunden abholen
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnCook()
        {
            _model.OnCook();
        }

        /// <summary>
        /// Zeiten übergeben
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnClock()
        {
            _model.OnClock();
        }

        /// <summary>
        /// Reisekosten abholen
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnTravel()
        {
            _model.OnTravel();
        }

        /// <summary>
        /// Edit  im Gridview wurde aufgerufen
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnTableEdit()
        {
            _model.OnTableEdit();
        }

        /// <summary>
        /// Refresh
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnRefresh()
        {
            _model.OnRefresh();
        }

        /// <summary>
        /// Filter
        /// </summary>
        /// <since>04.08.2023</since>
        public void OnFilter()
        {
            _model.OnFilter();
        }

        /// <summary>
        /// Excel-Import
        /// </summary>
        /// <since>31.03.2023</since>
        public void OnImportExcel()
        {
            _model.OnImportExcel();
        }

        /// <summary>
        /// Aufruf von Debugging-Methoden
        /// </summary>
        /// <since>20.06.2023</since>
        public void OnDebug()
        {
            _model.OnDebug();
        }

        /// <summary>
        /// Überprüft die Buttons der Toolbar
        /// </summary>
        /// <since>10-09-2024</since>
        public void CheckButtons()
        {
            _model.CheckButtons();
        }

        /// <summary>
        /// Page, die diesen UserControl enthält
        /// </summary>
        /// <since>02.06.2024</since>
        public PageLohnMonatsdatenVorerfassungMain ParentPage
        {
            // Setting the parent through SetProperty raises PropertyChanged only when a different
            // instance is assigned.
            get => _parentPage;
            set => SetProperty(ref _parentPage, value);
        }

        /// <summary>
        /// Settable reference to the main model; like ParentPage it notifies bindings through
        /// SetProperty when its value changes.
        /// </summary>
        public ModelLohnMonatsdatenVorerfassungMain MainModel
        {
            get => _mainModel;
            set => SetProperty(ref _mainModel, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared setter helper: CallerMemberName fills in the calling property's name, so
        /// ParentPage and MainModel each raise a change under their own name.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Object.Equals handles null on either side, so assigning null over null, or the same
            // instance again, returns false and raises no event.
            if (Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising when no handler is subscribed, for example
            // before any binding is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
