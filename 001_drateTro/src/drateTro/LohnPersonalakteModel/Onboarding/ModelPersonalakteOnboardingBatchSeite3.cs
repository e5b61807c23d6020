/*
 * Third page of the batch onboarding dialog: it builds one team picker per function-matrix group
 * and one checkbox per employee group at run time, then hands the user's choices to the parent
 * view model. CommandLoadGridMain receives the page's Grid and finds the two LBContent hosts
 * inside it. It fills their named inner grids and binds each control two-way to the rows of
 * MainOnboardingViewModel's tables. Each team picker writes
 * FkBridalorFunktionsmatrixTeamGlobalLfdNr, and every change re-checks whether all groups have a
 * team. CommandNext reads the same rows back, keeps only the assigned or ticked ones and moves to
 * page 4.
 */
#region

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using drateTro.Global;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Integrationen;
using ReactiveUI;
using ReactiveUI.Primitives;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Label = System.Windows.Controls.Label;

#endregion

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    public class ModelPersonalakteOnboardingBatchSeite3 : ModelPersonalakteOnboardingBatchBase
    {
        #region Properties

        public ReactiveCommand<object, RxVoid> CommandLoadGridMain { get; }

        #endregion

        #region Constructor

        public ModelPersonalakteOnboardingBatchSeite3()
        {
            DialogHeader = MyGlobal.GetTranslation("GlobalHeader-GruppenFuerMitarbeiterFestlegen");

            // Expects the page's root Grid as parameter; any other object does nothing. Every run
            // appends rows and controls without clearing the target grids, so a second run adds a
            // second set.
            CommandLoadGridMain = ReactiveCommand.Create<object, RxVoid>(o =>
            {
                if (o is Grid grid)
                {
                    var allCellEditors = grid.ChildrenOfType<LBContent>();
                    if (allCellEditors == null)
                    {
                        return RxVoid.Default;
                    }

                    // The first LBContent found hosts the function-matrix pickers and the last one
                    // hosts the employee-group checkboxes; if the grid holds only one, both
                    // variables refer to the same host.
                    var gridFunktionsmatrix = allCellEditors.FirstOrDefault();
                    var gridGruppenzugeordnet = allCellEditors.LastOrDefault();
                    if (gridFunktionsmatrix == null || gridGruppenzugeordnet == null)
                    {
                        return RxVoid.Default;
                    }

                    // Without a parent view model or a current template there is nothing to decide
                    // which sections to build, so the command stops before touching either grid.
                    if (MainOnboardingViewModel == null)
                    {
                        return RxVoid.Default;
                    }

                    if (MainOnboardingViewModel.AktTemplate == null)
                    {
                        return RxVoid.Default;
                    }

                    var curRow = 0;

                    // The row counter belongs to the target grid: the function-matrix grid gets
                    // rows 0 to n-1 plus a 20-pixel spacer. For example, three groups give three
                    // 35-pixel rows and the spacer as row 3.
                    if (MainOnboardingViewModel.AktTemplate.IsFunktionsmatrixzuordnungAnzeigen)
                    {
                        // Controls are placed into the inner grid named gridTeams; if it is
                        // absent, the command returns and the employee-group section is not built
                        // either.
                        var gridParentFunktionsmatrix = gridFunktionsmatrix.ChildrenOfType<Grid>()
                            ?.Where(x => x.Name == "gridTeams")
                            .FirstOrDefault();
                        if (gridParentFunktionsmatrix == null)
                        {
                            return RxVoid.Default;
                        }

                        foreach (var funktionsmatrix in
                                 MainOnboardingViewModel.TableFunktionsmatrixGruppe)
                        {
                            gridParentFunktionsmatrix.RowDefinitions.Add(
                                new RowDefinition { Height = new GridLength(35) });

                            var label = new Label();
                            label.Style = Application.Current.FindResource("MyLabelStyle1") as Style;
                            label.Content = funktionsmatrix.BezeichnungGlobal.Trim() + ":";
                            label.Margin = new Thickness(0);

                            gridParentFunktionsmatrix.Children.Add(label);
                            Grid.SetColumn(label, 0);
                            Grid.SetRow(label, curRow);

                            // Binding to the group row itself makes the combo box write the chosen
                            // team's BridalorFunktionsmatrixTeamLfdNr straight into
                            // FkBridalorFunktionsmatrixTeamGlobalLfdNr, which CommandNext and the
                            // selection handler later read.
                            var binding =
                                new Binding
                                {
                                    Source = funktionsmatrix,
                                    Path = new PropertyPath(nameof(DataLohnBridalorFunktionsmatrixGruppe
                                        .FkBridalorFunktionsmatrixTeamGlobalLfdNr)),
                                    Mode = BindingMode.TwoWay
                                };

                            var comboBox = new RadComboBox();
                            comboBox.Style = Application.Current.FindResource("MyBridalorRadComboBoxStyle") as Style;
                            comboBox.SelectedValuePath = "BridalorFunktionsmatrixTeamLfdNr";
                            comboBox.DisplayMemberPath = "BezeichnungGlobal";
                            comboBox.ItemsSource = MainOnboardingViewModel.TableFunktionsmatrixTeam;
                            // All pickers share one handler, which recomputes the all-assigned
                            // flag over the whole table rather than just this row.
                            comboBox.SelectionChanged += Funktionsmatrix_SelectionChanged;


                            BindingOperations.SetBinding(comboBox, Selector.SelectedValueProperty, binding);
                            gridParentFunktionsmatrix.Children.Add(comboBox);
                            Grid.SetColumn(comboBox, 1);
                            Grid.SetRow(comboBox, curRow);

                            curRow++;
                        }

                        gridParentFunktionsmatrix.RowDefinitions.Add(
                            new RowDefinition { Height = new GridLength(20) });
                        curRow++;
                    }


                    if (MainOnboardingViewModel.AktTemplate.IsMitarbeitergruppenzuordnungAnzeigen)
                    {
                        // Counting restarts at 0 because the checkboxes go into a different grid,
                        // gridMitarbeitenGruppen, with its own row definitions.
                        curRow = 0;
                        var gridParentMitarbeitergruppen = gridGruppenzugeordnet.ChildrenOfType<Grid>()
                            ?.Where(x => x.Name == "gridMitarbeitenGruppen")
                            .FirstOrDefault();
                        foreach (var mitarbeitergruppe in
                                 MainOnboardingViewModel.TableMitarbeitergruppen)
                        {
                            gridParentMitarbeitergruppen.RowDefinitions.Add(
                                new RowDefinition { Height = new GridLength(35) });

                            // Ticking the checkbox sets IsSelected on the employee-group row,
                            // which is the value CommandNext filters on.
                            var binding = new Binding { Source = mitarbeitergruppe, Path = new PropertyPath("IsSelected"), Mode = BindingMode.TwoWay };
                            var checkBox = new CheckBox();
                            checkBox.Style = Application.Current.FindResource("MyCheckBoxStyle1W") as Style;
                            checkBox.Content = mitarbeitergruppe.BezeichnungGlobal;
                            checkBox.SetBinding(CheckBox.IsCheckedProperty, binding);
                            checkBox.Margin = new Thickness(5, 0, 0, 0);

                            gridParentMitarbeitergruppen.Children.Add(checkBox);
                            Grid.SetColumn(checkBox, 0);
                            // Spanning both columns gives the checkbox text the full width, since
                            // no separate label sits beside it.
                            Grid.SetColumnSpan(checkBox, 2);
                            Grid.SetRow(checkBox, curRow);
                            curRow++;
                        }
                    }
                }

                return RxVoid.Default;
            });

            // A group counts as assigned when its team number is 1 or more, so 0 or a negative
            // value is dropped; an employee group counts when IsSelected is true. The filtered
            // collections are handed to SetResultsFromSeite3 before navigating to page 4.
            CommandNext = ReactiveCommand.Create(() =>
            {
                var selectedFunktionsmatrixenList =
                    new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
                var selectedMitarbeitergruppenList =
                    new RadObservableCollection<DataLohnBridalorMitarbeitergruppe>();
                foreach (var funktionsmatrix in
                         MainOnboardingViewModel.TableFunktionsmatrixGruppe)
                {
                    if (funktionsmatrix.FkBridalorFunktionsmatrixTeamGlobalLfdNr >= 1)
                    {
                        selectedFunktionsmatrixenList.Add(funktionsmatrix);
                    }
                }

                foreach (var mitarbeitergruppen in
                         MainOnboardingViewModel.TableMitarbeitergruppen)
                {
                    if (mitarbeitergruppen.IsSelected)
                    {
                        selectedMitarbeitergruppenList.Add(mitarbeitergruppen);
                    }
                }

                MainOnboardingViewModel.SetResultsFromSeite3(selectedFunktionsmatrixenList, selectedMitarbeitergruppenList);
                MainOnboardingViewModel.NextPage(new ModelPersonalakteOnboardingBatchSeite4());
            });
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Sets IsFunktionsmatrixzuordnungSelectedAll on the current employee to true only when
        /// every function-matrix group has a team number of at least 1; an empty table leaves it
        /// true. For example, the values 2, 5 and 0 give false.
        /// </summary>
        private void Funktionsmatrix_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var allSelected = true;
            foreach (var row in MainOnboardingViewModel.TableFunktionsmatrixGruppe)
            {
                if (row.FkBridalorFunktionsmatrixTeamGlobalLfdNr < 1)
                {
                    allSelected = false;
                }
            }

            MainOnboardingViewModel.AktMitarbeiter.IsFunktionsmatrixzuordnungSelectedAll = allSelected;
        }

        #endregion
    }
}
