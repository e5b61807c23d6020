/*
 * Coordinates the status tabs of a PageLohnLohnarchivStatus. Export and refresh act on whichever
 * tab is selected, reached through the tab's UserControl DataContext as a
 * ModelLohnarchivStatusBase. EndRefresh sets each tab's visibility from access rights on
 * ParentPage.MainModel, then reloads the selected tab for MainModel.Jahr. BeginRefresh and
 * OnPageExit do nothing, so all the work happens in EndRefresh and in the two commands. ParentPage
 * must be assigned before these members run.
 */
using System;
using ReactiveUI;
using drateTro.LohnLohnarchivPages;
using System.Windows.Controls;
using drateTro.GlobalPages;
using privoRo.Lohn.Fehlzeiten;
using Microsoft.Win32;
using System.IO;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivStatusUebersicht : ModelLohnarchivBase
	{
        public ModelLohnarchivStatusUebersicht()
        {
            TableArbeitsunfaehigkeitZeile = new RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient>();

            // This is a no-op when no tab is selected or its content is not a UserControl bound to
            // a status model.
            CommandExport = ReactiveCommand.Create(() =>
            {
                if ((ParentPage?.tabControl.SelectedItem as TabItem)?.Content is UserControl userControl && userControl.DataContext is ModelLohnarchivStatusBase status)
                {
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Filter = "Excel Files (*.xlsx)|*.xlsx";
                    // The tab header becomes the file name, so a header "Status" suggests
                    // "Status.xlsx".
                    dlg.FileName = string.Format("{0}.xlsx", (ParentPage?.tabControl.SelectedItem as TabItem).Header);
                    if (dlg.ShowDialog() == true)
                    {
                        // The chosen path is handed to the tab model's Export; cancelling the
                        // dialog exports nothing.
                        status.Export(dlg.FileName);
                    }
                }
            });

            // Only the selected tab reloads; other tabs keep their data until they are selected
            // and refreshed.
            CommandRefresh = ReactiveCommand.Create(() =>
            {
                if ((ParentPage?.tabControl.SelectedItem as TabItem)?.Content is UserControl userControl && userControl.DataContext is ModelLohnarchivStatusBase status)
                {
                    status.Refresh(ParentPage.MainModel.Jahr);
                }
            });
        }

        public override void BeginRefresh()
        {
        } // BeginRefresh

        public override void EndRefresh()
        {
            // Each flag is false when MainModel is null, which hides all three tabs.
            IsEauTabVisible = ParentPage.MainModel?.MyZugriffsrechte.IsAccess("Lohn#Lohnarchiv#UebersichtStatus#eAU") ?? false;
            IsA1TabVisible = ParentPage.MainModel?.MyZugriffsrechte.IsAccess("Lohn#Lohnarchiv#UebersichtStatus#A1") ?? false;
            IsOnboardingTabVisible = ParentPage.MainModel?.MyZugriffsrechte.IsAccess("Lohn#Lohnarchiv#UebersichtStatus#Onboarding") ?? false;

            // This runs after the visibility flags are set, and reloads the tab selected at that
            // moment with the current year.
            if ((ParentPage?.tabControl.SelectedItem as TabItem)?.Content is UserControl userControl && userControl.DataContext is ModelLohnarchivStatusBase status)
            {
                status.Refresh(ParentPage.MainModel.Jahr);
            }
        } // EndRefresh

        public override void OnPageExit()
        {
        }

        /// <summary>
        /// This is the owning page; the commands and EndRefresh reach the tab control and MainModel
        /// through it.
        /// </summary>
        public PageLohnLohnarchivStatus ParentPage;

        public bool IsEauTabVisible
        {
            get { return _isEauTabVisible; }
            set
            {
                SetProperty(ref _isEauTabVisible, value);
            }
        }
        private bool _isEauTabVisible;

        public bool IsA1TabVisible
        {
            get { return _isA1TabVisible; }
            set
            {
                SetProperty(ref _isA1TabVisible, value);
            }
        }
        private bool _isA1TabVisible;

        public bool IsOnboardingTabVisible
        {
            get { return _isOnboardingTabVisible; }
            set
            {
                SetProperty(ref _isOnboardingTabVisible, value);
            }
        }
        private bool _isOnboardingTabVisible;

        public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> CommandExport { get; set; }
        public ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> CommandRefresh { get; set; }
        public RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient> TableArbeitsunfaehigkeitZeile { get; set; }
    } // ModelLohnarchivStatusUebersicht
}
