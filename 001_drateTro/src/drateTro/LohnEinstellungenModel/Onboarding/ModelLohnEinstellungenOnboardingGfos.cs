/*
 * Loads GFOS onboarding data for payroll employees through the payroll Web API and exposes it to a
 * page as a grid collection, shared lookup lists and a write-access flag. BeginRefresh fetches the
 * server result into _result and initialises access rights from it, and EndRefresh then reads that
 * same result, so the two must run in that order for one action. The selection handlers collect
 * the distinct employee rows behind the grid's selected cells and open a value dialog for them.
 * SyncGfos sends an insert for each qualifying selected row and then asks the parent page to
 * reload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Onboarding;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen.Gfos;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;


namespace drateTro.LohnEinstellungenModel.Onboarding
{
    public class ModelLohnEinstellungenOnboardingGfos : BindableBase
    {
        public ModelLohnEinstellungenOnboardingGfos()
        {
            // Both objects are created once and then refilled in place on each refresh, so
            // bindings to them keep working.
            AktGfosZusatzinfo = new DataGfosMitarbeiterStammdatenZusatzinfo();
            TableMitarbeiter = new RadObservableCollection<DataGfosMitarbeiterStammdaten>();

            Dateiname = "";
            _zugriffsrechte = new MyZugriffsrechte();
        }


        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Refresh and export use the same select command, and one result object carries either
            // the table data or the export bytes in Content. Any other action leaves _result as it
            // was.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage || action == MyPageBackgroundWorker.eAction.Export)
            {
                var request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnEinstellungenOnboardingGfos, request);
                _zugriffsrechte.Init(_result);
            }
        }


        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // A null result is passed on to Replace and CopyFrom as null rather than being
                // skipped here.
                TableMitarbeiter.Replace(_result?.GfosMitarbeiterStammdaten);
                AktGfosZusatzinfo.CopyFrom(_result?.GfosMitarbeiterStammdatenZusatzinfo);
                
                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                // Export writes nothing when Content is null or when no file name was set. A write
                // failure is caught and shown in an error dialog rather than thrown.
                if (_result?.Content != null)
                {
                    if (!string.IsNullOrWhiteSpace(Dateiname))
                    {
                        try
                        {
                            System.IO.File.WriteAllBytes(Dateiname, _result.Content);
                            MyRadWindow.Alert("GlobalMessage-DatenGespeichert", false, null);
                        }
                        catch (Exception exception)
                        {
                            DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), exception);
                        }
                    }
                }
            }
        }
        

        public void SelectZeitgruppe(SelectionChangedEventArgs e)
        {
            // Arguments to OnButtonClick: the lookup list, a setter for the key, an optional
            // setter for a display name, a getter for the current value, and whether the list
            // holds time models.
            OnButtonClick(e, 
                AktGfosZusatzinfo.ListeZeitgruppen, 
                (t, k) => {t.SchluesselZeitgruppe = k;},
                null,
                (a) => a.SchluesselZeitgruppe,
                false);
        }


        public void SelectZeitmodell(SelectionChangedEventArgs e)
        {
            // This is the only handler that passes true for isZeitmodell.
            OnButtonClick(e, 
                AktGfosZusatzinfo.ListeZeitmodelle, 
                (t, k) => { t.SchluesselZeitmodell = k; },
                null,
                (a) => a.SchluesselZeitmodell,
                true);
        }


        public void SelectKopiervorlage(SelectionChangedEventArgs e)
        {
            // Both number and name of the copy template are set, and the dialog reads the name
            // back.
            OnButtonClick(e,
                AktGfosZusatzinfo.ListeKopiermitarbeiter,
                (t, k) => { t.KopiermitarbeiterNummer = k; },
                (t, k) => { t.KopiermitarbeiterName = k; },
                (a) => a.KopiermitarbeiterName,
                false);
        }


        public void SelectOrgeinheit(SelectionChangedEventArgs e)
        {
            OnButtonClick(e,
                AktGfosZusatzinfo.ListeOrgeinheiten,
                (t, k) => { t.Organisationseinheit = k; },
                null,
                (a) => a.Organisationseinheit,
                false);
        }


        public void SelectKalender(SelectionChangedEventArgs e)
        {
            OnButtonClick(e,
                AktGfosZusatzinfo.ListeKalender,
                (t, k) => { t.SchluesselKalender = k; },
                null,
                (a) => a.SchluesselKalender,
                false);
        }


        public void SelectAbteilung(SelectionChangedEventArgs e)
        {
            OnButtonClick(e,
                AktGfosZusatzinfo.ListeAbteilungen,
                (t, k) => { t.SchluesselAbteilung = k; },
                (t, k) => { t.NameAbteilung = k; },
                (a) => a.NameAbteilung,
                false);
        }


        public void SelectKostenstelle(SelectionChangedEventArgs e)
        {
            OnButtonClick(e,
                AktGfosZusatzinfo.ListeKostenstellen,
                (t, k) => { t.SchluesselKostenstelle = k; },
                (t, k) => { t.NameKostenstelle = k; },
                (a) => a.NameKostenstelle,
                false);
        }


        public void UpdateZeile(DataGfosMitarbeiterStammdaten gfosStamm)
        {
            // Rows with a running number below 1 are not linked to a payroll employee and are not
            // sent. The server response is not checked.
            if (gfosStamm.FkInternetMandantLohnMitarbeiterLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.GfosMitarbeiterStammdaten = gfosStamm;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenOnboardingGfos, request);
        }


        /// <summary>
        /// Parent and its GridMitarbeiter must be set before this runs. The dialog gets the row
        /// that triggered the event plus every selected row, one entry per employee number, so a
        /// value can be applied to several employees at once. For example, cells selected in two
        /// columns of rows 5 and 7 give two rows, not four.
        /// </summary>
        private void OnButtonClick(SelectionChangedEventArgs e, 
            List<DataComboboxAuswahl<string>> liste, 
            DlgGfosWertAuswaehlen.SetKey setKey, 
            DlgGfosWertAuswaehlen.SetKey setKey2, 
            DlgGfosWertAuswaehlen.GetKey getKey, 
            bool isZeitmodell)
        {
            foreach (DataGfosMitarbeiterStammdaten x in e.AddedItems)
            {
                // The lists are rebuilt for each added item, so duplicates are filtered per dialog
                // and not across items.
                List<DataGfosMitarbeiterStammdaten> ids = new List<DataGfosMitarbeiterStammdaten>();
                List<int> idsDupletten = new List<int>();

                if (x != null && x.FkInternetMandantLohnMitarbeiterLfdNr >= 1)
                {
                    GridViewDataControl view = Parent.GridMitarbeiter!;

                    foreach (Telerik.Windows.Controls.GridViewCellInfo cell in view.SelectedCells)
                    {
                        DataGfosMitarbeiterStammdaten? tmp = cell.Item as DataGfosMitarbeiterStammdaten;

                        if (tmp != null && tmp.FkInternetMandantLohnMitarbeiterLfdNr >= 1 && !idsDupletten.Contains(tmp.FkInternetMandantLohnMitarbeiterLfdNr))
                        {
                            ids.Add(tmp);
                            idsDupletten.Add(tmp.FkInternetMandantLohnMitarbeiterLfdNr);
                        }
                    }

                    new DlgGfosWertAuswaehlen(liste, setKey, setKey2, getKey, x, ids, isZeitmodell).ShowDialog();
                }
            }
        }


        /// <summary>
        /// Only rows with a valid number that are not yet flagged as present in GFOS qualify, and
        /// duplicate cells of one row are dropped. Each row gets its own insert request, and then
        /// the parent page reloads so the flags reflect the server state. If no row qualifies, the
        /// method returns before both the inserts and the reload.
        /// </summary>
        public void SyncGfos()
        {
            List<DataGfosMitarbeiterStammdaten> ids = new List<DataGfosMitarbeiterStammdaten>();
            var cells = Parent.GridMitarbeiter!.SelectedCells;
            List<int> idsDupletten = new List<int>();

            foreach (Telerik.Windows.Controls.GridViewCellInfo cell in cells)
            {
                DataGfosMitarbeiterStammdaten? tmp = cell.Item as DataGfosMitarbeiterStammdaten;

                if (tmp != null && tmp.FkInternetMandantLohnMitarbeiterLfdNr >= 1 && !tmp.IsMitarbeiterInGfosVorhanden && !idsDupletten.Contains(tmp.FkInternetMandantLohnMitarbeiterLfdNr))
                {
                    ids.Add(tmp);
                    idsDupletten.Add(tmp.FkInternetMandantLohnMitarbeiterLfdNr);
                }
            }

            if (ids.Count < 1)
            {
                return;
            }

            foreach (var id in ids)
            {
                var request = new LohnRequest();
                request.GfosMitarbeiterStammdaten = id;
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenOnboardingGfos, request);
            }

            Parent.ParentPage!.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }


        public void CheckButtons()
        {
            // Write access depends on this single permission key, checked against the rights
            // loaded in BeginRefresh.
            bool isReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#OnboardingBetrieb#Gfos#Schreiben");

            IsReadWrite = isReadWrite;
        }
        

        public void OnPageExit()
        {

        }


        private bool _isReadWrite;

        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Holds the server result from BeginRefresh to EndRefresh. It is null until the first
        /// refresh or export.
        /// </summary>
        private LohnResult _result;

        public bool IsReadWrite
        {
            get => _isReadWrite;

            // The call names IsReadOnly, which has no field of its own and is computed from
            // _isReadWrite.
            set => SetPropertyEx(ref _isReadWrite, value, "IsReadOnly");
        }


        public bool IsReadOnly
        {
            get => !_isReadWrite;
        }


        /// <summary>
        /// Target path for export, empty by default. Export stays silent until a path is set.
        /// </summary>
        public string Dateiname { get; set; }


        public DataGfosMitarbeiterStammdatenZusatzinfo AktGfosZusatzinfo { get; set; }


        public RadObservableCollection<DataGfosMitarbeiterStammdaten> TableMitarbeiter { get; set; }


        /// <summary>
        /// Page that owns the grid. OnButtonClick and SyncGfos read the selected cells from it, and
        /// SyncGfos triggers the reload through it.
        /// </summary>
        public PageLohnEinstellungenOnboardingGfos? Parent { get; set; }
    }
}
