/*
 * Drives the time recording page of the employee portal. With BackgroundAction set to
 * RefreshMitarbeiter, BeginRefresh fetches the day's additional info and access rights into
 * _result. EndRefresh then fills the booking table, the booked duration and up to eight action
 * buttons. A button click is passed to OnAktion, which books that action on the server and asks
 * the page to reload, restarting this cycle. OnTagesbuchungen and OnAntrag open separate modal
 * dialogs.
 */
using System;
using System.Collections.Generic;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen.Gfos;
using privoRo.Lohn.Zeiterfassung;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalZeiterfassung : BindableBase, IMyBackgroundModel
    {
        #region Enum Zugriffsrechte

        /// <summary>
        /// Filled from each RefreshMitarbeiter result in BeginRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        #endregion

        /// <summary>
        /// Shared between BeginRefresh and EndRefresh and overwritten by OnAktion; reset to null at
        /// the start of each refresh.
        /// </summary>
        private LohnResult _result;

        public ModelMitarbeiterportalZeiterfassung()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            _result = null;
            IsReadOnly = false;

            TableTagesbuchungen = new RadObservableCollection<DataGfosTagesbuchung>();
            AktZusatzinfo = new DataZeiterfassungTagZusatzinfo();
            AktZusatzinfoGfos = new DataGfosZusatzinformation();

            DauerBuchung = 0;
        }

        /// <summary>
        /// Must be set before BeginRefresh and EndRefresh run, since both read the action from here
        /// rather than from a parameter.
        /// </summary>
        public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }

        public DataGfosZusatzinformation AktZusatzinfoGfos { get; set; }
        public DataZeiterfassungTagZusatzinfo AktZusatzinfo { get; set; }

        public PageLohnMitarbeiterportalZeiterfassung ParentPage { get; set; }

        public Boolean IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                this.SetProperty(ref this._isReadOnly, value);
            }
        }

        public Decimal DauerBuchung
        {
            get => _dauerBuchung;
            set
            {
                this.SetProperty(ref this._dauerBuchung, value);
            }
        }

        public RadObservableCollection<DataGfosTagesbuchung> TableTagesbuchungen { get; set; }

        #region IMyBackgroundModel Member

        public void BeginRefresh()
        {
            _result = null;

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
            {
                LohnRequest requestStart = new LohnRequest();

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalZeiterfassungGfosZusatzinfo, requestStart);

                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
            {
                AktZusatzinfo.CopyFrom(_result?.ZeiterfassungTagZusatzinfo);
                AktZusatzinfoGfos.CopyFrom(_result?.GfosZusatzinformation);

                TableTagesbuchungen.Replace(AktZusatzinfoGfos.Tagesbuchungen);

                // Hours plus minutes as a fraction of an hour, with seconds dropped, e.g. 7:45
                // gives 7 + 45/60 = 7.75; the cast to Decimal keeps 45/60 from becoming 0 by
                // integer division.
                DauerBuchung = AktZusatzinfoGfos.DauerBuchung.Hour + ((Decimal) AktZusatzinfoGfos.DauerBuchung.Minute / 60);

                // Runs last because the buttons are built from AktZusatzinfo, which is filled just
                // above.
                CreateButtons();
            }
        }

        /// <summary>
        /// Only the first matrix entry per Id is used. A BeginnUndEnde entry yields two buttons,
        /// begin then end, each tagged with a copy that holds a single action. E.g. entries A (Id
        /// 1, BeginnUndEnde), B (Id 2, Ende) and A2 (Id 1, Beginn) give button 0 "A begin", button
        /// 1 "A end" and button 2 "B end"; A2 is skipped and buttons 3 to 7 are hidden.
        /// </summary>
        private void CreateButtons()
        {
            Int32 index = 0;
            var liste = new List<Int32>();

            foreach (DataZeiterfassungMatrixZuordnung zuordnung in AktZusatzinfo.ZeiterfassungMatrix)
            {
                if (!liste.Contains(zuordnung.Id))
                {
                    liste.Add(zuordnung.Id);

                    if (zuordnung.Aktion == MyGlobalEnums.eAktionZeiterfassung.Beginn || zuordnung.Aktion == MyGlobalEnums.eAktionZeiterfassung.BeginnUndEnde)
                    {
                        DataZeiterfassungMatrixZuordnung neuesZuordnung = new DataZeiterfassungMatrixZuordnung();

                        // The copy keeps the matrix entry itself unchanged, so its Aktion can be
                        // narrowed to one direction for this button.
                        neuesZuordnung.CopyFrom(zuordnung);
                        neuesZuordnung.Aktion = MyGlobalEnums.eAktionZeiterfassung.Beginn;

                        // Beyond eight buttons GetButton returns null, so further actions are
                        // not shown.
                        RadButton button = GetButton(index);
                        if (button == null) break;

                        button.Content = zuordnung.BezeichnungFehlzeitBeginn;
                        button.Visibility = System.Windows.Visibility.Visible;
                        button.Tag = neuesZuordnung;

                        index++;
                    }

                    if (zuordnung.Aktion == MyGlobalEnums.eAktionZeiterfassung.Ende || zuordnung.Aktion == MyGlobalEnums.eAktionZeiterfassung.BeginnUndEnde)
                    {
                        DataZeiterfassungMatrixZuordnung neuesZuordnung = new DataZeiterfassungMatrixZuordnung();

                        neuesZuordnung.CopyFrom(zuordnung);
                        neuesZuordnung.Aktion = MyGlobalEnums.eAktionZeiterfassung.Ende;

                        RadButton button = GetButton(index);
                        // The break leaves the whole loop; index is then 8 and the clean-up loop
                        // below does nothing.
                        if (button == null) break;

                        button.Content = zuordnung.BezeichnungFehlzeitEnde;
                        button.Visibility = System.Windows.Visibility.Visible;
                        button.Tag = neuesZuordnung;

                        index++;
                    }
                }
            }

            // Clears the remaining buttons, so a reload with fewer actions leaves no stale button
            // from an earlier run visible.
            for (Int32 i = index; i < 8; i++)
            {
                RadButton button = GetButton(i);

                button.Content = "";
                button.Visibility = System.Windows.Visibility.Collapsed;
                button.Tag = null;
            }
        }

        /// <summary>
        /// Receives the copy stored in a button's Tag, so Aktion is always a single direction and
        /// Id names the matrix entry.
        /// </summary>
        public void OnAktion(DataZeiterfassungMatrixZuordnung aktion)
        {
            LohnRequest requestStart = new LohnRequest();

            requestStart.GfosMitarbeiterBuchungRequest = new DataGfosMitarbeiterBuchungRequest();
            requestStart.GfosMitarbeiterBuchungRequest.Aktion = aktion.Aktion;
            requestStart.GfosMitarbeiterBuchungRequest.FkBridalorIntegrationGfosStammFehlzeitfdNr = aktion.Id;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalZeiterfassungGfos, requestStart);

            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
        }

        public void OnTagesbuchungen()
        {
            LohnRequest requestStart = new LohnRequest();

            requestStart.GfosMitarbeiterTagesbuchungenRequest = new DataGfosMitarbeiterTagesbuchungenRequest();
            // Covers the last 14 days up to the current moment, e.g. a call at noon asks from noon
            // 14 days earlier until now.
            requestStart.GfosMitarbeiterTagesbuchungenRequest.VonDatum = DateTime.Now.AddDays(-14);
            requestStart.GfosMitarbeiterTagesbuchungenRequest.BisDatum = DateTime.Now;

            // Uses a local result, so the shared _result and the page state are left untouched.
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalZeiterfassungGfosTagesbuchungen, requestStart);
            DataGfosZusatzinformation zusatzinfo = result?.GfosZusatzinformation;

            DlgLohnMitarbeiterportalGfosTagesbuchungen dlg = new DlgLohnMitarbeiterportalGfosTagesbuchungen();
            dlg.Tagesbuchungen.Replace(zusatzinfo?.TagesbuchungenAggregiert);
            dlg.ShowDialog();
        }

        public void OnAntrag()
        {
            DlgLohnMitarbeiterportalGfosAntraege dlg = new DlgLohnMitarbeiterportalGfosAntraege();
            dlg.ShowDialog();
        }

        #endregion

        #region Common
        public void CheckButtons()
        {

        }

        #endregion

        /// <summary>
        /// Maps 0 to 7 onto the page's eight fixed action buttons and returns null for any other
        /// index, which caps the buttons at eight.
        /// </summary>
        private RadButton GetButton(Int32 index)
        {
            switch (index)
            {
                case 0:
                    return this.ParentPage.PbAktion01;
                case 1:
                    return this.ParentPage.PbAktion02;
                case 2:
                    return this.ParentPage.PbAktion03;
                case 3:
                    return this.ParentPage.PbAktion04;
                case 4:
                    return this.ParentPage.PbAktion05;
                case 5:
                    return this.ParentPage.PbAktion06;
                case 6:
                    return this.ParentPage.PbAktion07;
                case 7:
                    return this.ParentPage.PbAktion08;
                default:
                    return null;
            }
        }

        public void OnPageExit()
        {
        }

        private Boolean _isReadOnly;
        private Decimal _dauerBuchung;
    }
}
