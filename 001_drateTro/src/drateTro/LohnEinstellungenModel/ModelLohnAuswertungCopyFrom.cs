/*
 * Backs a dialog that copies payroll report settings from one client to the current session
 * client. The constructor fills the client choice list from the session and wires two reactive
 * commands. Choosing a client runs the load command, and its result replaces the contents of
 * TableLohnAuswertungen on the main-thread scheduler. Copying sends the chosen ids to the web API,
 * with the session's current client as target.
 */
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnAuswertungCopyFrom : BindableBase, IMyModelBackgroundWorker
    {
        RadObservableCollection<DataComboboxAuswahl<int>> _tableMandanten;

        public ModelLohnAuswertungCopyFrom()
        {
            // Created once and only refilled, so bindings to this collection stay valid.
            TableLohnAuswertungen = new RadObservableCollection<DataLohnAuswertungEinstellungenClient>();

            TableMandanten = new RadObservableCollection<DataComboboxAuswahl<int>>();
            // Each entry's value is the client key. Its label is company name plus number, for
            // example "Muster GmbH (1001)".
            TableMandanten.AddRange(MySession.ListeMandanten.Select(x => new DataComboboxAuswahl<int> { Wert = x.MandantLfdNr, 
                                                                                                        Bezeichnung = $"{x.BezeichnungBetrieb} ({x.Mandantennummer})" }));

            CommandLoadAuswertungenByMandant = ReactiveCommand.CreateFromObservable((int mandantLfdNr) => SelectAllLohnauswertungenKopieren(mandantLfdNr));
            CommandCopyAuswertungen = ReactiveCommand.CreateFromObservable((List<int> list) => InsertLohnauswertungenKopieren(list));

            // Observing on the main scheduler lets the UI-bound collection be changed safely from
            // the command result.
            CommandLoadAuswertungenByMandant.ObserveOn(RxSchedulers.MainThreadScheduler)
                                            .Subscribe((List<DataLohnAuswertungEinstellungenClient> result) =>
                                            {
                                                // Clearing comes first, so a failed or empty load
                                                // (null) leaves an empty list instead of the
                                                // previous client's reports.
                                                TableLohnAuswertungen.Clear();
                                                if (result is null)
                                                    return;
                                                TableLohnAuswertungen.AddRange(result);
                                            });
        }

        public ReactiveCommand<int, List<DataLohnAuswertungEinstellungenClient>> CommandLoadAuswertungenByMandant { get; }
        public ReactiveCommand<List<int>, LohnResult> CommandCopyAuswertungen { get; }


        private IObservable<LohnResult> InsertLohnauswertungenKopieren(List<int> list)
        {
            return Signal.Start(() =>
            {
                LohnRequest request = new LohnRequest();
                // The target is always the session's active client. The list holds the ids of the
                // chosen source reports.
                request.QueryParamKey1 = MySession.AktMandant.MandantLfdNr;
                request.QueryParamList1 = list;
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnauswertungenKopieren, request);
            });
        }
        private IObservable<List<DataLohnAuswertungEinstellungenClient>> SelectAllLohnauswertungenKopieren(int mandantLfdNr)
        {
            return Signal.Start(() =>
            {
                LohnRequest request = new LohnRequest();
                request.QueryParamKey1 = mandantLfdNr;
                // A null response gives null through ?. and the subscriber treats that as an empty
                // result.
                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnauswertungenKopieren, request)?.LohnAuswertungListeClient;
            });
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        internal void OnMandantAusgewaehlt(int mandantLfdNr)
        {
            // ReactiveCommand.Execute returns a cold observable, so the Subscribe call is what
            // actually starts the load.
            CommandLoadAuswertungenByMandant.Execute(mandantLfdNr).Subscribe();
        }

        internal void CopyAuswertungen(List<int> items)
        {
            // Subscribing starts the copy request.
            CommandCopyAuswertungen.Execute(items).Subscribe();
        }

        public RadObservableCollection<DataComboboxAuswahl<int>> TableMandanten
        {
            get => _tableMandanten;
            set => SetProperty(ref _tableMandanten, value);
        }

        public RadObservableCollection<DataLohnAuswertungEinstellungenClient> TableLohnAuswertungen { get; private set; }
    }

}
