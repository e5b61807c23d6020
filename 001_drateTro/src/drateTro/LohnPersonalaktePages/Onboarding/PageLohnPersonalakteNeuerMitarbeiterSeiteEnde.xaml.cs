/*
 * Builds the final new-employee onboarding page at load time by generating grid rows from the
 * model's tables, driven by two template flags. When the function matrix flag is on, each group
 * gets a label and a combo box of teams bound two-way to that group. When the employee group flag
 * is on, each group gets a check box bound to its IsSelected. Every combo box change rescans all
 * groups and records on AktMitarbeiter whether each group has a team.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Shapes;
using drateTro.Global;
using drateTro.LohnPersonalakteModel.Onboarding;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;


namespace drateTro.LohnPersonalaktePages.Onboarding
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteNeuerMitarbeiterSeiteEnde.xaml
    /// </summary>
    public partial class PageLohnPersonalakteNeuerMitarbeiterSeiteEnde : Page
    {

        public PageLohnPersonalakteNeuerMitarbeiterSeiteEnde(IModelPersonalakteOnboardingBase model)
        {
            _model = model;
            InitializeComponent();
            this.DataContext = _model;

            this.Loaded += PageLohnPersonalakteNeuerMitarbeiterSeiteEnde_Loaded;
        }

        private void PageLohnPersonalakteNeuerMitarbeiterSeiteEnde_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded fires again each time the page re-enters the visual tree, so clearing
            // children and rows first keeps a reload from appending a second set of rows.
            GridMain.Children.Clear();
            GridMain.RowDefinitions.Clear();

            // i is the running row index shared by both sections, so the check boxes start below
            // the combo box rows and the spacer row.
            int i = 0;

            if (_model.AktTemplate.IsFunktionsmatrixzuordnungAnzeigen)
            {
                foreach (DataLohnBridalorFunktionsmatrixGruppe aktFunktionsmatrixGruppe in _model.TableFunktionsmatrixGruppe)
                {
                    RowDefinition row = new RowDefinition();
                    row.Height = new GridLength(35);
                    GridMain.RowDefinitions.Add(row);

                    // Label

                    Label label = new Label();
                    label.Style = this.FindResource("MyLabelStyle1") as Style;
                    // The name is trimmed before the colon is added, so "Abteilung " becomes
                    // "Abteilung:".
                    label.Content = aktFunktionsmatrixGruppe.BezeichnungGlobal.Trim() + ":";
                    GridMain.Children.Add(label);
                    Grid.SetColumn(label, 0);
                    Grid.SetRow(label, i);

                    // Combobox
                    Binding binding = new Binding();
                    binding.Source = aktFunktionsmatrixGruppe;
                    // The combo box writes the selected team's BridalorFunktionsmatrixTeamLfdNr
                    // straight into the group object, so the selection lives in the model, not in
                    // the control.
                    binding.Path = new PropertyPath("FkBridalorFunktionsmatrixTeamGlobalLfdNr");
                    binding.Mode = BindingMode.TwoWay;

                    ComboBox cb = new ComboBox();
                    cb.Style = this.FindResource("MyWndComboBoxStyle1") as Style;
                    // SelectedValuePath makes SelectedValue the team's number rather than the team
                    // object, which is what the binding on the group's foreign key needs;
                    // DisplayMemberPath only controls the visible text.
                    cb.SelectedValuePath = "BridalorFunktionsmatrixTeamLfdNr";
                    cb.DisplayMemberPath = "BezeichnungGlobal";
                    cb.ItemsSource = _model.TableFunktionsmatrixTeam;
                    // The handler is attached before SetBinding, so the initial value pushed by
                    // the binding may raise SelectionChanged and set the all-selected flag at
                    // once.
                    cb.SelectionChanged += Funktionsmatrix_SelectionChanged;

                    cb.SetBinding(ComboBox.SelectedValueProperty, binding);

                    GridMain.Children.Add(cb);
                    Grid.SetColumn(cb, 1);
                    Grid.SetRow(cb, i);


                    i++;
                }

                // The 20 px spacer row separates the combo boxes from the check boxes and i skips
                // it; it is added even when there are no groups.
                RowDefinition row99 = new RowDefinition();
                row99.Height = new GridLength(20);
                GridMain.RowDefinitions.Add(row99);
                i++;
            }

            // This flag is checked independently of the first, so the page can show either
            // section, both or neither.
            if (_model.AktTemplate.IsMitarbeitergruppenzuordnungAnzeigen)
            {
                foreach (DataLohnBridalorMitarbeitergruppe aktItem in _model.TableMitarbeitergruppen)
                {
                    RowDefinition row = new RowDefinition();
                    row.Height = new GridLength(35);
                    GridMain.RowDefinitions.Add(row);

                    Binding binding = new Binding();
                    binding.Source = aktItem;
                    binding.Path = new PropertyPath("IsSelected");
                    binding.Mode = BindingMode.TwoWay;

                    CheckBox cb = new CheckBox();
                    cb.Style = this.FindResource("MyCheckBoxStyle1W") as Style;
                    cb.Content = aktItem.BezeichnungGlobal;
                    cb.SetBinding(ToggleButton.IsCheckedProperty, binding);

                    GridMain.Children.Add(cb);
                    Grid.SetColumn(cb, 0);
                    // A check box carries its own caption and has no label, so it spans both
                    // columns.
                    Grid.SetColumnSpan(cb, 2);
                    Grid.SetRow(cb, i);

                    i++;
                }
            }
        }

        private IModelPersonalakteOnboardingBase _model { get; set; }

        private void Funktionsmatrix_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // isAll starts true, so with no groups at all the flag ends up true; any group whose
            // team number is below 1, e.g. still 0, makes it false. For teams 3 and 0 the result
            // is false; for 3 and 5 it is true.
            bool isAll = true;

            foreach (DataLohnBridalorFunktionsmatrixGruppe aktFunktionsmatrixGruppe in _model.TableFunktionsmatrixGruppe)
            {
                if (aktFunktionsmatrixGruppe.FkBridalorFunktionsmatrixTeamGlobalLfdNr < 1)
                {
                    isAll = false;
                }
            }

            // The flag is written on every change, so it can turn back to true as well as false.
            _model.AktMitarbeiter.IsFunktionsmatrixzuordnungSelectedAll = isAll;
        }
    }
}
