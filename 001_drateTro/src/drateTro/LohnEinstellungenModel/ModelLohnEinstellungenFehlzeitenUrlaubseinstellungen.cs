/*
 * Loads, edits and saves vacation settings records for the payroll absence settings page through
 * WebApiLohn commands. BeginRefresh fetches all records and the access rights into _result.
 * EndRefresh, which must follow it for the same action, fills the record list, copies the loaded
 * data into AktEinstellungen and spreads its six sub-lists into six bindable tables. The New* and
 * Remove* helpers change only those tables; SaveAktEinstellungen writes them back into
 * AktEinstellungen before sending the update, and OnPageExit calls it so leaving the page saves.
 * IsReadWrite gates both save paths, and IsEnabled tracks whether a stored record is current.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Resources;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using System;
using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel
{
    // ----------------------------------------------------------------------

    public class ModelLohnEinstellungenFehlzeitenUrlaubseinstellungen : BindableBase   
        {
        /// <summary>
        /// Backing field for IsReadWrite; IsReadOnly is computed from it and has no field of its
        /// own.
        /// </summary>
        private bool                            isReadWrite;
        private bool                            isEnabled;
        /// <summary>
        /// Access rights filled from each refresh result in BeginRefresh and queried in EndRefresh
        /// for the write permission.
        /// </summary>
        private MyZugriffsrechte                _zugriffsrechte;
        /// <summary>
        /// Result of the last BeginRefresh, read by EndRefresh. It is reset to null at the start of
        /// every BeginRefresh, so an EndRefresh without a matching fetch sees no data.
        /// </summary>
        private LohnResult                      _result;

        // ----------------------------------------------------------------------

        public ModelLohnEinstellungenFehlzeitenUrlaubseinstellungen()
            {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;


            // The settings object bound to the detail view; this class only fills it in place
            // through CopyFrom and never assigns a new object, so bindings to it stay attached.
            AktEinstellungen                        = new DataFehlzeitenStammUrlaubseinstellungen();
            TableUrlaubseinstellungen               = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen>();


            // One table per sub-list of AktEinstellungen. FillTables copies the lists into them
            // and SaveAktEinstellungen copies them back.
            TableAltersabhaengigerUrlaub            = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr>();
            TableBetriebsferien                     = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum>();
            TableUrlaubssperre                      = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum>();
            TableUrlaubsverfall                     = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall>();
            TableUrlaubFuerFirmenzugehoerigkeit     = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr>();
            TableZusaetzlicheUrlaubstage            = new Telerik.Windows.Data.RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum>();


            // Read-only and disabled until EndRefresh has loaded data and checked the rights.
            IsReadWrite                             = false;
            IsEnabled                               = false;
            }

        // ----------------------------------------------------------------------

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
            {
            // Cleared for every action, so only RefreshChildPage leaves a result behind for
            // EndRefresh.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
                {
                // Sent empty; no record or key is set for the select-all command.
                var request                             = new LohnRequest();

                _result                                 = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammUrlaubseinstellungen, request);
                // The rights come from the same result, so they are refreshed together with the
                // data.
                _zugriffsrechte.Init(_result);
                }
            }

        // ----------------------------------------------------------------------

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
            {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
                {
                // Clearing first means an empty or null fetch leaves an empty list rather than
                // stale rows. IsEnabled is reset here and recomputed by CheckButtons at the end.
                TableUrlaubseinstellungen.Clear();
                IsEnabled                            = false;


                if (_result?.FehlzeitenStammUrlaubseinstellungen != null)
                    TableUrlaubseinstellungen.AddRange(_result.FehlzeitenStammUrlaubseinstellungen);

                // Write permission is looked up by this path key; without it both save methods
                // return early.
                IsReadWrite                             = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Fehlzeiten#Urlaubseinstellungen#Schreiben");
                // The whole loaded list, or null when nothing came back, is handed to CopyFrom.
                // FillTables then reads the sub-lists of whatever AktEinstellungen holds
                // afterwards.
                AktEinstellungen.CopyFrom(_result?.FehlzeitenStammUrlaubseinstellungen);

                FillTables();


                // Runs last because it reads the key that CopyFrom has just set.
                CheckButtons();
                }
            }

        // ----------------------------------------------------------------------

        private void FillTables()
            {
            // Clear-then-add keeps each table an exact mirror of the matching list in
            // AktEinstellungen. These six pairs must stay in step with SaveAktEinstellungen, which
            // copies in the other direction.
            TableAltersabhaengigerUrlaub.Clear();
            TableBetriebsferien.Clear();
            TableUrlaubssperre.Clear();
            TableUrlaubsverfall.Clear();
            TableUrlaubFuerFirmenzugehoerigkeit.Clear();
            TableZusaetzlicheUrlaubstage.Clear();

            TableAltersabhaengigerUrlaub.AddRange(AktEinstellungen.AltersabhaengigerUrlaub);
            TableBetriebsferien.AddRange(AktEinstellungen.Betriebsferien);
            TableUrlaubssperre.AddRange(AktEinstellungen.Urlaubssperre);
            TableUrlaubsverfall.AddRange(AktEinstellungen.Urlaubsverfall);
            TableUrlaubFuerFirmenzugehoerigkeit.AddRange(AktEinstellungen.UrlaubFuerFirmenzugehoerigkeit);
            TableZusaetzlicheUrlaubstage.AddRange(AktEinstellungen.ZusaetzlicheUrlaubstage);

            }

        // ----------------------------------------------------------------------

        public DataFehlzeitenStammUrlaubseinstellungen NewEinstellungen()
            {
            // Creates a record on the server, tied to the current session's client group, and
            // works with the server's copy.
            var request                                 = new LohnRequest();
            request.FehlzeitenStammUrlaubseinstellungen = new DataFehlzeitenStammUrlaubseinstellungen();
            request.FehlzeitenStammUrlaubseinstellungen.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

            var result                                  = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammUrlaubseinstellung, request);

            // A null or empty result returns null, and nothing is added to the list.
            if (result?.FehlzeitenStammUrlaubseinstellungen == null || result.FehlzeitenStammUrlaubseinstellungen.Count < 1)
                return null;

            // Only the first returned record is used. It is appended to the list but not made
            // current, so AktEinstellungen and the detail tables are left unchanged.
            var data                                    = result.FehlzeitenStammUrlaubseinstellungen[0];
            this.TableUrlaubseinstellungen.Add(data);

            return data;
            }

        // ----------------------------------------------------------------------

        public void Select(DataFehlzeitenStammUrlaubseinstellungen einstellungen)
            {
            var request                                 = new LohnRequest();
            request.FehlzeitenStammUrlaubseinstellungen = einstellungen;

            // Fetches the full record for the chosen entry by sending that entry as the request.
            var result                                  = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammUrlaubseinstellung, request);

            // Overwrites the current settings and rebuilds the tables from them, so table edits
            // not yet written back by SaveAktEinstellungen are replaced. CheckButtons then enables
            // the view when the loaded record has a positive key.
            this.AktEinstellungen.CopyFrom(result.FehlzeitenStammUrlaubseinstellungen);
            this.FillTables();
            this.CheckButtons();
            }

        // ----------------------------------------------------------------------

        public void Save(DataFehlzeitenStammUrlaubseinstellungen einstellungen)
            {
            // Skips null input, records without a stored key (below 1, e.g. 0 for an unsaved
            // object) and users without write access.
            if (einstellungen == null || einstellungen.FehlzeitenStammUrlaubseinstellungenLfdNr < 1 || !this.IsReadWrite)
                return;

            var request                                 = new LohnRequest();
            request.FehlzeitenStammUrlaubseinstellungen = einstellungen;

            // Sends the given object as it stands. Unlike SaveAktEinstellungen it does not copy
            // the detail tables into it, and the result is not read.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammUrlaubseinstellung, request);
            }

        // ----------------------------------------------------------------------

        public void SaveAktEinstellungen()
            {
            // Same guards as Save, applied to the current settings.
            if (AktEinstellungen.FehlzeitenStammUrlaubseinstellungenLfdNr < 1 || !this.IsReadWrite)
                return;

            // Replaces each sub-list with the matching table's rows, so rows added or removed
            // through the New* and Remove* helpers reach the server only here.
            AktEinstellungen.AltersabhaengigerUrlaub.Clear();
            AktEinstellungen.Betriebsferien.Clear();
            AktEinstellungen.Urlaubssperre.Clear();
            AktEinstellungen.Urlaubsverfall.Clear();
            AktEinstellungen.UrlaubFuerFirmenzugehoerigkeit.Clear();
            AktEinstellungen.ZusaetzlicheUrlaubstage.Clear();

            AktEinstellungen.AltersabhaengigerUrlaub.AddRange(TableAltersabhaengigerUrlaub);
            AktEinstellungen.Betriebsferien.AddRange(TableBetriebsferien);
            AktEinstellungen.Urlaubssperre.AddRange(TableUrlaubssperre);
            AktEinstellungen.Urlaubsverfall.AddRange(TableUrlaubsverfall);
            AktEinstellungen.UrlaubFuerFirmenzugehoerigkeit.AddRange(TableUrlaubFuerFirmenzugehoerigkeit);
            AktEinstellungen.ZusaetzlicheUrlaubstage.AddRange(TableZusaetzlicheUrlaubstage);


            var request                                 = new LohnRequest(); 
            request.FehlzeitenStammUrlaubseinstellungen = AktEinstellungen;

            // The update result is not read; the page keeps its local state.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammUrlaubseinstellung, request);
            }

        // ----------------------------------------------------------------------

        public void Remove(DataFehlzeitenStammUrlaubseinstellungen einstellungen)
            {
            // Nothing happens for null input or when the user declines the confirmation dialog
            // keyed by this resource name.
            if (einstellungen == null || !MyRadWindow.Confirm("GlobalHeader-UrlaubseinstellungenLoeschen"))
                return;

            var request                                 = new LohnRequest();
            request.FehlzeitenStammUrlaubseinstellungen = einstellungen;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammUrlaubseinstellung, request);
            // After the server removal, the parent page refreshes with RefreshChildPage, the
            // action that BeginRefresh and EndRefresh respond to. The list is therefore reloaded
            // rather than edited locally.
            this.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }

        // ----------------------------------------------------------------------

        public DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr NewAltersabhaengigerUrlaub()
            {
            // Adds a blank row to the table only and returns it so the caller can edit it. Like
            // the other New* methods, nothing is sent until SaveAktEinstellungen.
            var data            = new DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr();
            this.TableAltersabhaengigerUrlaub.Add(data);

            return data;
            }

        public void RemoveAltersabhaengigerUrlaub(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr data)
            {
            // Null is ignored. The row leaves only the table; the stored list changes on the next
            // SaveAktEinstellungen.
            if (data != null)
                this.TableAltersabhaengigerUrlaub.Remove(data);
            }

        // ----------------------------------------------------------------------

        public DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr NewUrlaubFuerFirmenzugehoerigkeit()
            {
            // Uses the same year-based row type as the age-dependent table.
            var data            = new DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr();
            this.TableUrlaubFuerFirmenzugehoerigkeit.Add(data);

            return data;
            }

        public void RemoveUrlaubFuerFirmenzugehoerigkeit(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr data)
            {
            if (data != null)
                this.TableUrlaubFuerFirmenzugehoerigkeit.Remove(data);
            }

        // ----------------------------------------------------------------------

        public DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum NewZusaetzlicheUrlaubstage()
            {
            // Date-based row, the type shared with TableBetriebsferien and TableUrlaubssperre.
            var data            = new DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum();
            this.TableZusaetzlicheUrlaubstage.Add(data);

            return data;
            }

        public void RemoveZusaetzlicheUrlaubstage(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum data)
            {
            if (data != null)
                this.TableZusaetzlicheUrlaubstage.Remove(data);
            }

        // ----------------------------------------------------------------------

        public DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum NewBetriebsferien()
            {
            var data            = new DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum();
            this.TableBetriebsferien.Add(data);

            return data;
            }

        public void RemoveBetriebsferien(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum data)
            {
            if (data != null)
                this.TableBetriebsferien.Remove(data);
            }

        // ----------------------------------------------------------------------

        public DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum NewUrlaubssperre()
            {
            var data            = new DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum();
            this.TableUrlaubssperre.Add(data);

            return data;
            }

        public void RemoveUrlaubssperre(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum data)
            {
            if (data != null)
                this.TableUrlaubssperre.Remove(data);
            }

        // ----------------------------------------------------------------------

        public DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall NewUrlaubsverfall()
            {
            // The only table with its own row type, DataUrlaubVerfall.
            var data            = new DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall();
            this.TableUrlaubsverfall.Add(data);

            return data;
            }

        public void RemoveUrlaubsverfall(DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall data)
            {
            if (data != null)
                this.TableUrlaubsverfall.Remove(data);
            }

        // ----------------------------------------------------------------------

        public void CheckButtons()
            {
            // Enabled only for a stored record: a key of 5 enables, while 0 or below disables.
            IsEnabled                            = AktEinstellungen.FehlzeitenStammUrlaubseinstellungenLfdNr > 0;
            }

        // ----------------------------------------------------------------------

        public void OnPageExit()
            {
            // Leaving the page saves the current settings, subject to the guards in
            // SaveAktEinstellungen.
            SaveAktEinstellungen();
            }

        // ----------------------------------------------------------------------

        public bool IsReadWrite
            {
            get { return isReadWrite; }
            // IsReadOnly's name is passed to SetPropertyEx alongside IsReadWrite because
            // IsReadOnly is computed from the same field and has no setter.
            set { SetPropertyEx(ref isReadWrite, value, nameof(IsReadOnly), null, null, nameof(IsReadWrite)); }
            }

        // ----------------------------------------------------------------------

        public bool IsReadOnly
            {
            // Always the negation of isReadWrite.
            get { return !isReadWrite; }
            }

        // ----------------------------------------------------------------------

        public bool IsEnabled
            {
            get { return isEnabled; }
            set { SetProperty(ref isEnabled, value); }
            }

        // ----------------------------------------------------------------------

        public DataFehlzeitenStammUrlaubseinstellungen AktEinstellungen { get; set; }

        /// <summary>
        /// All settings records from the last refresh, plus any created by NewEinstellungen since
        /// then.
        /// </summary>
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen> TableUrlaubseinstellungen { get; set; }



        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr> TableAltersabhaengigerUrlaub { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum> TableBetriebsferien { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum> TableUrlaubssperre { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall> TableUrlaubsverfall { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr> TableUrlaubFuerFirmenzugehoerigkeit { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum> TableZusaetzlicheUrlaubstage { get; set; }

        /// <summary>
        /// Page that owns this model. Remove uses it to trigger a reload, so it must be set before
        /// Remove is called.
        /// </summary>
        public PageLohnEinstellungenFehlzeitenUrlaubseinstellungen Parent { get; set; }
        }

    // ----------------------------------------------------------------------

    }
