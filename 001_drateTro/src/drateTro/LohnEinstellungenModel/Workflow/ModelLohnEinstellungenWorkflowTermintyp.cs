/*
 * Edits appointment-type settings (DataBridalorTermintyp) for the current mandant group, together
 * with a list of function-matrix groups. BeginRefresh loads all settings and the access rights
 * into _result for a child-page refresh. For a details refresh it instead runs a reactive command
 * that reloads AktEinstellung from the server. EndRefresh fills the bound tables and clears
 * AktEinstellung. CheckButtons turns the write right and whether AktEinstellung has a positive
 * number into the read/write flags the page binds to.
 */
using drateTro.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Finanzbuchhaltung;
using System.Collections.Generic;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Termine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.WorkflowsShared.Templates;
using ReactiveUI;
using ReactiveUI.Primitives;
using Splat;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;

namespace drateTro.LohnEinstellungenModel.Workflow
{
    public class ModelLohnEinstellungenWorkflowTermintyp : BindableBase
    {
        private bool _isEinstellungSelected;

        private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
        /// <summary>
        /// Reset at the start of every BeginRefresh and filled only by a child-page refresh.
        /// </summary>
        private LohnResult? _result = null;


        public ModelLohnEinstellungenWorkflowTermintyp()
        {
            TableEinstellungen = new Telerik.Windows.Data.RadObservableCollection<DataBridalorTermintyp>();
            // The special-function choices are copied into a list once, when the model is
            // constructed.
            TableSonderfunktion = DataBridalorTermintyp.TableSonderfunktion.ToList();
            AktEinstellung = new DataBridalorTermintyp();

            TableFunktionsmatrixGruppen = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();

            // Sends the current AktEinstellung to the server and returns the server's version of
            // it.
            CommandRefreshDetails = ReactiveCommand.Create(() =>
            {
                LohnRequest request = new()
                    {
                        BridalorTermintyp = AktEinstellung
                    };

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorTermintyp, request);
            });


            // Results are handled on the main-thread scheduler, so copying into the bound
            // AktEinstellung and raising change notifications happen on the UI thread.
            CommandRefreshDetails.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((lohnResult) =>
            {
                AktEinstellung.CopyFrom(lohnResult?.BridalorTermintyp);
                CheckButtons();
            });
        }

        //-----------------------------------------------------------
        // BeginRefresh
        //-----------------------------------------------------------
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorTermintyp, request);
                _zugriffsrechte.Init(_result);
            }

            // A details refresh leaves _result null, so the EndRefresh that follows it changes
            // nothing.
            if(action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                RefreshDetails();
            }
        }

        //-----------------------------------------------------------
        // EndRefresh
        //-----------------------------------------------------------
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Function-matrix groups are loaded only while the table is empty, so later
                // refreshes keep the first list.
                if(TableFunktionsmatrixGruppen.Count == 0)
                {
                    TableFunktionsmatrixGruppen.Replace(_result!.LohnBridalorFunktionsmatrixGruppe);
                }

                TableEinstellungen.Replace(_result?.BridalorTermintyp);
                // The editing record is cleared after each list load, since nothing is selected
                // any more.
                AktEinstellung.Clear();
                CheckButtons();
            }
        }

        public void RefreshDetails()
        {
            // Subscribing is what starts the command's execution.
            CommandRefreshDetails.Execute().Subscribe();
        }

        /// <summary>
        /// Inserts a record under the current mandant group, copies the server's answer into the
        /// request object, adds it to the table and returns it to the caller.
        /// </summary>
        public DataBridalorTermintyp NewEinstellung()
        {
            LohnRequest request = new()
            {
                BridalorTermintyp = new DataBridalorTermintyp()
            };
            request.BridalorTermintyp.FkBridalorMandantGruppeLfdNr = MySession.AktMandant!.BridalorMandantGruppeLfdNr;

            LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorTermintyp, request);
            request.BridalorTermintyp.CopyFrom(result?.BridalorTermintyp);
            TableEinstellungen.Add(request.BridalorTermintyp);

            return request.BridalorTermintyp!;
        }

        /// <summary>
        /// Copies the row locally without a server call; fresh details come from RefreshDetails.
        /// </summary>
        public void SelectEinstellung(DataBridalorTermintyp einstellung)
        {
            AktEinstellung.CopyFrom(einstellung);
        }

        public void SaveEinstellung(DataBridalorTermintyp einstellung)
        {
            // Unsaved records, whose number is below 1, are not sent.
            if(einstellung == null || einstellung.BridalorTermintypLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new()
            {
                BridalorTermintyp = einstellung
            };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorTermintyp, request);
        }

        public void RemoveEinstellung(DataBridalorTermintyp einstellung)
        {
            if (einstellung == null || einstellung.BridalorTermintypLfdNr < 1 || !MyRadWindow.Confirm("GlobalHeader-EinstellungLoeschen"))
            {
                return;
            }

            LohnRequest request = new();
            request.BridalorTermintyp = einstellung;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorTermintyp, request);

            // After the delete, the whole list is reloaded from the server.
            Parent!.ParentPage!.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // With no access-rights object the value is false.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Workflow#Termintyp#Schreiben") ?? false;

            // These properties are computed and have no setters, so the change notifications are
            // raised here by hand.
            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsEnabled");
            OnPropertyChanged("IsWriteAccess");

            IsEinstellungSelected = AktEinstellung.BridalorTermintypLfdNr > 0;
        }

        //-----------------------------------------------------------
        // Bringt die Seite in einen ordentlichen Exit-Zustand
        //-----------------------------------------------------------
        public void OnPageExit()
        {
            // Saves the editing copy AktEinstellung, not the grid row.
            SaveEinstellung(AktEinstellung);
        }    

        private bool _isWriteAccess;

        public bool IsReadOnly
        {
            // Read-only when write access is missing or no saved record is loaded; for example,
            // write access with number 0 still gives read-only.
            get { return !_isWriteAccess || AktEinstellung.BridalorTermintypLfdNr == 0; }
        }

        public bool IsReadWrite
        {
            get { return _isWriteAccess && AktEinstellung.BridalorTermintypLfdNr > 0; }
        }

        public bool IsWriteAccess
        {
            get { return _isWriteAccess; }
        }

        public bool IsEnabled
        {
            get { return AktEinstellung.BridalorTermintypLfdNr > 0; }
        }

        public Telerik.Windows.Data.RadObservableCollection<DataBridalorTermintyp> TableEinstellungen
        {
            get;
            set;
        }

        public List<DataCombobox<DataBridalorTermintyp.eSonderfunktion>> TableSonderfunktion
        {
            get;
        }

        public DataBridalorTermintyp AktEinstellung
        {
            get;
            set;
        }

        public PageLohnEinstellungenWorkflowTermintyp Parent
        {
            get;
            set;
        }

        public ReactiveCommand<RxVoid, LohnResult> CommandRefreshDetails
        {
            get;
            set;
        }
        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableFunktionsmatrixGruppen
        {
            get;
            private set;
        }

        public bool IsEinstellungSelected
        {
            get { return _isEinstellungSelected; }
            set { SetProperty(ref _isEinstellungSelected, value); }
        }
    }
}
