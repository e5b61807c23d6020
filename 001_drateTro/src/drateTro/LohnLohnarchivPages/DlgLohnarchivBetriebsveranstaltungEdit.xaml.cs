/*
 * Edits one company event in a five-section wizard, and every section control works on the same
 * model. InitSections builds the sections and configures the wizard. After that, the model's
 * PropertyChanged event keeps the rail metadata of four sections up to date. Save passes the work
 * to the model, and Cancel only closes the window. The wizard's only link to each section is a
 * small adapter that always reports its step as valid.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.UserControls.Wizard;
using drateTro.LohnLohnarchivModel;
using drateTro.LohnLohnarchivPages.Betriebsveranstaltung;
using drateTro.Global;

namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgLohnarchivBetriebsveranstaltungEdit : MyRadWindowBase
    {
        /// <summary>
        /// The single source of state for this window and all its sections. The constructor also
        /// sets this window as the model's ParentPage.
        /// </summary>
        private readonly ModelLohnarchivBetriebsveranstaltungEdit _model;

        /// <summary>
        /// These are step indexes into the list built in InitSections, so that list must stay in
        /// this order. If the order changes, the icons, the rail metadata and the jump to Eckdaten
        /// land on the wrong section.
        /// </summary>
        public const int SectionUebersicht = 0;
        public const int SectionEckdaten = 1;
        public const int SectionTeilnehmer = 2;
        public const int SectionBelege = 3;
        public const int SectionFreigabe = 4;

        public DlgLohnarchivBetriebsveranstaltungEdit(ModelLohnarchivBetriebsveranstaltungEdit model)
        {
            _model = model;
            InitializeComponent();
            Owner = (System.Windows.Controls.ContentControl)System.Windows.Application.Current.MainWindow;

            _model.ParentPage = this;
            DataContext = _model;

            // SectionWizard comes from the markup, so InitSections must run after
            // InitializeComponent. The handler is subscribed after InitSections, and
            // UpdateRailMeta runs once at the end so the rail shows the model's current values
            // even before any change is raised.
            InitSections();
            _model.PropertyChanged += Model_PropertyChanged;
            _model.CheckButtons();
            UpdateRailMeta();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            // The null check skips the model while _model is not yet assigned.
            _model?.CheckButtons();
        }

        private void InitSections()
        {
            var content0 = new BetriebsveranstaltungSectionUebersicht(_model);
            // The overview raises NavigateRequested with a step index, such as SectionBelege (3),
            // and the wizard jumps straight to that section.
            content0.NavigateRequested += stepIndex =>
            {
                SectionWizard.GoToStep(stepIndex);
            };

            var steps = new List<IWizardStep>
            {
                new BetriebsveranstaltungSection(MyGlobal.GetTranslation("GlobalHeader-Uebersicht"), content0),
                new BetriebsveranstaltungSection(MyGlobal.GetTranslation("GlobalHeader-Allgemein"), new BetriebsveranstaltungSectionEckdaten(_model)),
                new BetriebsveranstaltungSection(MyGlobal.GetTranslation("GlobalHeader-Teilnehmer"), new BetriebsveranstaltungSectionTeilnehmer(_model)),
                new BetriebsveranstaltungSection(MyGlobal.GetTranslation("GlobalHeader-Belege"), new BetriebsveranstaltungSectionBelege(_model)),
                new BetriebsveranstaltungSection(MyGlobal.GetTranslation("GlobalHeader-FreigabeVersteuerung"), new BetriebsveranstaltungSectionFreigabe(_model)),
            };

            // GenericWizard konfigurieren
            SectionWizard.IsFreeNavigation = true;
            // Free navigation lets the user open the sections in any order. The wizard's own
            // navigation bar is hidden.
            SectionWizard.ShowNavigationBar = false;
            SectionWizard.ShowStepTitle = true;
            SectionWizard.SetSteps(steps);
            SectionWizard.SetLayout(WizardLayout.Vertical, "", 250);

            // Icons je Step
            SectionWizard.SetStepIcon(SectionUebersicht, BridalorIconType.Gauge);
            SectionWizard.SetStepIcon(SectionEckdaten, BridalorIconType.CalendarDays);
            SectionWizard.SetStepIcon(SectionTeilnehmer, BridalorIconType.Users);
            SectionWizard.SetStepIcon(SectionBelege, BridalorIconType.Receipt);
            SectionWizard.SetStepIcon(SectionFreigabe, BridalorIconType.CircleCheck);

            // Neue Veranstaltung startet direkt bei Eckdaten
            if (_model.IsNeueVeranstaltung)
            {
                // Only a new event skips the overview. An existing event opens on the overview.
                SectionWizard.GoToStep(SectionEckdaten);
            }
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A change to any one of the four RailMeta properties rewrites all four entries.
                // Other property changes are ignored here.
                case nameof(ModelLohnarchivBetriebsveranstaltungEdit.RailMetaEckdaten):
                case nameof(ModelLohnarchivBetriebsveranstaltungEdit.RailMetaTeilnehmer):
                case nameof(ModelLohnarchivBetriebsveranstaltungEdit.RailMetaBelege):
                case nameof(ModelLohnarchivBetriebsveranstaltungEdit.RailMetaStatus):
                    UpdateRailMeta();
                    break;
            }
        }

        /// <summary>
        /// The overview step (index 0) never gets any metadata.
        /// </summary>
        private void UpdateRailMeta()
        {
            SectionWizard.SetStepMeta(SectionEckdaten, _model.RailMetaEckdaten);
            SectionWizard.SetStepMeta(SectionTeilnehmer, _model.RailMetaTeilnehmer);
            SectionWizard.SetStepMeta(SectionBelege, _model.RailMetaBelege);
            SectionWizard.SetStepMeta(SectionFreigabe, _model.RailMetaStatus);
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // The window is not closed here.
            _model.OnSpeichern();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Adapts a title and a content control to IWizardStep. The same content object is returned
        /// as both content and step data. Validation always passes with an empty error, so this
        /// wrapper never blocks free navigation, and entering or leaving a step does nothing.
        /// </summary>
        private class BetriebsveranstaltungSection : IWizardStep
        {
            private readonly object _content;

            public BetriebsveranstaltungSection(string title, object content)
            {
                Title = title;
                _content = content;
            }

            public string Title { get; }
            public object GetStepContent() => _content;
            public object GetStepData() => _content;
            public bool ValidateStep() => true;
            public string GetValidationError() => string.Empty;
            public void OnStepEnter() { }
            public void OnStepExit() { }
        }
    }
}
