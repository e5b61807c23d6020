/*
 * Lets the user copy absence keys from another mandant, which the user picks, into the current
 * session mandant. A RefreshMandant pass loads the chosen mandant's key groups and selects the
 * group automatically when there is exactly one. Changing the group makes the parent dialog run a
 * RefreshChildPage pass, which fills the key table. In both passes BeginRefresh fetches through
 * WebApiLohn and parks the response in _resultSource, then EndRefresh moves it into the bound
 * collections, so the two run as a pair for the same action. The copy command sends the numbers of
 * the grid's selected keys together with the source mandant and group, then closes the dialog.
 */
using System;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Fehlzeiten;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Session;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Lohn.Integrationen.Gfos;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using DlgMandantAuswaehlen = drateTro.LohnEinstellungenPages.DlgMandantAuswaehlen;

namespace drateTro.LohnEinstellungenModel.Fehlzeiten
{
    public class ModelLohnEinstellungCopyFromAusfallschluessel : BindableBase, IMyModelBackgroundWorker
    {
        public ModelLohnEinstellungCopyFromAusfallschluessel()
        {
            // The key table is created once here; later loads change its contents with Replace or
            // Clear and keep the same instance.
            TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            AusgewaehlterMandant = new SessionDataMandant();

            LohnRequest request = new LohnRequest();
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
        }

        private RadObservableCollection<DataFehlzeitenStammAusfallschluessel> _tableAusfallschluessel;
        private SessionDataMandant _ausgewaehlterMandant;
        /// <summary>
        /// Holds the last server response between BeginRefresh and EndRefresh.
        /// </summary>
        private LohnResult _resultSource = null;
        private DataFehlzeitenStammAusfallschluesselgruppe _newAusfallschluesselGruppe;
        private bool _copyeAuSchluessel;

