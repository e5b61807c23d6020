/*
 * Holds the state behind the vacation settings page: a list of all vacation setting records, and
 * one current record, AktEinstellungen, whose six sub-lists are mirrored into separate bindable
 * tables. Loading runs in two steps keyed by the worker action. BeginRefresh fetches through
 * WebApiLohn into the shared _result field, and EndRefresh moves that result into the tables, so
 * EndRefresh must follow BeginRefresh with the same action. The page edits rows only in the
 * tables; SaveAktEinstellungen writes them back into AktEinstellungen before sending the update,
 * and OnPageExit triggers that save. The write right comes from the rights that arrive with a full
 * refresh, and CheckButtons turns it into the bindable flags.
 */
namespace drateTro.LohnEinstellungenModel.Fehlzeiten
{
    #region Using Directives

    using drateTro.Global;
    using drateTro.GlobalPages;
    using drateTro.LohnEinstellungenPages;
    using drateTro.Session;
    using drateTro.TelerikExtensions;
    using drateTro.WebApi;
    using privoRo.Global;
    using privoRo.Lohn;
    using privoRo.Lohn.Fehlzeiten;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Telerik.Windows.Data;

    #endregion Using Directives

    public class ModelLohnEinstellungenFehlzeitenUrlaubseinstellungen : BindableBase
    {
        public ModelLohnEinstellungenFehlzeitenUrlaubseinstellungen()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            // Created up front because the flag getters below read
            // AktEinstellungen.FehlzeitenStammUrlaubseinstellungenLfdNr with no null check, and
            // they can be evaluated before any record is loaded.
            AktEinstellungen = new DataFehlzeitenStammUrlaubseinstellungen();

            // Collection
            TableUrlaubseinstellungen = new RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen>();
            // These six tables are bindable working copies of the sub-lists of AktEinstellungen,
            // and two pairs of them share an element type.
            TableAltersabhaengigerUrlaub = new RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr>();
            TableBetriebsferien = new RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum>();
            TableUrlaubssperre = new RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum>();
            TableUrlaubsverfall = new RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall>();
            TableUrlaubFuerFirmenzugehoerigkeit = new RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr>();
            TableZusaetzlicheUrlaubstage = new RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum>();
        }

        #region daten abholen und speichern

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset first so that an action other than the two handled below leaves no stale data
            // for EndRefresh from an earlier call.
            _result = null;

