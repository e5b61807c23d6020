/*
 * Code-behind for a window that shows containers for a model and lets the user filter by employee,
 * choose an employee and open a container. Like the other dialogs, it uses the model as
 * DataContext and as background model, links it back through ParentPage, and defers loading to
 * Loaded. Typing in the employee box narrows the suggestions and also passes the lowered text to
 * the model's UpdateContainerView. Choosing a suggestion sets SelectedMitarbeiter, and
 * double-clicking a container's text opens it through the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Telerik.Windows.Controls;

using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungModelNeu;
using drateTro.Global;
using drateTro.LohnMonatserfassungModel;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Lohn.Monatsdaten;
using static privoRo.Lohn.Monatsdaten.DataLohnMonatsdatenVorerfassungBewegungsdatenStandard;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Monatserfassung;

namespace drateTro.LohnMonatserfassungPagesNeu
{
    /// <summary>
    /// Interaction logic for DlgLohnMonatserfassungContainerView.xaml
    /// </summary>
    public partial class DlgLohnMonatserfassungContainerView : MyRadWindowBase, System.Windows.Markup.IComponentConnector
    {
        #region properties

        private ModelMonatserfassungContainerView _model { get; set; }

        #endregion properties

        #region ctor

        public DlgLohnMonatserfassungContainerView(ModelMonatserfassungContainerView model)
        {
            InitializeComponent();
            this.Owner = Application.Current.MainWindow;

            _model = model;
            this.DataContext = _model;

            _backgroundModel = _model;
            // The model reaches this window through ParentPage.
            model.ParentPage = this;

            WindowBaseShadowEx.SetIsShadow(this, true);

            this.Loaded += DlgLohnMonatserfassungContainerView_Loaded;
        }

        private void DlgLohnMonatserfassungContainerView_Loaded(object sender, RoutedEventArgs e)
        {
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        #endregion ctor

        #region events

        private void RadDatePicker_Loaded(object sender, RoutedEventArgs e)
        {
            RadDateTimePicker rdp = sender as RadDateTimePicker;

            if (rdp != null)
            {
                // The picker gets the culture from MyGlobal, and the pattern below is set on that
                // culture object.
                rdp.Culture = MyGlobal.CloneCultureInfo;
                // With this pattern, the picker shows a date as the full month name and a
                // four-digit year.
                rdp.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            }
        }

        private void autoSuggestMitarbeiter_TextChanged(object sender, Telerik.Windows.Controls.AutoSuggestBox.TextChangedEventArgs e)
        {
            RadAutoSuggestBox asb = sender as RadAutoSuggestBox;
            if (asb != null)
            {
                // Only text the user typed triggers filtering, so text set by choosing a
                // suggestion does not refilter.
                if (e.Reason == Telerik.Windows.Controls.AutoSuggestBox.TextChangeReason.UserInput)
                {
                    // Each keystroke takes a fresh list copy of the model's employees.
                    List<DataMitarbeiter> mitarbeiters = _model?.TableMitarbeiter?.ToList();
                    string filter = asb.Text?.ToLower();

                    // Both sides are lowered, so the match ignores case: typing "ab" matches names
                    // containing "AB" or "Ab". Employees whose name is null fail the "== true"
                    // test and are left out.
                    asb.ItemsSource = mitarbeiters?.Where(a => a.Mitarbeitername?.ToLower().Contains(filter) == true);
                    // The same lowered text also filters the model's container view, so
                    // suggestions and containers narrow together.
                    _model?.UpdateContainerView(filter);
                }
            }
        }

        /// <summary>
        /// The chosen employee is the one a container is created for.
        /// </summary>
        private void autoSuggestMitarbeiter_SuggestionChosen(object sender, Telerik.Windows.Controls.AutoSuggestBox.SuggestionChosenEventArgs e)
        {
            if (_model != null)
            {
                // A suggestion that is not a DataMitarbeiter sets SelectedMitarbeiter to null.
                _model.SelectedMitarbeiter = e.Suggestion as DataMitarbeiter;
            }
        }

        private void ItemsControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click opens a container only when it lands on a TextBlock bound to one.
            // Clicks on borders, empty space or other elements are ignored.
            TextBlock tb = e.OriginalSource as TextBlock;
            DataLohnMonatsdatenVorerfassungContainerClient container = tb?.DataContext as DataLohnMonatsdatenVorerfassungContainerClient;
            if (container != null)
            {
                _model?.OpenContainer(container);
            }
        }
        #endregion events
    }
}
