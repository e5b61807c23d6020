/*
 * Displays the Kostenstellen distribution of the employee currently selected in the session. The
 * constructor creates one reactive command that wraps the web API call, subscribes to its results
 * on the main thread and executes it once, so the list fills when the answer arrives. The caller
 * supplies the window title, and closing is the only action the code handles.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Data;
using ReactiveUI;
using ReactiveUI.Primitives.Signals;
using static privoRo.Lohn.LohnRequestXamarin;
using ReactiveUI.Primitives;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaction logic for DlgLohnPersonalakteKostenstellenVerteilung.xaml
    /// </summary>
    public partial class DlgLohnPersonalakteKostenstellenVerteilung : MyRadWindowBase
    {
        #region constructor

        /// <summary>
        /// The title is used as the window header exactly as given, with no translation lookup.
        /// </summary>
        public DlgLohnPersonalakteKostenstellenVerteilung(string title)
        {
            InitializeComponent();

            this.SetIsShadow();
            this.Owner = Application.Current.MainWindow;
            DataContext = this;

            this.Header = title;

            // Created before the command so the subscription below always has a collection to
            // fill.
            TableKostenstellenverteilung = new RadObservableCollection<DataKostenstellenVerteilung>();


            /*************************************************************************/
            /* Create Commands                                                       */
            /*************************************************************************/
            CommandSelectPersonalakteStammdatenSeite1KostenstellenVerteilung =
                ReactiveCommand.CreateFromObservable(this.SelectPersonalakteStammdatenSeite1KostenstellenVerteilung);


            /*************************************************************************/
            /* Read all Results                                                      */
            /*************************************************************************/
            CommandSelectPersonalakteStammdatenSeite1KostenstellenVerteilung
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe((LohnResult result) =>
                {
                    // Only a null result is skipped; any other result hands its
                    // ListeKostenstellenVerteilung to Replace on the bound collection. ObserveOn
                    // above keeps this collection change on the main thread.
                    if (result == null)
                    {
                        return;
                    }


                    /*************************************************************************/
                    /* Update List                                                           */
                    /*************************************************************************/
                    TableKostenstellenverteilung.Replace(result.ListeKostenstellenVerteilung);
                });


            // Executed once at construction. Without this call the grid would stay empty, because
            // nothing else here triggers the load.
            CommandSelectPersonalakteStammdatenSeite1KostenstellenVerteilung.Execute().Subscribe();
        }
        #endregion

        #region Commands

        public ReactiveCommand<RxVoid, LohnResult> CommandSelectPersonalakteStammdatenSeite1KostenstellenVerteilung { get; set; }

        #endregion

        #region Location

        /// <summary>
        /// The request carries only the session's current employee number; the server answers with
        /// a LohnResult whose ListeKostenstellenVerteilung is what gets shown.
        /// </summary>
        private IObservable<LohnResult> SelectPersonalakteStammdatenSeite1KostenstellenVerteilung()
        {
            return Signal.Start(() =>
            {
                /***************************************************************/
                /* Create Request                                              */
                /***************************************************************/
                var request = new LohnRequest
                {
                    InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr
                };


                /***************************************************************/
                /* Server Request                                              */
                /***************************************************************/
                return WebApiLohn.Execute(eCommand.SelectPersonalakteStammdatenSeite1KostenstellenVerteilung, request);
            });
        }
        #endregion

        #region Commands

        /// <summary>
        /// Only closes the window; no DialogResult is set.
        /// </summary>
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Observable Collection

        /// <summary>
        /// The setter is private and used only in the constructor, so the grid binding keeps the
        /// same collection instance while its contents change.
        /// </summary>
        public RadObservableCollection<DataKostenstellenVerteilung> TableKostenstellenverteilung { get; private set; }

        #endregion
    }
}
