/*
 * Three-step wizard that creates an "other" ticket for a monthly-entry container. Step 0 chooses
 * the ticket type from the given list, step 1 takes a topic, and step 2 sets the urgency. When the
 * user leaves step 0 for step 1, the chosen type is passed to step 2. On completion the collected
 * values go into the model and the ticket is created. The step indices used in the handlers must
 * match the order of the list built on Loaded.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnTicketModel;
using drateTro.UserControls.Wizard;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Tickets;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace drateTro.LohnTicketPages
{
    /// <summary>
    /// Wizard-Fenster für das Anlegen eines Sonstiges-Tickets
    /// </summary>
    public partial class DlgTicketMonatserfassungSonstigeAnfrageWizard : MyRadWindowBase
    {
        private ModelTicketMonatserfassungSonstigesAnlegenWizard _model;
        /// <summary>
        /// Read by the caller after the window closes to get the created ticket.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungTicketShort AktTicket => _model.AktTicketShort;
       
        public DlgTicketMonatserfassungSonstigeAnfrageWizard(int lohnMonatsdatenVorerfassungContainerLfdNr, IEnumerable<DataBridalorTicketStammClient> tableSticketSonstiges)
        {          
            InitializeComponent();
            this.TableTicketsSonstiges = tableSticketSonstiges;
            _model = new ModelTicketMonatserfassungSonstigesAnlegenWizard(lohnMonatsdatenVorerfassungContainerLfdNr);
            this.DataContext = _backgroundModel;
            this.Loaded += DlgTicketMonatserfassungAnlegenWizard_Loaded;
        }

        private void DlgTicketMonatserfassungAnlegenWizard_Loaded(object sender, RoutedEventArgs e)
        {
            _model.Init();

            // If the XAML holds no element named GenericWizard, a new wizard is created and
            // replaces the whole window content.
            if (!(this.FindName("GenericWizard") is GenericWizard genericWizard))
            {
                genericWizard = new GenericWizard();
                this.Content = genericWizard;
            }
            // The position of each step in this list is the index that GetStepData uses later: 0
            // for type, 1 for topic, 2 for urgency.
            List<IWizardStep> steps = new List<IWizardStep>
            {
                new TicketWizardStep(
                    MyGlobal.GetTranslation("GlobalHeader-Bescheinigungsart"),
                    new TickettypViewModel(TableTicketsSonstiges)),
                new TicketWizardStep(
                    MyGlobal.GetTranslation("GlobalHeader-Thema"),
                    new ThemaViewModel(MyGlobal.GetTranslation("GlobalHeader-Thema"))),
                new TicketWizardStep(
                    MyGlobal.GetTranslation("GlobalHeader-Dringlichkeit"),
                    new DringlichkeitViewModel(MyGlobal.GetTranslation("GlobalHeader-Dringlichkeit"))),
            };

            genericWizard.SetSteps(steps);
            genericWizard.SetLayout(WizardLayout.Vertical, "", 300);
            // Handlers are attached on Loaded. If Loaded fired again, they would be attached a
            // second time.
            genericWizard.StepChanged += Wizard_StepChanged;
            genericWizard.WizardCompleted += Wizard_WizardCompleted;
            genericWizard.WizardCanceled += (s, ev) =>
            {
                this.DialogResult = false;
                this.Close();
            };
        }

        private void Wizard_StepChanged(object sender, WizardStepChangedEventArgs e)
        {
            GenericWizard wizard = sender as GenericWizard;
            // The handler reacts only when moving forward from the type step to the topic step.
            // Moving back to step 0, changing the type and advancing again runs this handler again
            // and refreshes the value.
            if (e.PreviousStepIndex == 0 && e.CurrentStepIndex == 1)
            {
                DataBridalorTicketStammClient art = wizard.GetStepData<TickettypViewModel>(0).SelectedArtTicketStamm;



                // The urgency step receives the chosen type so that SonstigesArtTemplateSelector
                // can pick its template. If no type was chosen, Art becomes null and the not-found
                // template is used.
                wizard.GetStepData<DringlichkeitViewModel>(2).Art = art;
            }
        }

        private void Wizard_WizardCompleted(object sender, WizardCompletedEventArgs e)
        {
            if (sender is GenericWizard wizard)
            {
                TickettypViewModel typeModel = wizard.GetStepData<TickettypViewModel>(0);
                ThemaViewModel themaModel = wizard.GetStepData<ThemaViewModel>(1);
                DringlichkeitViewModel priorityModel = wizard.GetStepData<DringlichkeitViewModel>(2);

                _model.AktTicket.Thema = themaModel.Thema;
                // With no type selected, the ticket is created as Unbekannt instead of failing.
                _model.ArtTicket = typeModel.SelectedArtTicketStamm == null ? DataBridalorTicket.eArtTicket.Unbekannt : typeModel.SelectedArtTicketStamm.ArtTicket;
                _model.AktTicket.IsKritisch = priorityModel.IsDringend;                

                // The ticket is created before DialogResult is set to true, so the caller sees
                // success only after the create call has returned.
                _model.CreateTicket();

                this.DialogResult = true;
                this.Close();
            }
        }

        public IEnumerable<DataBridalorTicketStammClient> TableTicketsSonstiges { get; }
    }

    /// <summary>
    /// View-model for the type step. It copies the given type list into a bindable collection and
    /// holds the user's selection.
    /// </summary>
    public class TickettypViewModel : privoRo.Global.BindableBase
    {
        public TickettypViewModel(IEnumerable<DataBridalorTicketStammClient> artTicketStammClient)
        {
            this.TableArtTicketStamm = new Telerik.Windows.Data.RadObservableCollection<DataBridalorTicketStammClient>(artTicketStammClient);
        }

        public Telerik.Windows.Data.RadObservableCollection<DataBridalorTicketStammClient> TableArtTicketStamm { get; set; }
        private DataBridalorTicketStammClient _selectedArtTicketStamm;
        public DataBridalorTicketStammClient SelectedArtTicketStamm
        {
            get => _selectedArtTicketStamm;
            set => SetProperty(ref _selectedArtTicketStamm, value);
        }
    }

    /// <summary>
    /// View-model for the urgency step. It holds the urgency flag and the title, plus the type
    /// chosen in step 0, which the template selector reads.
    /// </summary>
    public class DringlichkeitViewModel : privoRo.Global.BindableBase
    {
        public DringlichkeitViewModel(string title)
        {
            this.Title = title;
        }

        private bool _isDringend;
        public bool IsDringend
        {
            get => _isDringend;
            set => SetProperty(ref _isDringend, value);
        }

        private DataBridalorTicketStammClient _art;
        public DataBridalorTicketStammClient Art
        {
            get => _art;
            set => SetProperty(ref _art, value);
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
    }
    /// <summary>
    /// View-model for the topic step; Thema is copied into the ticket when the wizard completes.
    /// </summary>
    public class ThemaViewModel : privoRo.Global.BindableBase
    {
        public ThemaViewModel(string title)
        {
            this.Title = title;
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        private string _thema;
        public string Thema
        {
            get => _thema;
            set => SetProperty(ref _thema, value);
        }
    }

    /// <summary>
    /// Picks the template for the urgency step based on the type stored in the
    /// DringlichkeitViewModel.
    /// </summary>
    public class SonstigesArtTemplateSelector : DataTemplateSelector
    {
        public DataTemplate Sonstiges_Template { get; set; }
        public DataTemplate NotFound_Template { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var model = item as DringlichkeitViewModel;
            if (model == null)
                return base.SelectTemplate(item, container);

            // Any item that is not a DringlichkeitViewModel goes to the base selector. For a
            // DringlichkeitViewModel, only a type of Sonstiges gets Sonstiges_Template; a null Art
            // or any other type gets NotFound_Template.
            if (model.Art?.ArtTicket == DataBridalorTicket.eArtTicket.Sonstiges)
                return this.Sonstiges_Template;
            else
                return this.NotFound_Template;
        }
    }
}
