/*
 * Shows, creates and edits the appointments of one employee, whose number is fixed at
 * construction. Load, insert and update each build a LohnRequest, call WebApiLohn.Execute inside
 * Signal.Start, and are exposed as ReactiveCommands whose results are handled on the main thread.
 * A load clears and refills TableTermine, fills TableTerminTyp the first time it gets types, and
 * recomputes IsReadWrite from the access rights in the result. An update is sent when a row loses
 * selection, when its done checkbox is clicked, and for the selected row on close; the server's
 * copy is then merged into the existing row. An insert triggers a full reload. Removal calls the
 * API directly and then also reloads.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatsdatenPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Lohn;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.Session;
using privoRo.Lohn.Termine;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnMonatsdatenMitarbeiterTermine.xaml
    /// </summary>
    public partial class DlgLohnMonatsdatenMitarbeiterTermine : MyRadWindowBase
    {
        /// <summary>
        /// Re-initialized from every load result, and then used to decide whether the grid may be
        /// edited.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        public ReactiveCommand<RxVoid, LohnResult> CommandLoadTermine { get; private set; }
        public ReactiveCommand<RxVoid, LohnResult> CommandInsertTermin { get; private set; }
        public ReactiveCommand<DataBridalorTermin, LohnResult> CommandUpdateTermin { get; private set; }
        public ReactiveCommand<object, RxVoid> CommandIsErledigt { get; private set; }


        /// <summary>
        /// Bound to the grid. A load replaces all of its contents, while an update only changes the
        /// matching row in place.
        /// </summary>
        public RadObservableCollection<DataBridalorTermin> TableTermine { get; private set; }

        /// <summary>
        /// Filled by the first load that returns types; later loads leave it unchanged.
        /// </summary>
        public RadObservableCollection<DataBridalorTermintyp> TableTerminTyp { get; set; }

        /// <summary>
        /// Sent with every load, insert and update request. The remove request does not set it.
        /// </summary>
        public int InternetMandantMitarbeiterLfdNr { get; }


        public DlgLohnMonatsdatenMitarbeiterTermine(int internetMandantMitarbeiterLfdNr)
        {
            InitializeComponent();
            this.SetIsShadow(true);
            Owner = (ContentControl)Application.Current.MainWindow;

            InternetMandantMitarbeiterLfdNr = internetMandantMitarbeiterLfdNr;
            _zugriffsrechte = new MyZugriffsrechte();
            TableTermine = new RadObservableCollection<DataBridalorTermin>();
            TableTerminTyp = new RadObservableCollection<DataBridalorTermintyp>();

            // Only reacts when the event comes from a CheckBox inside a grid row bound to a
            // DataBridalorTermin; any other argument is ignored.
            CommandIsErledigt = ReactiveCommand.Create<object>(o =>
            {
                if (o is RoutedEventArgs eventArgs)
                {
                    if (eventArgs.OriginalSource is CheckBox checkBox)
                    {
                        var containerFromElement = checkBox.ParentOfType<GridViewRowItem>();
                        if (containerFromElement != null)
                        {
                            if (containerFromElement.DataContext is DataBridalorTermin termin)
                            {
                                // A null (indeterminate) checkbox state is stored as not done.
                                termin.IsErledigt = checkBox.IsChecked.GetValueOrDefault();
                                // CommandUpdateTermin is assigned only after this lambda is
                                // created; this works because the lambda runs on a later click, by
                                // which time the command exists.
                                CommandUpdateTermin.Execute(termin).Subscribe();
                            }
                        }
                    }
                }
            });
            // Each command wraps one of the private methods below, which return observables around
            // a single WebApiLohn call.
            CommandLoadTermine = ReactiveCommand.CreateFromObservable(LoadTermine);
            CommandInsertTermin = ReactiveCommand.CreateFromObservable(InsertTermin);
            CommandUpdateTermin = ReactiveCommand.CreateFromObservable<DataBridalorTermin, LohnResult>(UpdateTermin);
            DataContext = this;

            // Results are handled on the main thread because the bound collections are changed
            // here, and WPF only allows that on the UI thread.
            CommandLoadTermine.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((lohnResult) =>
            {
                // Clearing first makes the grid mirror the server list exactly, and drops rows the
                // server no longer returns.
                TableTermine.Clear();

                _zugriffsrechte.Init(lohnResult);
                if (lohnResult.BridalorTermin != null)
                {
                    TableTermine.AddRange(lohnResult.BridalorTermin);
                }

                // The Count == 0 test loads the types at most once per dialog, even though every
                // load result may contain them.
                if ((lohnResult.BridalorTermintyp != null) && (TableTerminTyp.Count == 0))
                {
                    TableTerminTyp.Clear();
                    TableTerminTyp.AddRange(lohnResult.BridalorTermintyp);
                }
                

                // Rights can change between loads, so IsReadWrite is recomputed on every load.
                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#Mitarbeiter#Termine#Schreiben");
            });

            CommandInsertTermin.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((_) =>
            {
                // The insert result itself is ignored; a full reload makes the new row appear as
                // the server lists it.
                CommandLoadTermine.Execute().Subscribe();
            });

            CommandUpdateTermin.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((result) =>
            {
                // Assumes the update result carries a non-null BridalorTermin list; the first
                // entry is the server's stored version of the row.
                if (result.BridalorTermin.Count > 0)
                {
                    var dbTermin = result.BridalorTermin.FirstOrDefault();
                    if (dbTermin != null)
                    {
                        // Matches by BridalorTerminLfdNr and copies the server values into the
                        // existing object, so the grid row keeps its identity instead of being
                        // replaced.
                        var termin = TableTermine.FirstOrDefault(x => x.BridalorTerminLfdNr == dbTermin.BridalorTerminLfdNr);
                        termin.CopyFrom(dbTermin);
                    }
                }
            });
            
            // The first load starts only after all subscriptions exist, so its result is not
            // missed.
            CommandLoadTermine.Execute().Subscribe();
        }

        IObservable<LohnResult> UpdateTermin(DataBridalorTermin termin)
        {
            return Signal.Start(() =>
            {
                var lohnRequest = new LohnRequest();
                lohnRequest.InternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr;
                // The whole appointment object is sent, so every edited field is saved at once.
                lohnRequest.BridalorTermin = termin;

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorTermin, lohnRequest);
            });
        }

        private void gridTermine_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // RemovedItems holds the row the user just left. For example, editing row A and then
            // clicking row B sends A's edits.
            if (e.RemovedItems.Count > 0)
            {
                var termin = e.RemovedItems[0] as DataBridalorTermin;
                if (termin != null)
                {
                    CommandUpdateTermin.Execute(termin).Subscribe();
                }
            }
        }

        IObservable<LohnResult> InsertTermin()
        {
            return Signal.Start(() =>
            {
                var lohnRequest = new LohnRequest();
                lohnRequest.InternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr;
                // A new appointment starts with all three dates set to now and the client taken
                // from the session.
                lohnRequest.BridalorTermin = new DataBridalorTermin()
                {
                    FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
                    Datum = DateTime.Now,
                    EreignisDatumBis = DateTime.Now,
                    EreignisDatumVon = DateTime.Now,
                    FkInternetMandantLohnMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr
                };
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorTermin, lohnRequest);
            });
        }

        IObservable<LohnResult> LoadTermine()
        {
            return Signal.Start(() =>
            {
                var lohnRequest = new LohnRequest();
                lohnRequest.InternetMandantMitarbeiterLfdNr = InternetMandantMitarbeiterLfdNr;
                // The result of this select provides both the appointment list and the appointment
                // types used above.
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorTermin, lohnRequest);
            });
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            // On close no selection change occurs, so the selected row is saved explicitly; Close
            // follows at once without waiting for the update result.
            if(gridTermine.SelectedItem != null)
            {
                if (gridTermine.SelectedItem is DataBridalorTermin termin)
                {
                    CommandUpdateTermin.Execute(termin).Subscribe();
                }
            }
            Close();
        }

        private void OnIsErledigtClick(object sender, RoutedEventArgs e)
        {
            ((System.Windows.Input.ICommand)CommandIsErledigt).Execute(e);
        }

        /// <summary>
        /// Rows with BridalorTerminLfdNr 0 or less are not deleted, and nothing happens unless the
        /// user confirms.
        /// </summary>
        private void OnClickRemoveTermin(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                // Despite its name, this handler runs on a selection change and treats the first
                // newly added item as the row to delete.
                var termin = e.AddedItems[0] as DataBridalorTermin;
                if(termin != null)
                {
                    if (termin.BridalorTerminLfdNr > 0)
                    {
                        if (MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen"))
                        {
                            var lohnRequest = new LohnRequest();
                            lohnRequest.BridalorTermin = termin;
                            // This call runs directly rather than through a command, and its
                            // result is not checked, so the reload below happens even if the
                            // removal fails.
                            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorTermin, lohnRequest);
                            CommandLoadTermine.Execute().Subscribe();
                        }
                    }
                }
            }
        }
    }

}
