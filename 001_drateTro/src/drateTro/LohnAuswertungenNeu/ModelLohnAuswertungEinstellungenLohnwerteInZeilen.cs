/*
 * A view model that loads, validates, saves and runs one stored payroll evaluation setting through
 * the Lohn web API. BeginRefresh sends the web request for a page action and keeps the reply in
 * _result. EndRefresh then reads that reply for the same action, so the two must run in pairs and
 * in that order. On load, the settings are normalised, the aggregation and category tables are
 * filled and the stored selections are restored. Changes to ContentView or to the selected
 * aggregation re-filter the categories shown in the current view.
 */
using drateTro.Global;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using static privoRo.Global.MyGlobalEnums;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Funktionsmatrix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telerik.Windows.Data;
using drateTro.GlobalPages;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungEinstellungenLohnwerteInZeilen : ModelLohnAuswertungEinstellungenViewBase
    {
        /// <summary>
        /// Settings object shared by every step: loads fill it through CopyFrom, and Save/Execute
        /// send this same instance as the request payload.
        /// </summary>
        private DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen _lohnAuswertungEinstellungenLohnwerteInZeilen;


        /// <summary>
        /// The base receives no initial object and the field type used for this evaluation's
        /// columns.
        /// </summary>
        public ModelLohnAuswertungEinstellungenLohnwerteInZeilen(DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen auswertungEinstellungen, bool isCreatedForm = false)
            : base(null, typeof(DataLohnAuswertungFelderMitarbeiterLohnwerteInZeilen))
        {
            IsCreatedForm = isCreatedForm;
            IsSubTemplateVisible = false;
            LohnAuswertungEinstellungenLohnwerteInZeilen = auswertungEinstellungen;

            TableLohnAggregation = new RadObservableCollection<DataLohnAggregation>();
            TableLohnAggregationKategorie = new RadObservableCollection<DataLohnAggregationKategorie>();
            TableLohnFehlzeiten = new RadObservableCollection<DataLohnFehlzeiten>();
            TableLohnFehlzeitenKategorie = new RadObservableCollection<DataLohnFehlzeitenKategorie>();
            TableBridalorFunktionmatrixgruppe = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            // Only two aggregation origins are offered, the same two that
            // BerichtseinstellungenAbgleichen allows.
            TableAggregationHerkunft = new RadObservableCollection<DataCombobox<eFeldAggregationHerkunft>>(MyGlobalEnums.TableFeldAggregationHerkunft.Where(a => a.Wert == eFeldAggregationHerkunft.AggregationLohnartenIstAbrechnungsmonat || a.Wert == eFeldAggregationHerkunft.AggregationLohnartenIstZuordnungsmonat));
            TableAggregationHerkunftLohnart = new RadObservableCollection<DataCombobox<eFeldAggregationHerkunftLohnart>>(MyGlobalEnums.TableFeldAggregationHerkunftLohnart);
            TableErsterMonatWirtschaftsjahr = new RadObservableCollection<DataCombobox<int>>(CreateTableErsterMonatWirtschaftsjahr());

            // Subscribed last, after every table exists, so UpdateKategorien never meets an unset
            // TableLohnAggregationKategorie.
            PropertyChanged += ModelLohnAuswertungEinstellungenLohnwerteInZeilen_PropertyChanged;
        }

        /// <summary>
        /// Builds the twelve month choices with Wert 1 to 12, each tied to the resource key at
        /// index Wert - 1; for example, i = 3 gives Wert 3 with "Combobox-Maerz".
        /// </summary>
        private static List<DataCombobox<int>> CreateTableErsterMonatWirtschaftsjahr()
        {
            string[] resourceKeys = { 
                "Combobox-Januar", 
                "Combobox-Februar", 
                "Combobox-Maerz", 
                "Combobox-April", 
                "Combobox-Mai", 
                "Combobox-Juni", 
                "Combobox-Juli", 
                "Combobox-August", 
                "Combobox-September", 
                "Combobox-Oktober", 
                "Combobox-November", 
                "Combobox-Dezember" 
            };
            var ret = new List<DataCombobox<int>>();

            for (int i = 1; i <= 12; i++)
            {
                ret.Add(new DataCombobox<int>()
                {
                    Wert = i,
                    BezeichnungKey = resourceKeys[i - 1]
                });
            }

            return ret;
        }

        /// <summary>
        /// Keeps the category list in the current view matched to the selected aggregation whenever
        /// either of them changes.
        /// </summary>
        private void ModelLohnAuswertungEinstellungenLohnwerteInZeilen_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ContentView":
                case "SelectedLohnAggregationLfdNr":
                    {
                        UpdateKategorien();
                        break;
                    }
            }
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so that an action not handled below leaves no result from an earlier
            // call behind.
            _result = null;

            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    {
                        var request = new LohnRequest();
                        // The stored settings are looked up by their running number.
                        request.QueryParamKey1 = LohnAuswertungEinstellungenLohnwerteInZeilen.BridalorAuswertungenEinstellungenLfdNr;
                        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenLohnwerteInZeilen, request);
                        break;
                    }
                case MyPageBackgroundWorker.eAction.Execute:
                case MyPageBackgroundWorker.eAction.Save:
                    {
                        var request = new LohnRequest();
                        // The request holds the model's own settings instance, so the two
                        // assignments below also change
                        // LohnAuswertungEinstellungenLohnwerteInZeilen itself.
                        request.LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen = LohnAuswertungEinstellungenLohnwerteInZeilen;
                        // With no interval selected, Unbekannt is sent.
                        request.LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen.Auswertungsintervall = SelectedAuswertungIntervall == null ? eAuswertungsintervallListen.Unbekannt : SelectedAuswertungIntervall.Wert;
                        request.LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen.FkDatevLohnAggregationLfdNr = SelectedLohnAggregationLfdNr;
                        // Execute and Save send the same update; they differ only in what
                        // EndRefresh does afterwards.
                        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnEinstellungenLohnwerteInZeilen, request);
                        break;
                    }
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    {
                        // The loaded settings go into the existing object instead of replacing the
                        // property, and are normalised straight after.
                        LohnAuswertungEinstellungenLohnwerteInZeilen.CopyFrom(_result.LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen);
                        BerichtseinstellungenAbgleichen();

                        TableLohnAggregation.Replace(_result.LohnAggregation);
                        TableLohnAggregationKategorie.Replace(_result.LohnAggregationKategorie);

                        // Stays null if no known interval matches the stored value.
                        SelectedAuswertungIntervall = Auswertungsintervalle.FirstOrDefault(a => a.Wert == LohnAuswertungEinstellungenLohnwerteInZeilen.Auswertungsintervall);

                        // The stored aggregation is taken over only if it is in the loaded table;
                        // if not, the previous selection is kept. Since the category table was
                        // already replaced above, the change handler filters against the new data.
                        if (TableLohnAggregation.Any(a => a.DatevLohnAggregationLfdNr == LohnAuswertungEinstellungenLohnwerteInZeilen.FkDatevLohnAggregationLfdNr))
                        {
                            SelectedLohnAggregationLfdNr = TableLohnAggregation.FirstOrDefault(a => a.DatevLohnAggregationLfdNr == LohnAuswertungEinstellungenLohnwerteInZeilen.FkDatevLohnAggregationLfdNr).DatevLohnAggregationLfdNr;
                        }

                        LoadEinstellungenUI(LohnAuswertungEinstellungenLohnwerteInZeilen, null);
                        SetResult(_result);
                        break;
                    }
                case MyPageBackgroundWorker.eAction.Save:
                    {
                        // After saving, the user is sent back to the main settings page.
                        MyPageFactory.GoTo(typeof(PageLohnAuswertungEinstellungMain), null, null);
                        break;
                    }
                case MyPageBackgroundWorker.eAction.Execute:
                    {
                        // Execute runs the evaluation only once the update request has finished.
                        AuswertungAusfuehren();
                        break;
                    }
            }
        }

        /// <summary>
        /// Limits the settings to values this screen supports: any origin other than
        /// Zuordnungsmonat becomes Abrechnungsmonat, and a first fiscal month outside 1 to 12, such
        /// as 0 or 13, becomes 1.
        /// </summary>
        private void BerichtseinstellungenAbgleichen()
        {
            var auswertungEinstellungenLohnwerteInZeilen = LohnAuswertungEinstellungenLohnwerteInZeilen;

            // nur bestimmte Optionen zulassen
            if (auswertungEinstellungenLohnwerteInZeilen.FeldAggregationHerkunft != eFeldAggregationHerkunft.AggregationLohnartenIstZuordnungsmonat)
            {
                auswertungEinstellungenLohnwerteInZeilen.FeldAggregationHerkunft = eFeldAggregationHerkunft.AggregationLohnartenIstAbrechnungsmonat;
            }

            if (auswertungEinstellungenLohnwerteInZeilen.ErsterMonatWirtschaftsjahr < 1 || auswertungEinstellungenLohnwerteInZeilen.ErsterMonatWirtschaftsjahr > 12)
            {
                auswertungEinstellungenLohnwerteInZeilen.ErsterMonatWirtschaftsjahr = 1;
            }
        }

        private void UpdateKategorien()
        {
            // Keeps only the categories of the selected aggregation, ordered by Nummer; if nothing
            // is selected or nothing matches, the list is empty.
            var lohnAggregationKategorienSelected = new RadObservableCollection<DataLohnAggregationKategorie>(TableLohnAggregationKategorie.Where(a => a.FkDatevLohnAggregationLfdNr == SelectedLohnAggregationLfdNr).OrderBy(a => a.Nummer));

            // This screen has no absence categories, so an empty collection is passed for them.
            UpdateCurrentViewKategorien(lohnAggregationKategorienSelected, new RadObservableCollection<DataLohnFehlzeitenKategorie>());
        }

        public override void SaveSettings()
        {
            // A running number below 1 means the settings are not stored yet. They are inserted
            // for the selected template and the current client, read back, normalised and shown as
            // a column preview. Otherwise the column and label choices are written from the
            // current view.
            if (LohnAuswertungEinstellungenLohnwerteInZeilen.BridalorAuswertungenEinstellungenLfdNr < 1)
            {
                LohnRequest request;
                LohnResult result;

                request = new LohnRequest();
                request.LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen = new DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen()
                {
                    Auswertung = SelectedTemplate,
                    FkMandantLfdNr = MySession.AktMandant.MandantLfdNr
                };

                result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnEinstellungenLohnwerteInZeilen, request);

                // The insert result carries the assigned BridalorAuswertungenEinstellungenLfdNr
                // that the select below needs.
                LohnAuswertungEinstellungenLohnwerteInZeilen.CopyFrom(result?.LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen);

                // The settings are loaded again by the running number that the insert assigned.
                request = new LohnRequest();
                request.QueryParamKey1 = LohnAuswertungEinstellungenLohnwerteInZeilen.BridalorAuswertungenEinstellungenLfdNr;
                result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnEinstellungenLohnwerteInZeilen, request);

                LohnAuswertungEinstellungenLohnwerteInZeilen.CopyFrom(result?.LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen);
                BerichtseinstellungenAbgleichen();
                // Only fields flagged IsAusgewaehlt become the chosen columns; if AuswertungFelder
                // is null, null is passed to Replace.
                AuswertungEinstellungenFelder.Replace(LohnAuswertungEinstellungenLohnwerteInZeilen.AuswertungFelder?.Where(a => a.IsAusgewaehlt));
                // Setting ContentView also makes the change handler refresh the categories.
                ContentView = new ModelLohnAuswertungEinstellungenSpaltenVorschau(AlleFelder, AuswertungEinstellungenFelder, TypeFelder);
            }
            else
            {
                // If the current view is not a column view, nothing is written.
                var viewModelSpalten = ContentView as ModelLohnAuswertungEinstellungenSpaltenBase;

                if (viewModelSpalten != null)
                {
                    // The selection view marks choices on all fields, so those flagged are taken;
                    // other column views already hold their chosen list.
                    var felder = viewModelSpalten is ModelLohnAuswertungEinstellungenSpaltenAuswahl ? viewModelSpalten.AlleFelder.Where(a => a.IsAusgewaehlt) : viewModelSpalten.AusgewaehlteFelder;

                    LohnAuswertungEinstellungenLohnwerteInZeilen.AuswertungFelder.Clear();
                    // Stored in the user's chosen order, by ReihenfolgeBenutzer.
                    LohnAuswertungEinstellungenLohnwerteInZeilen.AuswertungFelder.AddRange(felder.OrderBy(a => a.ReihenfolgeBenutzer));

                    LohnAuswertungEinstellungenLohnwerteInZeilen.AuswertungLabel.Clear();
                    // Only the Wert of each label is stored.
                    LohnAuswertungEinstellungenLohnwerteInZeilen.AuswertungLabel.AddRange(AuswertungLabel.Select(a => a.Wert));

                    UpdateFilterEinstellungen();
                }
            }
        }

        public DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen LohnAuswertungEinstellungenLohnwerteInZeilen
        {
            get { return _lohnAuswertungEinstellungenLohnwerteInZeilen; }
            set { SetProperty(ref _lohnAuswertungEinstellungenLohnwerteInZeilen, value); }
        }

        public override void DeleteAuswertung()
        {
            base.DeleteAuswertung();

            // The server entry is removed only when the settings exist and their running number is
            // above -1; if the settings are null, the lifted comparison is false and nothing is
            // sent.
            if (LohnAuswertungEinstellungenLohnwerteInZeilen?.BridalorAuswertungenEinstellungenLfdNr > -1)
            {
                var request = new LohnRequest();
                request.BridalorAuswertungenEinstellungenLfdNr = LohnAuswertungEinstellungenLohnwerteInZeilen.BridalorAuswertungenEinstellungenLfdNr;

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnEinstellungenLohnwerteInZeilen, request);
            }
        }

        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        public override void UpdateFilterEinstellungen()
        {
            base.UpdateFilterEinstellungen();
        }

        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableBridalorFunktionmatrixgruppe { get; private set; }

        public RadObservableCollection<DataCombobox<eFeldAggregationHerkunft>> TableAggregationHerkunft { get; private set; }
        public RadObservableCollection<DataCombobox<eFeldAggregationHerkunftLohnart>> TableAggregationHerkunftLohnart { get; private set; }
        /// <summary>
        /// Filled once in the constructor with months 1 to 12.
        /// </summary>
        public RadObservableCollection<DataCombobox<int>> TableErsterMonatWirtschaftsjahr { get; private set; }
    }
}
