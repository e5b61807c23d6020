/*
 * Base view model for document-template pages. It holds the page title, template kind, access
 * rights and links to the main, detail and opener view models, and exposes a command that sends a
 * category request to the web API. Subclasses fill in the empty virtual hooks for page exit,
 * saving a template and replacing a file. OnLoad rebuilds the parent's breadcrumb history so that
 * it ends at this page, trimming back to the type stored by RegisterParentType. SetMainIsBusy and
 * NotifyPersonalakteRefreshMitarbeiter pass state up through the parent chain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telerik.Document.Common.Model;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using Telerik.Windows.Documents.Lists;
using ReactiveUI.Primitives.Signals;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Dokumentvorlagen;
using ReactiveUI;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    public class ModelPersonalakteDokumentvorlagenBaseViewModel : ReactiveObject
    {
        private zendedor.Controls.PdfControl.PdfControlToolBarOptions _defaultToolbarOptions = null;

        private string _title;
        public string Title { get => _title; set => this.RaiseAndSetIfChanged(ref _title, value); }
        /// <summary>
        /// Built on first read and then cached in the field; developer logins get the signature
        /// variant, all others get the plain options.
        /// </summary>
        public zendedor.Controls.PdfControl.PdfControlToolBarOptions DefaultToolbarOptions { get => _defaultToolbarOptions ?? (_defaultToolbarOptions = Session.MySession.IsCurrentLoginDevoleper ? zendedor.Controls.PdfControl.PdfControlToolBarOptions.DefaultBridalorOptionsVorlagenMitSignature : zendedor.Controls.PdfControl.PdfControlToolBarOptions.DefaultBridalorOptionsVorlagen); }

        public privoRo.Global.MyGlobalEnums.eDokumentvorlageArt Vorlagenart { get; set; }
        public ReactiveCommand<LohnRequest, LohnResult> CommandSelectPersonalakteDokumentvorlagenByKategorie {  get; set; }
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandDatePickerMonthYear { get; set; }

        public ModelPersonalakteDokumentvorlagenMain ParentViewModel { get; set; }
        public ModelPersonalakteDokumentvorlagenDetail DetailViewModel {  get; set; }
        public ModelPersonalakteDokumentvorlagenBaseViewModel OpenerViewModel {  get; set; }

        public Global.MyZugriffsrechte Zugriffsrechte { get; set; }

        public ModelPersonalakteDokumentvorlagenBaseViewModel()
        {
            // Running the command with a LohnRequest produces the LohnResult of the web API call
            // wrapped by SelectPersonalakteDokumentvorlagenByKategorie.
            CommandSelectPersonalakteDokumentvorlagenByKategorie = ReactiveCommand.CreateFromObservable<LohnRequest, LohnResult>(this.SelectPersonalakteDokumentvorlagenByKategorie);
            CommandDatePickerMonthYear = ReactiveCommand.Create((object o) =>
            {
                if (o is Telerik.Windows.Controls.RadDateTimePicker picker)
                {
                    picker.Culture = drateTro.Global.MyGlobal.CloneCultureInfo;
                    // The short date pattern is changed on the culture just assigned to this
                    // picker, so the picker shows only the full month name and a four-digit year;
                    // UpdateText then redraws the displayed text.
                    picker.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
                    picker.UpdateText();
                }
            });
            
            Zugriffsrechte = new Global.MyZugriffsrechte();
        }
        private IObservable<LohnResult> SelectPersonalakteDokumentvorlagenByKategorie(LohnRequest request)
        {
            // Wraps the synchronous WebApiLohn call in an observable so the reactive command can
            // run it and return its result.
            return Signal.Start(delegate
            {
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteDokumentvorlagenByKategorie, request);
            });
        }
        public virtual void OnPageExit() 
        {
        }
        public virtual void SaveTemplate(DataDokumentvorlage vorlage)
        {
        }
        public virtual void OnReplaceFile(byte[] b)
        {
        }
        public System.Type ParentBreadCrumbType { get; private set; }
        public virtual void RegisterParentType(Type t)
        {
            ParentBreadCrumbType = t;
        }
        public ReactiveCommand<object, ReactiveUI.Primitives.RxVoid> CommandLoadPdfControl { get; set; }

        public void NotifyPersonalakteRefreshMitarbeiter()
        {
            // The null-conditional chain makes this do nothing when the parent, its page or the
            // main page is missing.
            ParentViewModel?.ParentPage?.MainPage?.RefreshData(eAction.RefreshMitarbeiter);
        }

        public virtual void OnLoad()
        {
            Telerik.Windows.Data.RadObservableCollection<MainWindow.BreadCrumbItem> breadCrumbItems = new Telerik.Windows.Data.RadObservableCollection<MainWindow.BreadCrumbItem>();
            
            // If the history already contains the registered parent page type, the trail is cut
            // back to it. For example, with history [A, P, C, D] and P as the parent type, it
            // becomes [A, P]. Otherwise the whole history is kept.
            if (ParentViewModel.NavHistoryItems.Any(a => a.PageType != null && a.PageType == ParentBreadCrumbType))
            {
                // LastOrDefault picks the last occurrence, so repeated parent entries trim to the
                // most recent one.
                int targetIndex = ParentViewModel.NavHistoryItems.IndexOf(ParentViewModel.NavHistoryItems.LastOrDefault(a => a.PageType == ParentBreadCrumbType));
                List<MainWindow.BreadCrumbItem> tmpList = new List<MainWindow.BreadCrumbItem>(ParentViewModel.NavHistoryItems);
                while (tmpList.Count > targetIndex + 1)
                {
                    tmpList.RemoveAt(targetIndex + 1);
                }
                breadCrumbItems = new Telerik.Windows.Data.RadObservableCollection<MainWindow.BreadCrumbItem>(tmpList);
            }
            else 
            {
                breadCrumbItems = new Telerik.Windows.Data.RadObservableCollection<MainWindow.BreadCrumbItem>(ParentViewModel.NavHistoryItems);
            }

            // This page is appended only when the last crumb's title differs, so reloading the
            // same page does not add a duplicate crumb.
            if (breadCrumbItems.LastOrDefault().Title != Title) breadCrumbItems.Add(new MainWindow.BreadCrumbItem() { PageType = this.GetType(), Title = Title } );
            // A new collection replaces the parent's history rather than the old one being changed
            // in place.
            ParentViewModel.NavHistoryItems = breadCrumbItems;
        }
        public void SetMainIsBusy(bool isBusy)
        {
            // Without a parent there is no busy state to set, so the call is ignored.
            if (ParentViewModel == null) return;
            ParentViewModel.IsBusy = isBusy;
        }
    }
}