        private DelegateCommand _commandCopyausfallSchluessel;

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so that when the guards below skip the request, EndRefresh finds null
            // and leaves the tables unchanged.
            _resultSource = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshMandant) // neuer Mandant wurde ausgewählt
            {
                // Only a mandant with a positive number is queried; a null selection or a number
                // of 0 sends no request.
                if (AusgewaehlterMandant?.MandantLfdNr > 0)
                {


                    LohnRequest request = new LohnRequest();
                    request.MandantLfdNr = AusgewaehlterMandant.MandantLfdNr;
                    // The selected group may still be null at this point; only the
                    // RefreshChildPage branch requires one.
                    request.FehlzeitenStammAusfallschluesselgruppe = FehlzeitenStammausfallschluesselgruppe;
                    _resultSource = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammAusfallschluesselCopyFrom, request);
                }
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)//zu kopierenden Ausfallschlüssel gruppe wurde geändert
            {
                if (AusgewaehlterMandant?.MandantLfdNr > 0)
                {
                    // Both mandant and group must have positive numbers; otherwise no request is
                    // sent and the key table keeps its contents.
                    if (FehlzeitenStammausfallschluesselgruppe?.FehlzeitenStammAusfallschluesselgruppeLfdNr > 0)
                    {
                        LohnRequest request = new LohnRequest();
                        request.MandantLfdNr = AusgewaehlterMandant.MandantLfdNr;
                        request.FehlzeitenStammAusfallschluesselgruppe = FehlzeitenStammausfallschluesselgruppe;
                        _resultSource = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammAusfallschluesselCopyFrom, request);
                    }
                }
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshMandant) // neuer Mandant wurde ausgewählt
            {
                if (_resultSource?.FehlzeitenStammAusfallschluesselgruppe != null)
                {
                    // Replace fills the existing collection, which matters because this property
                    // has no setter and bindings hold the one instance.
                    TableFehlzeitenStammausfallschluesselgruppe.Replace(_resultSource.FehlzeitenStammAusfallschluesselgruppe);

                    // es gab nur einen Eintrag  => den wählen

                    if (TableFehlzeitenStammausfallschluesselgruppe.Count == 1)
                    {
                        // Assigning through the property setter calls ParentPage.RefreshData with
                        // RefreshChildPage, so the single group's keys load without user action.
                        FehlzeitenStammausfallschluesselgruppe = TableFehlzeitenStammausfallschluesselgruppe[0];
                    }
                }
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)//zu kopierenden Ausfallschlüssel gruppe wurde geändert
            {
                if (_resultSource?.FehlzeitenStammAusfallschluessel != null)
                {
                    TableAusfallschluessel.Replace(_resultSource?.FehlzeitenStammAusfallschluessel);
                }
            }
        }

        internal void ChooseMandant()
        {
            // Mandant bestimmen  
            DlgMandantAuswaehlen dlg = new DlgMandantAuswaehlen(MySession.ListeMandanten);
            dlg.ShowDialog();
            // The dialog's result becomes the source mandant, and the key table is emptied so that
            // keys shown for the previous mandant cannot be copied under the new one.
            AusgewaehlterMandant = dlg.Auswahl;

            TableAusfallschluessel.Clear();
        }

        /// <summary>
        /// Copies the grid's selected rows into a new list; because of the as-cast, a row of
        /// another type is added as a null entry and still counts.
        /// </summary>
        private RadObservableCollection<DataFehlzeitenStammAusfallschluessel> GetSelectedItems(RadGridView radGrid)
        {
            // ausgewählte Datensätze  
            RadObservableCollection<DataFehlzeitenStammAusfallschluessel> list = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            foreach (object o in radGrid.SelectedItems)
            {
                list.Add(o as DataFehlzeitenStammAusfallschluessel);
            }

            return (list);
        }

        /// <summary>
        /// Enables copying only when the parameter is a RadGridView with a selection; for example,
        /// two selected rows give Count 2 and true, and a parameter that is not a grid gives false.
        /// </summary>
        private bool CanExecuteCopyausfallSchluessel(object obj)
        {
            if (obj is RadGridView radGrid)
            {
                RadObservableCollection<DataFehlzeitenStammAusfallschluessel> list = GetSelectedItems(radGrid);

                return (list.Count > 0);
            }
            return false;
        }

        private void ExecuteCopyausfallSchluessel(object obj)
        {
            // The confirmation comes first; if the user declines, nothing is sent and the dialog
            // stays open.
            if( MyRadWindow.Confirm("GlobalMsg-AusfallschluesselKopieren",false,null))
            {
                if (obj is RadGridView radGrid)
                {
                    RadObservableCollection<DataFehlzeitenStammAusfallschluessel> list = GetSelectedItems(radGrid);

                    // Request aufbauen
                    LohnRequest request = new LohnRequest();
                    // Only the numbers of the selected keys are sent, not the row objects.
                    request.QueryParamList1 = list.Select(a => a.FehlzeitenStammAusfallschluesselLfdNr).ToList();
                    request.QueryParamBool1 = IsCopyeAuSchluessel;
                    // MandantLfdNr is the target, the session's current mandant, while
                    // QueryParamKey1 is the source mandant chosen in the dialog.
                    request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                    request.QueryParamKey1 = AusgewaehlterMandant.MandantLfdNr;

                    // QueryParamKey2 is set only when a group is selected; otherwise it keeps the
                    // default from the LohnRequest constructor.
                    if (FehlzeitenStammausfallschluesselgruppe != null)
                    {
                        request.QueryParamKey2 = FehlzeitenStammausfallschluesselgruppe.FehlzeitenStammAusfallschluesselgruppeLfdNr;
                    }

                    // ausführen
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammAusfallschluesselCopyFrom, request);


                    // The server result is not inspected, and the dialog closes right after the
                    // insert call, so ParentPage must be set before this command runs.
                    ParentPage.Close();  // Dialog schliessen
                }
            }
        }

        public DataFehlzeitenStammAusfallschluesselgruppe NewAusfallschluesselGruppe
        {
            get => _newAusfallschluesselGruppe;
            set => SetProperty(ref _newAusfallschluesselGruppe, value);
        }

        public SessionDataMandant AusgewaehlterMandant
        {
            get => _ausgewaehlterMandant;
            set => SetProperty(ref _ausgewaehlterMandant, value);
        }

        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluessel
        {
            get => _tableAusfallschluessel;
            set => SetProperty(ref _tableAusfallschluessel, value);
        }

        private RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe> _tableFehlzeitenStammausfallschluesselgruppe;
        public RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe> TableFehlzeitenStammausfallschluesselgruppe
        {
            // Created lazily on first read and never replaced, so EndRefresh and the UI share one
            // instance.
            get => _tableFehlzeitenStammausfallschluesselgruppe ??=
                new RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe>();

        }
        private DataFehlzeitenStammAusfallschluesselgruppe _fehlzeitenStammausfallschluesselgruppe;

        /// <summary>
        /// Setting a different group reloads the key table through the parent page. Assigning the
        /// same group again does not reload, and ParentPage must be assigned before any group is
        /// set.
        /// </summary>
        public DataFehlzeitenStammAusfallschluesselgruppe FehlzeitenStammausfallschluesselgruppe
        {
            get => _fehlzeitenStammausfallschluesselgruppe;
            set
            {
                if (value != _fehlzeitenStammausfallschluesselgruppe)
                {
                    SetProperty(ref _fehlzeitenStammausfallschluesselgruppe, value);
                    ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
                }
            }
        }

        public DelegateCommand CommandCopyausfallSchluessel
        {
            // Built once on first access; the grid is passed as the command parameter to both the
            // can-execute check and the execute handler.
            get => _commandCopyausfallSchluessel ??= new DelegateCommand(ExecuteCopyausfallSchluessel,
                CanExecuteCopyausfallSchluessel);
        }

        /// <summary>
        /// Sent as QueryParamBool1 with the copy request and has no other effect in this class.
        /// </summary>
        public bool IsCopyeAuSchluessel
        {
            get => _copyeAuSchluessel;
            set => SetProperty(ref _copyeAuSchluessel, value);
        }

        public DlgCopyAusfallschluesselFrom ParentPage { get; set; }
    }
}
