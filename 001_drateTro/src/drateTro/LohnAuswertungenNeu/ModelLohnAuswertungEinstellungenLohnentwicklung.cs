/*
 * Model behind the Lohnentwicklung evaluation settings page: it holds one settings record, loads
 * it from the wage web API together with the aggregation and absence-time (Fehlzeiten) lookup
 * tables and their categories, and writes the user's choices back. BeginRefresh performs the web
 * call and stores the answer in _result, and EndRefresh consumes that answer for the same action,
 * so the two must run as a pair in that order. A PropertyChanged handler registered in the
 * constructor re-filters the category lists whenever the content view or either selected key
 * changes. SaveSettings either creates the record on the server when it has no key yet, or copies
 * the chosen columns and labels from the current column view into it.
 */
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Funktionsmatrix;
using System;
#region Using-Direktiven
using System.ComponentModel;
using System.Linq;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
#endregion

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungEinstellungenLohnentwicklung : ModelLohnAuswertungEinstellungenViewBase
    {
        #region Members
        /// <summary>
        /// Backing field of the settings record; assign it through the property so change
        /// notification is raised.
        /// </summary>
        private DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung _lohnAuswertungEinstellungenLohnentwicklung;
        #endregion

        #region Constructors and Deconstructors
        /// <summary>
        /// Every table starts as an empty collection so that the Replace calls in EndRefresh and
        /// the Where filters in UpdateKategorien never work on null.
        /// </summary>
        public ModelLohnAuswertungEinstellungenLohnentwicklung(DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung auswertungEinstellungen, bool isCreatedForm = false) : base(MyGlobalEnums.TableAuswertungSubTemplateLohnentwicklung, typeof(DataLohnAuswertungFelderMitarbeiterLohnentwicklung))
        {
            IsCreatedForm = isCreatedForm;
            LohnAuswertungEinstellungenLohnentwicklung = auswertungEinstellungen;
            TableLohnAggregation = new RadObservableCollection<DataLohnAggregation>();
            TableLohnAggregationKategorie = new RadObservableCollection<DataLohnAggregationKategorie>();
            TableLohnFehlzeiten = new RadObservableCollection<DataLohnFehlzeiten>();
            TableLohnFehlzeitenKategorie = new RadObservableCollection<DataLohnFehlzeitenKategorie>();
            TableBridalorFunktionmatrixgruppe = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();

            PropertyChanged += ModelLohnAuswertungEinstellungenLohnentwicklung_PropertyChanged;
        }
        #endregion

        #region method
        /// <summary>
        /// The three property names share one branch: any of them changing rebuilds both filtered
        /// category lists.
        /// </summary>
        private void ModelLohnAuswertungEinstellungenLohnentwicklung_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ContentView):
                case nameof(SelectedLohnAggregationLfdNr):
                case nameof(SelectedLohnFehlzeitenLfdNr):
                    UpdateKategorien();
                break;
            }
        }

        public override void BeginRefresh(eAction action)
        {
            // Cleared first so that an action other than the three handled below leaves _result
            // null instead of a previous answer.
            _result = null;
            switch (action)
            {
                case eAction.RefreshChildPage:
                {
                    // Loads the stored settings by their key; EndRefresh then spreads the answer
                    // over the record and the tables.
                    LohnRequest request = new LohnRequest();
                    request.QueryParamKey1 = LohnAuswertungEinstellungenLohnentwicklung.BridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenLohnentwicklung, request);
                    break;
                }
                case eAction.Save:
                case eAction.Execute:
                {
                    // Save and Execute send the same update; they differ only in what EndRefresh
                    // does afterwards.
                    LohnRequest request = new LohnRequest();
                    request.LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung = LohnAuswertungEinstellungenLohnentwicklung;
                    // With no interval selected, Unbekannt is sent instead of a value.
                    request.LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung.Auswertungsintervall = SelectedAuswertungIntervall == null ? MyGlobalEnums.eAuswertungsintervallListen.Unbekannt : SelectedAuswertungIntervall.Wert;
                    request.LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung.FkDatevLohnAggregationLfdNr = SelectedLohnAggregationLfdNr;
                    request.LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung.FkDatevLohnFehlzeitenLfdNr = SelectedLohnFehlzeitenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenLohnentwicklung, request);
                    break;
                }
            }
        }

        public override void EndRefresh(eAction action)
        {
            switch (action)
            {
                case eAction.RefreshChildPage:
                {
                    // CopyFrom fills the existing record instead of replacing it, so anything
                    // already bound to LohnAuswertungEinstellungenLohnentwicklung keeps the same
                    // instance.
                    LohnAuswertungEinstellungenLohnentwicklung.CopyFrom(_result.LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung);
                    TableLohnAggregation.Replace(_result.LohnAggregation);
                    TableLohnFehlzeiten.Replace(_result.LohnFehlzeiten);
                    // Categories are loaded before the selections below are set, because setting a
                    // selection triggers UpdateKategorien, which filters these lists.
                    TableLohnAggregationKategorie.Replace(_result.LohnAggregationKategorie);
                    TableLohnFehlzeitenKategorie.Replace(_result.LohnFehlzeitenKategorie);

                    // Null when no interval's Wert matches the stored one.
                    SelectedAuswertungIntervall = Auswertungsintervalle.FirstOrDefault(a => a.Wert == LohnAuswertungEinstellungenLohnentwicklung.Auswertungsintervall);

                    // The Any check keeps FirstOrDefault from returning null here; if the stored
                    // key is not in the loaded table, the selection keeps its previous value.
                    if (TableLohnAggregation.Any(a => a.DatevLohnAggregationLfdNr == LohnAuswertungEinstellungenLohnentwicklung.FkDatevLohnAggregationLfdNr))
                    {
                        SelectedLohnAggregationLfdNr = TableLohnAggregation.FirstOrDefault(a => a.DatevLohnAggregationLfdNr == LohnAuswertungEinstellungenLohnentwicklung.FkDatevLohnAggregationLfdNr).DatevLohnAggregationLfdNr;
                    }

                    if (TableLohnFehlzeiten.Any(a => a.DatevLohnFehlzeitenLfdNr == LohnAuswertungEinstellungenLohnentwicklung.FkDatevLohnFehlzeitenLfdNr))
                    {
                        SelectedLohnFehlzeitenLfdNr = TableLohnFehlzeiten.FirstOrDefault(a => a.DatevLohnFehlzeitenLfdNr == LohnAuswertungEinstellungenLohnentwicklung.FkDatevLohnFehlzeitenLfdNr).DatevLohnFehlzeitenLfdNr;
                    }

                    // Passes the record to the base with null as the second argument.
                    LoadEinstellungenUI(LohnAuswertungEinstellungenLohnentwicklung, null);
                    SetResult(_result);
                    break;
                }
                case eAction.Save:
                {
                    // After a save the page returns to the main evaluation settings page.
                    MyPageFactory.GoTo(typeof(LohnAuswertungenPagesNeu.PageLohnAuswertungEinstellungMain), null, null);
                    break;
                }
                case eAction.Execute:
                {
                    // Execute runs the evaluation only after the update call has finished.
                    AuswertungAusfuehren();
                    break;
                }
            }
        }

        private void UpdateKategorien()
        {
            // Example: with SelectedLohnAggregationLfdNr = 3, only categories whose
            // FkDatevLohnAggregationLfdNr is 3 remain, ordered by Nummer; the fresh collections go
            // to UpdateCurrentViewKategorien.
            RadObservableCollection<DataLohnAggregationKategorie> dataLohnAggregationKategorie = new RadObservableCollection<DataLohnAggregationKategorie>(TableLohnAggregationKategorie.Where(a => a.FkDatevLohnAggregationLfdNr == SelectedLohnAggregationLfdNr).OrderBy(a => a.Nummer));
            RadObservableCollection<DataLohnFehlzeitenKategorie> dataDataLohnFehlzeitenKategorie = new RadObservableCollection<DataLohnFehlzeitenKategorie>(TableLohnFehlzeitenKategorie.Where(a => a.FkDatevLohnFehlzeitenLfdNr == SelectedLohnFehlzeitenLfdNr).OrderBy(a => a.Nummer));
            UpdateCurrentViewKategorien(dataLohnAggregationKategorie, dataDataLohnFehlzeitenKategorie);
        }

        /// <summary>
        /// Speichern der Einstellungen.
        /// </summary>
        public override void SaveSettings()
        {
            // A key below 1 means the record has not been stored yet, so it is inserted first and
            // then read back by its new key.
            if (LohnAuswertungEinstellungenLohnentwicklung.BridalorAuswertungenEinstellungenLfdNr < 1)
            {
                LohnRequest request = new LohnRequest();
                request.LohnAuswertungEinstellungenMitarbeiterLohnentwicklung = new DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung()
                {
                    Auswertung = SelectedTemplate,
                    FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                };

                LohnResult resultFC = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenMitarbeiterlisteMaui, request);

                // The null-conditional hands CopyFrom null when the insert returned no result.
                LohnAuswertungEinstellungenLohnentwicklung.CopyFrom(resultFC?.LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung);
                request = new LohnRequest();
                request.QueryParamKey1 = LohnAuswertungEinstellungenLohnentwicklung.BridalorAuswertungenEinstellungenLfdNr;
                resultFC = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenLohnentwicklung, request);
                LohnAuswertungEinstellungenLohnentwicklung.CopyFrom(resultFC?.LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung);
                // Only the fields marked IsAusgewaehlt are kept; assigning ContentView afterwards
                // also fires the handler, which refreshes the categories.
                AuswertungEinstellungenFelder.Replace(LohnAuswertungEinstellungenLohnentwicklung.AuswertungFelder?.Where(a => a.IsAusgewaehlt));
                ContentView = new ModelLohnAuswertungEinstellungenSpaltenVorschau(AlleFelder, AuswertungEinstellungenFelder, TypeFelder);
            }
            else if (ContentView is ModelLohnAuswertungEinstellungenSpaltenBase model)
            {
                // The Auswahl view keeps every field and marks the chosen ones, while the other
                // column views keep their own AusgewaehlteFelder list.
                var ausgewaehlteFelder = model is ModelLohnAuswertungEinstellungenSpaltenAuswahl ? model.AlleFelder.Where(a => a.IsAusgewaehlt) : ((ModelLohnAuswertungEinstellungenSpaltenBase)ContentView).AusgewaehlteFelder;

                LohnAuswertungEinstellungenLohnentwicklung.AuswertungFelder.Clear();
                // The stored field list is replaced completely and ordered by ReihenfolgeBenutzer.
                LohnAuswertungEinstellungenLohnentwicklung.AuswertungFelder.AddRange(ausgewaehlteFelder.OrderBy(a => a.ReihenfolgeBenutzer));

                LohnAuswertungEinstellungenLohnentwicklung.AuswertungLabel.Clear();
                // Labels are stored only as their Wert values.
                LohnAuswertungEinstellungenLohnentwicklung.AuswertungLabel.AddRange(AuswertungLabel.Select(a => a.Wert));
                UpdateFilterEinstellungen();
            }
        }

        /// <summary>
        /// Entfernt die Auswertung.
        /// </summary>
        public override void DeleteAuswertung()
        {
            // The base cleanup runs before the server removal.
            base.DeleteAuswertung();

            // A null record yields -1 and is skipped; any key of 0 or above sends the remove
            // command.
            if ((LohnAuswertungEinstellungenLohnentwicklung?.BridalorAuswertungenEinstellungenLfdNr ?? -1) > -1)
            {
                LohnRequest request = new LohnRequest();
                request.BridalorAuswertungenEinstellungenLfdNr = LohnAuswertungEinstellungenLohnentwicklung.BridalorAuswertungenEinstellungenLfdNr;

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenLohnentwicklung, request);
            }
        }

        /// <summary>
        /// Only delegates to the base implementation.
        /// </summary>
        public override void UpdateFilterEinstellungen()
        {
            base.UpdateFilterEinstellungen();
        }

        #endregion

        #region properties
        /// <summary>
        /// SetProperty raises change notification when a new record is assigned.
        /// </summary>
        public DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung LohnAuswertungEinstellungenLohnentwicklung
        {
            get
            {
                return _lohnAuswertungEinstellungenLohnentwicklung;
            }

            set
            {
                SetProperty(ref _lohnAuswertungEinstellungenLohnentwicklung, value);
            }
        }

        /// <summary>
        /// Created empty in the constructor and not filled anywhere in this class.
        /// </summary>
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableBridalorFunktionmatrixgruppe { get; private set; }
        #endregion
    }
}