            // Only the full reload fetches the access rights, since they come back with the same
            // result, so the rights are not refreshed on a details refresh.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var req = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammUrlaubseinstellungen, req);
                _zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var req = new LohnRequest();
                // Whatever AktEinstellungen holds at this point is sent as the request, so the
                // caller must fill it with the chosen record before starting RefreshDetails.
                req.FehlzeitenStammUrlaubseinstellungen = AktEinstellungen;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammUrlaubseinstellung, req);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableUrlaubseinstellungen.Replace(_result?.FehlzeitenStammUrlaubseinstellungen);

                // After a full reload the current record is emptied, so no detail is shown until
                // the next RefreshDetails; CheckButtons then re-evaluates the flags against the
                // emptied record.
                AktEinstellungen.Clear();
                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // The result is copied into the existing AktEinstellungen object rather than
                // assigned to the property, so the reference that other code holds to
                // AktEinstellungen stays the same.
                AktEinstellungen.CopyFrom(_result?.FehlzeitenStammUrlaubseinstellungen);
                // The tables are refilled from the freshly copied record, which discards any
                // unsaved table edits; from here on, edits live in the tables until
                // SaveAktEinstellungen.
                TableAltersabhaengigerUrlaub.Replace(AktEinstellungen?.AltersabhaengigerUrlaub);
                TableBetriebsferien.Replace(AktEinstellungen?.Betriebsferien);
                TableUrlaubssperre.Replace(AktEinstellungen?.Urlaubssperre);
                TableUrlaubsverfall.Replace(AktEinstellungen?.Urlaubsverfall);
                TableUrlaubFuerFirmenzugehoerigkeit.Replace(AktEinstellungen?.UrlaubFuerFirmenzugehoerigkeit);
                TableZusaetzlicheUrlaubstage.Replace(AktEinstellungen?.ZusaetzlicheUrlaubstage);
                CheckButtons();
            }
        }

        #endregion daten abholen und speichern

        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        public DataFehlzeitenStammUrlaubseinstellungen NewEinstellungen()
        {
            var req = new LohnRequest();
            req.FehlzeitenStammUrlaubseinstellungen = new DataFehlzeitenStammUrlaubseinstellungen();
            // The new record is tied to the session's current client group before the server
            // inserts it and returns it with its key.
            req.FehlzeitenStammUrlaubseinstellungen.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammUrlaubseinstellung, req);

            // A null result or an empty list means no record came back, so null is returned and
            // the table is left unchanged.
            if (res?.FehlzeitenStammUrlaubseinstellungen == null || res.FehlzeitenStammUrlaubseinstellungen.Count < 1)
            {
                return null;
            }

            // The first returned record is appended locally instead of reloading the whole list.
            var einstellungen = res.FehlzeitenStammUrlaubseinstellungen[0];
            TableUrlaubseinstellungen.Add(einstellungen);
            return einstellungen;
        }

        public void SaveEinstellungen(DataFehlzeitenStammUrlaubseinstellungen einstellungen)
        {
            // A record without a positive FehlzeitenStammUrlaubseinstellungenLfdNr is skipped, and
            // the record is sent as it is, without syncing the six tables, unlike
            // SaveAktEinstellungen.
            if (einstellungen == null || einstellungen.FehlzeitenStammUrlaubseinstellungenLfdNr < 1)
            {
                return;
            }

            var req = new LohnRequest();
            req.FehlzeitenStammUrlaubseinstellungen = einstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammUrlaubseinstellung, req);
        }

        public void SaveAktEinstellungen()
        {
            // The same key guard applies to the current record, so leaving the page with no
            // selected record sends nothing.
            if (AktEinstellungen.FehlzeitenStammUrlaubseinstellungenLfdNr < 1)
            {
                return;
            }

            // The sub-lists are emptied before being refilled from the tables; without the Clear,
            // AddRange would duplicate rows. For example, 2 stored holiday rows and 3 table rows
            // give exactly 3 rows after the refill, not 5.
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

            var req = new LohnRequest();
            req.FehlzeitenStammUrlaubseinstellungen = AktEinstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammUrlaubseinstellung, req);
        }

        public void Remove(DataFehlzeitenStammUrlaubseinstellungen einstellungen)
        {
            if (einstellungen == null)
            {
                return;
            }

            // Nachfrage
            if (MyRadWindow.Confirm("GlobalHeader-UrlaubseinstellungenLoeschen") == false)
            {
                return;
            }

            // The remove call's result is not inspected; the record is taken out of the table once
            // the call returns.
            var req = new LohnRequest();
            req.FehlzeitenStammUrlaubseinstellungen = einstellungen;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammUrlaubseinstellung, req);
            TableUrlaubseinstellungen.Remove(einstellungen);
        }

        /// <summary>
        /// Each New method only adds an empty row to its table; nothing reaches the server until
        /// SaveAktEinstellungen copies the tables into AktEinstellungen.
        /// </summary>
        public DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr NewAltersabhaengigerUrlaub()
        {
            var data = new DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr();
            TableAltersabhaengigerUrlaub.Add(data);
            return data;
        }

        /// <summary>
        /// Each Remove method ignores null and removes only from the local table; the server sees
        /// the change on the next SaveAktEinstellungen.
        /// </summary>
        public void RemoveAltersabhaengigerUrlaub(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr data)
        {
            if (data != null)
            {
                TableAltersabhaengigerUrlaub.Remove(data);
            }
        }

        public DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr NewUrlaubFuerFirmenzugehoerigkeit()
        {
            var data = new DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr();
            TableUrlaubFuerFirmenzugehoerigkeit.Add(data);
            return data;
        }

        public void RemoveUrlaubFuerFirmenzugehoerigkeit(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr data)
        {
            if (data != null)
            {
                TableUrlaubFuerFirmenzugehoerigkeit.Remove(data);
            }
        }

        public DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum NewZusaetzlicheUrlaubstage()
        {
            var data = new DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum();
            TableZusaetzlicheUrlaubstage.Add(data);
            return data;
        }

        public void RemoveZusaetzlicheUrlaubstage(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum data)
        {
            if (data != null)
            {
                TableZusaetzlicheUrlaubstage.Remove(data);
            }
        }

        public DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum NewBetriebsferien()
        {
            var data = new DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum();
            TableBetriebsferien.Add(data);
            return data;
        }

        public void RemoveBetriebsferien(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum data)
        {
            if (data != null)
            {
                TableBetriebsferien.Remove(data);
            }
        }

        public DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum NewUrlaubssperre()
        {
            var data = new DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum();
            TableUrlaubssperre.Add(data);
            return data;
        }

        public void RemoveUrlaubssperre(DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum data)
        {
            if (data != null)
            {
                TableUrlaubssperre.Remove(data);
            }
        }

        /// <summary>
        /// Expiry rows use their own element type, unlike the year-based and date-based tables
        /// above.
        /// </summary>
        public DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall NewUrlaubsverfall()
        {
            var data = new DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall();
            TableUrlaubsverfall.Add(data);
            return data;
        }

        public void RemoveUrlaubsverfall(DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall data)
        {
            if (data != null)
            {
                TableUrlaubsverfall.Remove(data);
            }
        }

        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        public void OnPageExit()
        {
            // Saving on exit goes through SaveAktEinstellungen, so the table edits are folded into
            // the record first.
            SaveAktEinstellungen();
        }

        public void CheckButtons()
        {
            // A missing rights object or a failed check both yield false, so write access is off
            // until a full refresh has loaded rights that grant it.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Fehlzeiten#Urlaubseinstellungen#Schreiben") ?? false;

            // All five flags are announced because each one derives from _isWriteAccess, the
            // current record's key, or both.
            OnPropertyChanged(nameof(IsReadWrite));
            OnPropertyChanged(nameof(IsReadOnly));
            OnPropertyChanged(nameof(IsEnabled));
            OnPropertyChanged(nameof(IsWriteAccess));
            OnPropertyChanged(nameof(IsReadOnlySelect));
        }

        public bool IsReadOnly
        {
            // For example, with write access but a key of 0, IsReadOnly is true and IsReadWrite is
            // false.
            get { return _isWriteAccess == false || AktEinstellungen.FehlzeitenStammUrlaubseinstellungenLfdNr == 0; }
        }

        public bool IsReadWrite
        {
            // For example, with write access and a key of 5, IsReadWrite is true and IsReadOnly is
            // false.
            get { return _isWriteAccess == true && AktEinstellungen.FehlzeitenStammUrlaubseinstellungenLfdNr > 0; }
        }

        public bool IsWriteAccess
        {
            get { return _isWriteAccess; }
        }

        public bool IsReadOnlySelect
        {
            // Unlike IsReadOnly, this flag depends only on the right and not on which record is
            // current.
            get { return _isWriteAccess == false; }
        }

        public bool IsEnabled
        {
            // Unlike the other flags, this one depends only on the current record having a
            // positive key, not on the right.
            get { return AktEinstellungen.FehlzeitenStammUrlaubseinstellungenLfdNr > 0; }
        }

        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------
        public DataFehlzeitenStammUrlaubseinstellungen AktEinstellungen { get; set; }

        // Collection
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen> TableUrlaubseinstellungen { get; set; }
        /// <summary>
        /// The bound UI edits these tables; their contents are overwritten on every RefreshDetails.
        /// </summary>
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr> TableAltersabhaengigerUrlaub { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum> TableBetriebsferien { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum> TableUrlaubssperre { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataUrlaubVerfall> TableUrlaubsverfall { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubJahr> TableUrlaubFuerFirmenzugehoerigkeit { get; set; }
        public RadObservableCollection<DataFehlzeitenStammUrlaubseinstellungen.DataZusatzurlaubDatum> TableZusaetzlicheUrlaubstage { get; set; }

        // Parent
        public PageLohnEinstellungenFehlzeitenUrlaubseinstellungen Parent { get; set; }

        // private
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Carries the server result from BeginRefresh to EndRefresh.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Changes only in CheckButtons, so the flags reflect the state at its last call.
        /// </summary>
        private bool _isWriteAccess;
    }
}
