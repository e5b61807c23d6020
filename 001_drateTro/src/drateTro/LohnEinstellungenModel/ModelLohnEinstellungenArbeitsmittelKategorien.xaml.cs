/*
 * Loads the category records of the current Mandant from the web API and keeps them in a bound
 * table, with the selected record edited in place. Loading takes two calls in order: BeginRefresh
 * stores the server result in _result, and EndRefresh copies that result into TableKategorien. A
 * new category exists only locally until SaveKategorie inserts it, since a LfdNr below 1 marks a
 * record the server has not stored yet. Delete and page exit go through Parent, so Parent must be
 * set before either runs. The category-kind change and the reset command both fetch default
 * visible fields from the server and copy them into the selected record.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenArbeitsmittelKategorien : BindableBase
    {
        public ModelLohnEinstellungenArbeitsmittelKategorien()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            // Starts as an empty record rather than null, so bindings to the selection have an
            // object from the start.
            SelectedKategorie = new DataArbeitsmittelStammKategorie();
            TableKategorien = new RadObservableCollection<DataArbeitsmittelStammKategorie>();
            // Filled once from the static list of kinds; refreshes do not reload it.
            KategorienArten = new RadObservableCollection<DataCombobox<DataArbeitsmittelStammKategorie.eArt>>(DataArbeitsmittelStammKategorie.TableArbeitsmittelarten);
            IsEditEnabled = true;
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset first, so a call with any other action leaves no result from an earlier load
            // for EndRefresh.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                // The load is scoped to the current Mandant's MandantLfdNr.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllArbeitsmittelStammKategorien, request);

                // Access rights are set from the same result, and Init is called even when the
                // call returned null.
                _zugriffsrechte.Init(_result);
            }

        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Clear runs on the record that is currently selected before the table is
                // replaced; the null-conditional skips it when nothing is selected.
                SelectedKategorie?.Clear();

                // Takes the list fetched by BeginRefresh, and passes null when BeginRefresh got no
                // result.
                TableKategorien.Replace(_result?.ArbeitsmittelStammKategorie);

                CheckButtons();
            }
        }

        public void NewKategorie()
        {
            // The record is not sent to the server here; SaveKategorie inserts it later, because
            // its LfdNr is still below 1.
            DataArbeitsmittelStammKategorie kategorie = new DataArbeitsmittelStammKategorie();
            TableKategorien.Add(kategorie);
            SelectedKategorie = kategorie;

            CheckButtons();
        }

        public void SaveKategorie(DataArbeitsmittelStammKategorie kategorie)
        {
            // A record without a BezeichnungGlobal is never sent, so an unnamed new row stays
            // local.
            if (kategorie == null || string.IsNullOrEmpty(kategorie.BezeichnungGlobal))
            {
                return;
            }

            // The LfdNr picks insert or update: 0 leads to an insert, and 5 leads to an update of
            // the stored record.
            if (kategorie.ArbeitsmittelStammKategorieLfdNr < 1)
            {
                LohnRequest request = new LohnRequest();
                request.ArbeitsmittelStammKategorie = kategorie;
                // The request holds the caller's own object, so setting the group number here also
                // writes it onto the record in the table.
                request.ArbeitsmittelStammKategorie.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

                LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertArbeitsmittelStammKategorien, request);
                // If the insert returns no record, the local copy keeps its LfdNr below 1, and the
                // next save tries the insert again.
                if (lohnResult?.ArbeitsmittelStammKategorie == null || lohnResult.ArbeitsmittelStammKategorie.Count < 1)
                {
                    return;
                }

                // Copies the stored record back into the same instance, so it takes the
                // server-assigned number and later saves become updates.
                kategorie.CopyFrom(lohnResult.ArbeitsmittelStammKategorie);
            }
            else
            {
                LohnRequest request = new LohnRequest();
                request.ArbeitsmittelStammKategorie = kategorie;
                request.ArbeitsmittelStammKategorie.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

                // The update result is not checked.
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateArbeitsmittelStammKategorien, request);
            }
        }

        public void DeleteKategorie(DataArbeitsmittelStammKategorie kategorie)
        {
            // Nothing happens if there is no record or the user declines the confirmation.
            if (kategorie == null || !MyRadWindow.Confirm("GlobalHeader-KategorieLoeschen"))
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.ArbeitsmittelStammKategorie = kategorie;
            request.ArbeitsmittelStammKategorie.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveArbeitsmittelStammKategorien, request);

            // The table is not edited locally; the parent page is asked for a RefreshChildPage
            // refresh.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // Editing is enabled whenever a record is selected, whether or not it is stored yet.
            IsEditEnabled = SelectedKategorie != null;
        }

        public void OnPageExit()
        {
            // Saves whatever the grid has selected; a null selection, or one that is not a
            // category, is ignored by SaveKategorie.
            SaveKategorie(Parent.GridKategorien.SelectedItem as DataArbeitsmittelStammKategorie);
        }


        #region Privat

        /// <summary>
        /// Only a selected record that is not yet stored (LfdNr below 1) gets the server's default
        /// visible fields. With no selection, the lifted comparison null &lt; 1 is false, so
        /// nothing is sent.
        /// </summary>
        internal void OnKategorieArtChanged()
        {
            if (SelectedKategorie?.ArbeitsmittelStammKategorieLfdNr < 1)
            {
                LohnRequest request = new LohnRequest();
                request.ArbeitsmittelStammKategorie = SelectedKategorie;
                request.ArbeitsmittelStammKategorie.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

                LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectArbeitsmittelStammKategorienDefaultSichtbareFelder, request);
                if (lohnResult?.ArbeitsmittelStammKategorie?.Count > 0)
                {
                    SelectedKategorie.CopyFrom(lohnResult?.ArbeitsmittelStammKategorie);
                }
            }
        }

        private DataArbeitsmittelStammKategorie _selectedKategorie;
        private DelegateCommand _commandResetFelder;
        private MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result;
        private bool _isEditEnabled;

        public bool IsEditEnabled
        {
            get
            {
                return _isEditEnabled;
            }

            set
            {
                SetProperty(ref _isEditEnabled, value);
            }
        }

        public DataArbeitsmittelStammKategorie SelectedKategorie
        {
            get
            {
                return _selectedKategorie;
            }

            set
            {
                SetProperty(ref _selectedKategorie, value);
            }
        }

        /// <summary>
        /// The command is created on first access and the same instance is returned after that.
        /// </summary>
        public DelegateCommand CommandResetFelder =>
            _commandResetFelder ?? (_commandResetFelder = new DelegateCommand(ExecuteResetFelder));

        /// <summary>
        /// Unlike OnKategorieArtChanged, this has no LfdNr check, so stored records are reset too.
        /// The copied defaults are only sent to the server on the next save.
        /// </summary>
        void ExecuteResetFelder(object obj)
        {
            LohnRequest request = new LohnRequest();
            request.ArbeitsmittelStammKategorie = SelectedKategorie;
            request.ArbeitsmittelStammKategorie.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

            LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectArbeitsmittelStammKategorienDefaultSichtbareFelder, request);
            if (lohnResult?.ArbeitsmittelStammKategorie.Count > 0)
            {
                SelectedKategorie.CopyFrom(lohnResult?.ArbeitsmittelStammKategorie);
            }
        }

        public RadObservableCollection<DataCombobox<DataArbeitsmittelStammKategorie.eArt>> KategorienArten { get; set; }
        public RadObservableCollection<DataArbeitsmittelStammKategorie> TableKategorien { get; set; }

        /// <summary>
        /// Set from outside; DeleteKategorie and OnPageExit dereference it.
        /// </summary>
        public PageLohnEinstellungenArbeitsmittelStammKategorien Parent { get; set; }

        #endregion
    }
}
