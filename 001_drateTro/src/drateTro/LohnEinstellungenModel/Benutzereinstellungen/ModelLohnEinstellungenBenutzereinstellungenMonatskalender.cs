/*
 * Backs the Monatskalender user-settings page. It loads the mandant group's calendar setting
 * records, the absence keys (Ausfallschluessel) and the pre-entry fields from the Lohn web API,
 * and it creates, updates and deletes records through the same API. BeginRefresh with
 * RefreshChildPage fills the three collections and sets write access. NewEinstellungen, Save and
 * Remove then keep the server and TableMonatskalenderEinstellungen in step.
 * AktMonatskalenderEinstellungen is the record being edited: the two click handlers write the
 * chosen keys or field ids into it, the Get...Text methods turn those ids back into display text
 * from the loaded collections, and OnPageExit saves it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Benutzereinstellungen;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Benutzereinstellungen;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Monatsdaten;

namespace drateTro.LohnEinstellungenModel.Benutzereinstellungen
{
    //*************************************************************************************************
    public class ModelLohnEinstellungenBenutzereinstellungenMonatskalender : BindableBase
    {
        /// <summary>
        /// Permission set rebuilt from each SelectAll result in BeginRefresh; IsAccess is only
        /// queried after that Init call.
        /// </summary>
        private drateTro.Global.MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Backing field of the record under edit; the constructor sets it to an empty instance, so
        /// it is not null before a record is chosen.
        /// </summary>
        private DataBridalorBenutzereinstellungenMonatskalender _aktMonatskalenderEinstellungen;
        /// <summary>
        /// Starts true, so the page counts as writable until BeginRefresh has checked the
        /// permission.
        /// </summary>
        private bool _isReadWrite = true;

        //---------------------------------------------------------------------------------------------
        public ModelLohnEinstellungenBenutzereinstellungenMonatskalender()
        {
            // The current record and all three collections are created up front, so bindings,
            // lookups and dialogs never meet null before the first refresh; later refreshes refill
            // these same collection instances through Replace.
            _zugriffsrechte = new drateTro.Global.MyZugriffsrechte();
            AktMonatskalenderEinstellungen = new DataBridalorBenutzereinstellungenMonatskalender();
            TableMonatskalenderEinstellungen = new RadObservableCollection<DataBridalorBenutzereinstellungenMonatskalender>();
            TableFehlzeitenStammAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            TableLohnMonatsdatenVorerfassungFeld = new RadObservableCollection<DataLohnMonatsdatenVorefassungFeld>();
        }

        //---------------------------------------------------------------------------------------------
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Only a child-page refresh loads data; any other action leaves the model untouched.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest req = new LohnRequest();
                // One call returns the setting records, the absence keys, the pre-entry fields and
                // the access data together.
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBenutzereinstellungenMonatskalender, req);

                _zugriffsrechte.Init(result);

                // The bound collections are replaced on the UI dispatcher; if the call returned no
                // result, null is handed to each Replace.
                Application.Current.Dispatcher.Invoke(() => TableMonatskalenderEinstellungen.Replace(result?.BridalorBenutzereinstellungenMonatskalender));
                Application.Current.Dispatcher.Invoke(() => TableFehlzeitenStammAusfallschluessel.Replace(result?.FehlzeitenStammAusfallschluessel));
                Application.Current.Dispatcher.Invoke(() => TableLohnMonatsdatenVorerfassungFeld.Replace(result?.LohnMonatsdatenVorefassungFeld));

                // Write access comes from this permission key in the result just loaded.
                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Benutzereinstellungen#Monatskalender#Schreiben");

                this.CheckButtons();
            }
        }

        //---------------------------------------------------------------------------------------------
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        //---------------------------------------------------------------------------------------------
        public DataBridalorBenutzereinstellungenMonatskalender NewEinstellungen()
        {
            LohnRequest req = new LohnRequest();
            req.BridalorBenutzereinstellungenMonatskalender = new DataBridalorBenutzereinstellungenMonatskalender();
            // The new record carries only the session's current mandant group; everything else
            // comes back in the server's result.
            req.BridalorBenutzereinstellungenMonatskalender.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBenutzereinstellungenMonatskalender, req);
            // A missing or empty result means the insert produced nothing usable; the caller gets
            // null and the table stays unchanged.
            if (result?.BridalorBenutzereinstellungenMonatskalender == null || result.BridalorBenutzereinstellungenMonatskalender.Count < 1)
            {
                return null;
            }

            // The first returned row is added to the table and returned;
            // AktMonatskalenderEinstellungen is not changed here, so the caller decides whether to
            // select it.
            DataBridalorBenutzereinstellungenMonatskalender akt = result.BridalorBenutzereinstellungenMonatskalender.FirstOrDefault() ?? new DataBridalorBenutzereinstellungenMonatskalender();
            TableMonatskalenderEinstellungen.Add(akt);
            return akt;
        }

        //---------------------------------------------------------------------------------------------
        public void Save(DataBridalorBenutzereinstellungenMonatskalender einstellungen)
        {
            // Nothing is sent for a null record or one whose LfdNr is below 1, e.g. an LfdNr of 0
            // when OnPageExit runs with no saved record selected.
            if (einstellungen == null || einstellungen.BridalorBenutzereinstellungenMonatskalenderLfdNr < 1)
            {
                return;
            }

            // Datenbank
            LohnRequest req = new LohnRequest();
            req.BridalorBenutzereinstellungenMonatskalender = einstellungen;
            // The whole record is sent, including any keys and field ids set by the click
            // handlers; the call's result is not read.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBenutzereinstellungenMonatskalender, req);
        }

        //---------------------------------------------------------------------------------------------
        public void SaveAktEinstellungen(DataBridalorBenutzereinstellungenMonatskalender einstellungen)
        {
            // Entry point used by OnPageExit; it goes through Save, so the same null and LfdNr
            // checks apply.
            Save(einstellungen);
        }

        //---------------------------------------------------------------------------------------------
        public void Remove(DataBridalorBenutzereinstellungenMonatskalender einstellungen)
        {
            if (einstellungen == null)
            {
                return;
            }

            // Nothing is deleted unless the user confirms; cancelling leaves both the server and
            // the table as they were.
            if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen", false, null))
            {
                return;
            }

            // Datenbank
            LohnRequest req = new LohnRequest();
            req.BridalorBenutzereinstellungenMonatskalender = einstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBenutzereinstellungenMonatskalender, req);

            // The local row is removed right after the server call, without reading that call's
            // result.
            TableMonatskalenderEinstellungen.Remove(einstellungen);
        }

        //---------------------------------------------------------------------------------------------
        public void OnAusfallschluesselClick(string tag)
        {
            if (tag == null)
            {
                return;
            }

            // The tag says which of the four absence-key slots the button belongs to; an
            // unrecognized tag yields 0.
            int currentNr = tag switch
            {
                "Homeoffice" => this.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselHomeofficeLfdNr,
                "Studium" => this.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselStudiumLfdNr,
                "Berufsschule" => this.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselBerufsschuleLfdNr,
                "Dienstreise" => this.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselDienstreiseLfdNr,
                _ => 0
            };

            // Both columns bind to properties of the absence-key rows, with headers looked up
            // through translation keys.
            GridViewDataColumn[] cols =
            {
                new GridViewDataColumn { DataMemberBinding = new System.Windows.Data.Binding("Schluessel"), Header = "GlobalHeader-Ausfallschluessel".GetTranslation(), Width = GridViewLength.Auto, MinWidth = 150 },
                new GridViewDataColumn { DataMemberBinding = new System.Windows.Data.Binding("BezeichnungGlobal"), Header = "GlobalHeader-Bezeichnung".GetTranslation(), Width = GridViewLength.Auto, MinWidth = 300 }
            };

            // The dialog gets a ToList copy of the loaded keys, so it lists what the last refresh
            // delivered; the string array names the same two properties the columns show.
            var dlgRealGenericAuswahl = new DlgRealGenericAuswahl<DataFehlzeitenStammAusfallschluessel>(
                "GlobalHeader-AusfallschluesselAuswaehlen".GetTranslation(),
                TableFehlzeitenStammAusfallschluessel.ToList(),
                cols,
                new[] { "Schluessel", "BezeichnungGlobal" },
                900,
                800);

            // Only a confirmed dialog with a selection changes anything. The chosen key's LfdNr
            // then goes into the slot matching the tag, e.g. "Studium" sets
            // FkFehlzeitenStammAusfallschluesselStudiumLfdNr. An unknown tag still shows the
            // dialog but assigns nothing.
            if (dlgRealGenericAuswahl.ShowDialog() == true && dlgRealGenericAuswahl.SelectedItem != null)
            {
                switch (tag)
                {
                    case "Homeoffice":
                        this.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselHomeofficeLfdNr = dlgRealGenericAuswahl.SelectedItem.FehlzeitenStammAusfallschluesselLfdNr;
                        break;
                    case "Studium":
                        this.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselStudiumLfdNr = dlgRealGenericAuswahl.SelectedItem.FehlzeitenStammAusfallschluesselLfdNr;
                        break;
                    case "Berufsschule":
                        this.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselBerufsschuleLfdNr = dlgRealGenericAuswahl.SelectedItem.FehlzeitenStammAusfallschluesselLfdNr;
                        break;
                    case "Dienstreise":
                        this.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselDienstreiseLfdNr = dlgRealGenericAuswahl.SelectedItem.FehlzeitenStammAusfallschluesselLfdNr;
                        break;
                }
            }
        }

        //---------------------------------------------------------------------------------------------
        public void OnFeldClick(string tag)
        {
            if (tag == null)
            {
                return;
            }

            // Same pattern as OnAusfallschluesselClick, but for two field slots identified by
            // Guid; an unknown tag yields Guid.Empty.
            Guid currentFeldId = tag switch
            {
                "EinzelversteuerungWohnungErsteTaetigkeitsstaette" => this.AktMonatskalenderEinstellungen.IdFeldEinzelversteuerungWohnungErsteTaetigkeitsstaette,
                "FahrtkostenerstattungWohnungErsteTaetigkeitsstaette" => AktMonatskalenderEinstellungen.IdFeldFahrtkostenerstattungWohnungErsteTaetigkeitsstaette,
                _ => Guid.Empty
            };

            GridViewDataColumn[] cols =
            {
                new GridViewDataColumn { DataMemberBinding = new System.Windows.Data.Binding("MaskeBezeichnung"), Header = "GlobalHeader-Maske".GetTranslation(), Width = GridViewLength.Auto, MinWidth = 200 },
                new GridViewDataColumn { DataMemberBinding = new System.Windows.Data.Binding("FeldBezeichnung"), Header = "GlobalHeader-Feld".GetTranslation(), Width = GridViewLength.Auto, MinWidth = 300 }
            };

            var currentFeldStammdaten = this.TableLohnMonatsdatenVorerfassungFeld.FirstOrDefault(x => x.Id == currentFeldId);
            // The dialog lists a copy of the loaded pre-entry fields; the string array names the
            // same mask and field properties as the columns.
            var dlgRealGenericAuswahl = new DlgRealGenericAuswahl<DataLohnMonatsdatenVorefassungFeld>(
                "GlobalHeader-FeldAuswaehlen".GetTranslation(),
                TableLohnMonatsdatenVorerfassungFeld.ToList(),
                cols,
                new[] { "MaskeBezeichnung", "FeldBezeichnung" },
                900,
                800);

            // On confirmation the selected field's Id is stored in the slot named by the tag;
            // cancelling keeps the previous Guid.
            if (dlgRealGenericAuswahl.ShowDialog() == true && dlgRealGenericAuswahl.SelectedItem != null)
            {
                switch (tag)
                {
                    case "EinzelversteuerungWohnungErsteTaetigkeitsstaette":
                        this.AktMonatskalenderEinstellungen.IdFeldEinzelversteuerungWohnungErsteTaetigkeitsstaette = dlgRealGenericAuswahl.SelectedItem.Id;
                        break;
                    case "FahrtkostenerstattungWohnungErsteTaetigkeitsstaette":
                        this.AktMonatskalenderEinstellungen.IdFeldFahrtkostenerstattungWohnungErsteTaetigkeitsstaette = dlgRealGenericAuswahl.SelectedItem.Id;
                        break;
                }
            }
        }

        //---------------------------------------------------------------------------------------------
        public string GetAusfallschluesselText(int ausfallschluesselLfdNr)
        {
            // 0 means no key is assigned and is shown as empty text.
            if (ausfallschluesselLfdNr == 0)
            {
                return "";
            }

            // Lookup uses only the loaded absence keys. A number not among them, e.g. 17 before
            // any refresh, is shown as "17" so the stored value stays visible; a found key shows
            // as Schluessel and BezeichnungGlobal joined by " - ".
            var current = TableFehlzeitenStammAusfallschluessel.FirstOrDefault(x => x.FehlzeitenStammAusfallschluesselLfdNr == ausfallschluesselLfdNr);
            if (current == null)
            {
                return ausfallschluesselLfdNr.ToString();
            }

            return current.Schluessel + " - " + current.BezeichnungGlobal;
        }

        //---------------------------------------------------------------------------------------------
        public string GetFeldText(Guid feldId)
        {
            // Guid.Empty means no field is assigned and gives empty text; an id not among the
            // loaded fields is shown as its Guid text, and a found one as MaskeBezeichnung -
            // FeldBezeichnung.
            if (feldId == Guid.Empty)
            {
                return "";
            }

            var current = TableLohnMonatsdatenVorerfassungFeld.FirstOrDefault(x => x.Id == feldId);
            if (current == null)
            {
                return feldId.ToString();
            }

            return current.MaskeBezeichnung + " - " + current.FeldBezeichnung;
        }

        //---------------------------------------------------------------------------------------------
        public void CheckButtons()
        {
        }

        //---------------------------------------------------------------------------------------------
        public void OnPageExit()
        {
            // Leaving the page saves the current record; Save skips it when it is null or its
            // LfdNr is below 1.
            SaveAktEinstellungen(this.AktMonatskalenderEinstellungen);
        }

        /******************************************************************************************/
        #region *** Property - Members ***
        /******************************************************************************************/

        //---------------------------------------------------------------------------------------------
        public DataBridalorBenutzereinstellungenMonatskalender AktMonatskalenderEinstellungen
        {
            get { return _aktMonatskalenderEinstellungen; }
            set
            {
                // GroupBoxVisibility and AktMonatskalenderEinstellungenBezeichnung are computed
                // from this record, so their names are passed to SetPropertyEx together with the
                // new value.
                SetPropertyEx(ref _aktMonatskalenderEinstellungen, value, nameof(GroupBoxVisibility), nameof(AktMonatskalenderEinstellungenBezeichnung));
            }
        }

        //---------------------------------------------------------------------------------------------
        public bool IsReadWrite
        {
            get { return _isReadWrite; }
            set
            {
                // IsWriteAccess and IsReadOnlySelect both read _isReadWrite, so their names go to
                // SetPropertyEx along with it.
                SetPropertyEx(ref _isReadWrite, value, nameof(IsWriteAccess), nameof(IsReadOnlySelect));
            }
        }

        //---------------------------------------------------------------------------------------------
        public bool IsWriteAccess
        {
            get { return _isReadWrite; }
        }

        /// <summary>
        /// Always the inverse of IsWriteAccess.
        /// </summary>
        public bool IsReadOnlySelect
        {
            get { return !_isReadWrite; }
        }

        //---------------------------------------------------------------------------------------------
        public Visibility GroupBoxVisibility
        {
            get
            {
                // The lifted comparison is false when the record is null. So a null record or an
                // LfdNr of 0 collapses the group box, and only an LfdNr of 1 or more shows it.
                if (AktMonatskalenderEinstellungen?.BridalorBenutzereinstellungenMonatskalenderLfdNr > 0)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
                
            }
        }

        /// <summary>
        /// Null when there is no current record.
        /// </summary>
        public string AktMonatskalenderEinstellungenBezeichnung { get { return AktMonatskalenderEinstellungen?.BezeichnungGlobal; } }

        /// <summary>
        /// These collections are created in the constructor and refilled in place by BeginRefresh;
        /// the Get...Text methods and the two selection dialogs read from the last two.
        /// </summary>
        public RadObservableCollection<DataBridalorBenutzereinstellungenMonatskalender> TableMonatskalenderEinstellungen { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableFehlzeitenStammAusfallschluessel { get; set; }
        public RadObservableCollection<DataLohnMonatsdatenVorefassungFeld> TableLohnMonatsdatenVorerfassungFeld { get; set; }

        public PageLohnEinstellungenBenutzereinstellungenMonatskalender Parent { get; set; }

        #endregion *** Property - Members ***
    }
}
