/*
 * Hosts the document template area of the personnel file and shows one content view model at a
 * time. Clicking a breadcrumb swaps that view. Replacing CurrentContentViewModel goes through the
 * setter, which first records the outgoing view as LastUsedViewModel. The PropertyChanged handler
 * then links parent and opener, calls OnLoad, sets back-button visibility and refreshes the
 * overview's icons. The additional-fields dialog can only be opened from the overview, and it
 * sends its edited employee record to the web API through a reactive command.
 */
using System;
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumentvorlagen;
using Telerik.Windows.Controls;
using static drateTro.MainWindow;
using Telerik.Windows.Data;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    public class ModelPersonalakteDokumentvorlagenMain : ModelPersonalakteBase
    {
        public LohnPersonalaktePages.Dokumentvorlagen.PageLohnPersonalakteDokumentvorlagenMain ParentPage;

        private RadObservableCollection<BreadCrumbItem> _navHistoryItems;
        private ModelPersonalakteDokumentvorlagenBaseViewModel _currentContentViewModel;
        private ModelPersonalakteDokumentvorlagenBaseViewModel _lastUsedViewModel;

        public bool _isBusy;
        private bool _isButtonHistoryBackVisible;

        public ModelPersonalakteDokumentvorlagenMain()
        {
            // The overview is the start view. This assignment runs before the PropertyChanged
            // subscription below and while the backing field is null, so neither handler fires;
            // parent and last-used view are therefore set by hand.
            CurrentContentViewModel = new ModelPersonalakteDokumentvorlagenUebersicht();
            CurrentContentViewModel.ParentViewModel = this;
            LastUsedViewModel = CurrentContentViewModel;

            //init breadcrumb
            NavHistoryItems.Add(new BreadCrumbItem { Title = MyGlobal.GetTranslation("Menu-Personalakte") });
            // Only this second crumb carries a PageType, so of the two initial crumbs it is the
            // only one CommandNavigate can open.
            NavHistoryItems.Add(new BreadCrumbItem { Title = CurrentContentViewModel.Title, PageType = CurrentContentViewModel.GetType() });

            // From here on, CurrentContentViewModel notifications on this object run the handler
            // that links and loads the new view.
            PropertyChanged += ModelPersonalakteDokumentvorlagenMain_PropertyChanged;

            //propagate property changed 
            CurrentContentViewModel.PropertyChanged += ModelPersonalakteDokumentvorlagenMain_PropertyChanged;

            // The handler above is attached only to the first content view model; ones created
            // later by navigation do not get it.

            CommandNavigate = ReactiveCommand.Create((BreadCrumbItem item) =>
            {
                // Null items, crumbs without a PageType (such as the title-only first crumb) and
                // non-clickable crumbs leave the view unchanged.
                if (item == null || item.PageType == null || !item.IsClickable)
                {
                    return RxVoid.Default;
                }

                // Each navigation builds a fresh instance, so the setter always sees a different
                // object and records the outgoing view.
                CurrentContentViewModel = Activator.CreateInstance(item.PageType) as ModelPersonalakteDokumentvorlagenBaseViewModel;
                return RxVoid.Default;
            });


            CommandZusatzfelderClick = ReactiveCommand.Create(() =>
            {
                var model = CurrentContentViewModel as ModelPersonalakteDokumentvorlagenUebersicht;
                if (model != null)
                {
                    // The dialog opens only while the overview is shown, and it is told whether
                    // the user holds the write right for individual template fields.
                    var dlgZusatzfelder = new LohnPersonalaktePages.Dokumentvorlagen.DlgBridalorIndividuelleFelderDokumentvorlagen(model.Zugriffsrechte.IsAccess("Lohn#Personalakte#Dokumentvorlagen#IndividuelleFelder#Schreiben"));
                    // ShowDialog returns a nullable bool, so only an explicit true sends the
                    // edited record; a cancelled or closed dialog saves nothing.
                    if (dlgZusatzfelder.ShowDialog() == true)
                    {
                        // Execute returns a cold observable, so Subscribe is what starts the
                        // update.
                        CommandUpdatePersonalakteDokumentvorlagenIndividuelleFelder.Execute(dlgZusatzfelder.AktMandantMitarbeiterStamm).Subscribe();
                    }
                }
            });

            CommandUpdatePersonalakteDokumentvorlagenIndividuelleFelder = ReactiveCommand.CreateFromObservable<DataLohnMandantMitarbeiterStamm, RxVoid>(
                               (DataLohnMandantMitarbeiterStamm mitarbeiterStamm) => UpdatePersonalakteDokumentvorlagenIndividuelleFelder(mitarbeiterStamm)
                            );


            // Results arrive on the main thread, but the handler is empty, so completion changes
            // nothing in the UI.
            CommandUpdatePersonalakteDokumentvorlagenIndividuelleFelder.ObserveOn(ReactiveUI.RxSchedulers.MainThreadScheduler)
            .Subscribe((RxVoid x) =>
            {

            });
        }

        private IObservable<RxVoid> UpdatePersonalakteDokumentvorlagenIndividuelleFelder(DataLohnMandantMitarbeiterStamm mitarbeiterStamm)
        {
            // The request combines the session's current mandant, the logged-in employee's number
            // and the edited record; the web API result is not inspected and only RxVoid is
            // emitted.
            return Signal.Start(() =>
            {
                var request = new LohnRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                request.MandantMitarbeiterStamm = mitarbeiterStamm;
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteDokumentvorlagenIndividuelleFelder, request);
            });

        }

        /// <summary>
        /// Called by the CurrentContentViewModel setter before the value changes, so
        /// CurrentContentViewModel is still the outgoing view and is saved as LastUsedViewModel for
        /// the opener link.
        /// </summary>
        private void ModelPersonalakteDokumentvorlagenMain_PropertyChanging(object sender, System.ComponentModel.PropertyChangingEventArgs e)
        {
            if (e.PropertyName == "CurrentContentViewModel")
            {
                //remember current before navigating
                LastUsedViewModel = CurrentContentViewModel;
                //set parent so we can always access "mothership" properties
                CurrentContentViewModel.ParentViewModel = this;
            }
        }

        private void ModelPersonalakteDokumentvorlagenMain_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentContentViewModel")
            {
                CurrentContentViewModel.ParentViewModel = this;
                // The opener is the view the setter saved before the swap: navigating from the
                // overview to the onboarding email page makes the overview the opener. The back
                // button then shows for every view except the overview.
                CurrentContentViewModel.OpenerViewModel = LastUsedViewModel;

                //legt fest wann welche toolbarobjekte gezeigt werden sollen
                CurrentContentViewModel.OnLoad();

                //back nav button
                IsButtonHistoryBackVisible = CurrentContentViewModel?.GetType() != typeof(ModelPersonalakteDokumentvorlagenUebersicht);

                var pageUebersicht = CurrentContentViewModel as ModelPersonalakteDokumentvorlagenUebersicht;
                if (pageUebersicht != null)
                {   //hack, wird gebraucht um eben diese sichtbarkeit der cmd icons an ti zu binden
                    pageUebersicht.NotifyPersonalakteRefreshMitarbeiter();
                }
            }
        }

        public override void OnPageExit()
        {
            // The base exit logic runs first, then the exit is passed on to the shown content
            // view, if there is one.
            base.OnPageExit();

            CurrentContentViewModel?.OnPageExit();
        }

        public ModelPersonalakteDokumentvorlagenBaseViewModel CurrentContentViewModel
        {
            get => _currentContentViewModel;
            set
            {
                // The changing step runs only when an existing view is replaced by a different
                // instance. The first assignment and reassigning the same object skip it.
                if (_currentContentViewModel != null && _currentContentViewModel != value)
                    ModelPersonalakteDokumentvorlagenMain_PropertyChanging(this, new System.ComponentModel.PropertyChangingEventArgs(nameof(CurrentContentViewModel)));
                SetProperty(ref _currentContentViewModel, value);
            }
        }

        public ReactiveCommand<BreadCrumbItem, RxVoid> CommandNavigate { get; set; }

        public ModelPersonalakteDokumentvorlagenBaseViewModel LastUsedViewModel
        {
            // Until a view has been replaced, the current view itself counts as the last used one.
            get => _lastUsedViewModel ?? CurrentContentViewModel;
            set => SetProperty(ref _lastUsedViewModel, value);
        }

        public RadObservableCollection<BreadCrumbItem> NavHistoryItems
        {
            // Created on first read, so the constructor can add crumbs without initializing the
            // field.
            get => _navHistoryItems ?? (_navHistoryItems = new RadObservableCollection<BreadCrumbItem>());
            set => SetProperty(ref _navHistoryItems, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public bool IsButtonHistoryBackVisible
        {
            get => _isButtonHistoryBackVisible;
            set => SetProperty(ref _isButtonHistoryBackVisible, value);
        }

        public ReactiveCommand<RxVoid, RxVoid> CommandHistoryBack
        {
            // Each read builds a new command that opens the next-to-last crumb. With the two
            // initial crumbs, Count 2 gives index 0, the title-only crumb, so CommandNavigate does
            // nothing.
            get => ReactiveCommand.Create(() =>
            {
                if (NavHistoryItems.Count > 1)
                {
                    var previousCrumb = NavHistoryItems[NavHistoryItems.Count - 2];
                    CommandNavigate.Execute(previousCrumb).Subscribe();
                }
            });
        }
        public ReactiveCommand<DataLohnMandantMitarbeiterStamm, RxVoid> CommandUpdatePersonalakteDokumentvorlagenIndividuelleFelder { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandZusatzfelderClick { get; set; }
    }
}
