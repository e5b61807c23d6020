/*
 * Model for a window that picks one child. It holds the bound list TableKinder and the chosen
 * SelectedStammKind. The caller can pass an initial list and set IsAddVisible. On RefreshDetails,
 * BeginRefresh loads the children of the session's current employee through the web API, and
 * EndRefresh replaces the contents of the list with them.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
    /// <summary>
    /// Fenster zur Auswahl eines Kindes
    /// </summary>
    public class ModelPersonalakteKindAuswaehlen : BindableBase, IMyModelBackgroundWorker
    {
        public PageLohnPersonalakteStammdatenFamilie ParentPage;
        private LohnResult _result;
        private DataLohnMandantMitarbeiterStammKind _selectedStammKind;
        private bool _isAddVisible;
        /// <summary>
        /// TableKinder is always a new collection. The items of kinder are added to it, so later
        /// changes to the passed collection itself do not reach the list.
        /// </summary>
        public ModelPersonalakteKindAuswaehlen(RadObservableCollection<DataLohnMandantMitarbeiterStammKind> kinder = null, bool isAddVisible = false)
        {
            TableKinder = new RadObservableCollection<DataLohnMandantMitarbeiterStammKind>();
            if (kinder != null)
            {
                TableKinder.AddRange(kinder);
            }
            IsAddVisible = isAddVisible;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Only RefreshDetails calls the server, and any other action leaves _result as it was.
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var request = new LohnRequest();
                request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteStammdatenSeiteFamilieNurKinder, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // The contents are replaced rather than the collection reassigned, so anything
                // bound to TableKinder keeps the same object. This needs a BeginRefresh with
                // RefreshDetails to have set _result first.
                TableKinder.Replace(_result.LohnMandantMitarbeiterStammKind);
            }
        }

        public DataLohnMandantMitarbeiterStammKind SelectedStammKind { get { return _selectedStammKind; } set { SetProperty(ref _selectedStammKind, value); } }

        public RadObservableCollection<DataLohnMandantMitarbeiterStammKind> TableKinder { get; set; }

        public bool IsAddVisible { get { return _isAddVisible; } set { SetProperty(ref _isAddVisible, value); } }
    }
}
