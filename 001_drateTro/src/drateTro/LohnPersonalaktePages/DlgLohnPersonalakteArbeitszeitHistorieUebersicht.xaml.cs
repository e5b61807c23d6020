/*
 * Shows the working-time history of the employee currently selected in the session in a grid, and
 * lets the user add, edit or delete entries. Two reactive commands wrap web API calls. One loads
 * the rows together with the access-rights data. The other deletes a row and, once its result
 * arrives, runs the load again. Adding and editing go through the
 * DlgLohnPersonalakteArbeitszeitHistorieNeu dialog, which gets its own list of all rows, and a
 * true result from that dialog also triggers a reload. The grid is bound to TableArbeitszeiten,
 * which is refilled only in the load subscription, on the main thread.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Personalstammdaten;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using ReactiveUI;
using ReactiveUI.Primitives.Signals;
using ReactiveUI.Primitives;
using static privoRo.Lohn.LohnRequestXamarin;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaction logic for DlgLohnPersonalakteArbeitszeitHistorieUebersicht.xaml
    /// </summary>
    public partial class DlgLohnPersonalakteArbeitszeitHistorieUebersicht : MyRadWindowBase
    {
        #region members

        /// <summary>
        /// Rebuilt from every load result; it decides IsReadWrite, and IsReadWrite is passed on to
        /// the detail dialog.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        #endregion

        #region constructor

        public DlgLohnPersonalakteArbeitszeitHistorieUebersicht()
        {
            InitializeComponent();

            this.SetIsShadow();
            this.Owner = Application.Current.MainWindow;
            // The window is its own binding source, so the XAML binds directly to
            // TableArbeitszeiten and the commands.
            DataContext = this;

            this.Header = MyGlobal.GetTranslation("GlobalHeader-Arbeitszeithistorie");

            _zugriffsrechte = new MyZugriffsrechte();
            TableArbeitszeiten = new RadObservableCollection<DataInternetMandantLohnMitarbeiterArbeitszeitClient>();


            /*************************************************************************/
            /* Create Commands                                                       */
            /*************************************************************************/
            CommandSelectPersonalakteStammdatenSeite1 =
                ReactiveCommand.CreateFromObservable(this.SelectPersonalakteStammdatenSeite1);

            // The row to delete is the command parameter; the web call starts only when the
            // command is executed with that row.
            CommandRemovePersonalakteStammdatenSeite1Arbeitszeitzeile =
                ReactiveCommand.CreateFromObservable(
                    (DataInternetMandantLohnMitarbeiterArbeitszeitClient zeile) => this.RemovePersonalakteStammdatenSeite1Arbeitszeitzeile(zeile));


            /*************************************************************************/
            /* Read all Results                                                      */
            /*************************************************************************/
            CommandSelectPersonalakteStammdatenSeite1
                 .SubscribeOn(RxSchedulers.MainThreadScheduler)
                 .ObserveOn(RxSchedulers.MainThreadScheduler)
                 .Subscribe((LohnResult result) =>
                 {
                     // A missing result, or a result without the working-time list, leaves both
                     // the table and the access rights as they were.
                     if (result?.InternetMandantLohnMitarbeiterArbeitszeitClient == null)
                     {
                         return;
                     }


                     /*************************************************************************/
                     /* Update List                                                           */
                     /*************************************************************************/
                     TableArbeitszeiten.Clear();
                     // Clear followed by AddRange replaces the whole list with the server's rows,
                     // so rows deleted elsewhere disappear as well.
                     TableArbeitszeiten.AddRange(result.InternetMandantLohnMitarbeiterArbeitszeitClient);

                     // Rights are read again on every load, and the key string below picks the
                     // working-time permission; the outcome reaches the detail dialog through
                     // IsReadWrite.
                     _zugriffsrechte.Init(result);
                     this.IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenSeite1#Arbeitszeit");
                 });



            // Whatever the delete returns, the list is read again from the server rather than
            // changed locally, so the grid reflects the server's state.
            CommandRemovePersonalakteStammdatenSeite1Arbeitszeitzeile
                .SubscribeOn(RxSchedulers.MainThreadScheduler)
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe((LohnResult result) =>
                {
                    CommandSelectPersonalakteStammdatenSeite1.Execute().Subscribe();
                });



            // Initial load as soon as the window is built; the grid stays empty until the first
            // result arrives.
            CommandSelectPersonalakteStammdatenSeite1.Execute().Subscribe();
        }

        /// <summary>
        /// Opens the detail dialog for the activated row. It also passes every row, and ToList
        /// gives the dialog its own list, separate from the bound collection.
        /// </summary>
        private void gridArbeitszeiten_RowActivated(object sender, RowEventArgs e)
        {
            if (!(e?.Row?.Item is DataInternetMandantLohnMitarbeiterArbeitszeitClient zeile))
            {
                return;
            }

            // Rows with IsInDatevVorhanden set and IsEditable not set do not open at all; an
            // editable row opens whether or not IsInDatevVorhanden is set.
            if (zeile.IsInDatevVorhanden && !zeile.IsEditable)
            {
                /*************************************************************************/
                /* Abbruch,  weil man kann nicht editieren!!                             */
                /*************************************************************************/
                return;
            }

            var tableAllZeilen = TableArbeitszeiten.ToList();

            DlgLohnPersonalakteArbeitszeitHistorieNeu dlg = new DlgLohnPersonalakteArbeitszeitHistorieNeu(tableAllZeilen, zeile, this.IsReadWrite);

            // Only a true dialog result triggers a reload; after a cancel the list is left as it
            // is.
            if ((bool)dlg.ShowDialog())
            {
                /*************************************************************************/
                /* Update List                                                           */
                /*************************************************************************/
                CommandSelectPersonalakteStammdatenSeite1.Execute().Subscribe();
            }
        }

        #endregion

        #region Commands

        public ReactiveCommand<RxVoid, LohnResult> CommandSelectPersonalakteStammdatenSeite1 { get; set; }
        public ReactiveCommand<DataInternetMandantLohnMitarbeiterArbeitszeitClient, LohnResult> CommandRemovePersonalakteStammdatenSeite1Arbeitszeitzeile { get; set; }

        #endregion

        #region Location

        /// <summary>
        /// Sends only the session's current employee number; the result carries both the
        /// working-time rows and the data used for the access rights.
        /// </summary>
        private IObservable<LohnResult> SelectPersonalakteStammdatenSeite1()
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
                return WebApiLohn.Execute(eCommand.SelectPersonalakteStammdatenSeite1, request);
            });
        }

        /// <summary>
        /// Uses the row itself as the delete payload, after stamping it with the session's current
        /// employee and Mandant numbers, so the server receives both foreign keys filled in.
        /// </summary>
        private IObservable<LohnResult> RemovePersonalakteStammdatenSeite1Arbeitszeitzeile(DataInternetMandantLohnMitarbeiterArbeitszeitClient zeile)
        {
            return Signal.Start(() =>
            {
                /***************************************************************/
                /* Create Request                                              */
                /***************************************************************/
                var request = new LohnRequest
                {
                    InternetMandantLohnMitarbeiterArbeitszeit = zeile
                };
                request.InternetMandantLohnMitarbeiterArbeitszeit.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                request.InternetMandantLohnMitarbeiterArbeitszeit.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;


                /***************************************************************/
                /* Server Request                                              */
                /***************************************************************/
                return WebApiLohn.Execute(eCommand.RemovePersonalakteStammdatenSeite1Arbeitszeitzeile, request);
            });
        }
        #endregion

        #region Commands

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Observable Collection

        public RadObservableCollection<DataInternetMandantLohnMitarbeiterArbeitszeitClient> TableArbeitszeiten { get; private set; }

        #endregion

        #region GridView Events

        /// <summary>
        /// Opens the detail dialog with null as the row, which is how a new entry is requested; the
        /// reload rule is the same as for editing.
        /// </summary>
        private void GridViewInsertDeleteColumn_NewItem(object sender, RoutedEventArgs e)
        {
            var tableAllZeilen = TableArbeitszeiten.ToList();

            DlgLohnPersonalakteArbeitszeitHistorieNeu dlg =
                new DlgLohnPersonalakteArbeitszeitHistorieNeu(tableAllZeilen, null, this.IsReadWrite);

            // GetValueOrDefault treats a null dialog result the same as a cancel.
            if (dlg.ShowDialog().GetValueOrDefault(false))
            {
                /*************************************************************************/
                /* Update List                                                           */
                /*************************************************************************/
                CommandSelectPersonalakteStammdatenSeite1.Execute().Subscribe();
            }
        }

        /// <summary>
        /// A delete arrives here as a selection change, and only the first added item is
        /// considered.
        /// </summary>
        private void GridViewInsertDeleteColumn_RemoveItem(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0)
            {
                return;
            }
            // Items of another type and rows without IsEditable are skipped without any message.
            if ((!(e.AddedItems[0] is DataInternetMandantLohnMitarbeiterArbeitszeitClient zeile)) ||
                (!zeile.IsEditable))
            {
                return;
            }

            // Deleting needs the user's confirmation; the reload then follows from the delete
            // command's subscription.
            if (MyRadWindow.ConfirmFluent("GlobalHeader-DatensatzLoeschen"))
            {
                CommandRemovePersonalakteStammdatenSeite1Arbeitszeitzeile.Execute(zeile).Subscribe();
            }
        }

        #endregion

    }
}
