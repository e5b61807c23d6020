/*
 * Backs the dialog that edits one manual Fehlzeit booking, held in AktFehlzeitManuell. The
 * constructor fills the booking with today's date and the session's current employee and mandant.
 * A background refresh then runs BeginRefresh, which sends that booking to the server, and
 * EndRefresh, which loads the lookup tables, copies the server's booking into the same object and
 * calls CheckButtons. CheckButtons turns ArtBuchung, the chosen Ausfallschluessel and the dates
 * into the flags that show fields and enable saving. MitarbeiterAuswaehlen sets the Vertretung,
 * and Speichern sends an insert or an update.
 */
using drateTro.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using System.ComponentModel;
using System.Linq;
using System;
using Telerik.Windows.Data;
using DlgMitarbeiterAuswaehlen = drateTro.LohnPersonalaktePages.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnPersonalakteModel
{
    /// <summary>
    /// 1. Manuelle Fehlzeit editieren
    /// </summary>
    public class ModelPersonalakteFehlzeitManuellEditieren : ModelPersonalakteBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// Carries the server response from BeginRefresh to EndRefresh, so both must run with the
        /// same action in that order.
        /// </summary>
        private LohnResult _result;
        private bool _isReadOnly;
        private bool _isSpeichernEnabled;
        private bool _isDatumAbfragen;
        private bool _isDatumEinzelnAbfragen;
        private bool _isDauerAbfragen;
        private bool _isArtAbfragen;
        private bool _isVertretungAbfragen;
        private bool _isEintaegig;
        private bool _isMehrtaegig;
        private bool _isBeschaeftigungsverbotAbfragen;
        /// <summary>
        /// These defaults are what the first select sends, because BeginRefresh uses
        /// AktFehlzeitManuell itself as the request payload.
        /// </summary>
        public ModelPersonalakteFehlzeitManuellEditieren()
            : base()
        {
            TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            TableFehlzeitenart = new RadObservableCollection<DataFehlzeitenStammFehlzeitenart>();
            TableMitarbeiterliste = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
            AktFehlzeitManuell = new DataFehlzeitenBuchungManuell();

            AktFehlzeitManuell.DatumVon = DateTime.Now.Date;
            AktFehlzeitManuell.DatumBis = DateTime.Now.Date;
            AktFehlzeitManuell.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            AktFehlzeitManuell.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;

            IsReadOnly = false;
            IsSpeichernEnabled = true;
            IsDatumAbfragen = false;
            IsDauerAbfragen = false;
            IsArtAbfragen = false;
            IsDauerAbfragen = false;
            IsEintaegig = false;
            IsMehrtaegig = false;
            IsBeschaeftigungsverbotAbfragen = false;

            _result = null;
            // The handler is attached only after the defaults are set, so the two date assignments
            // above do not fire it. It is bound to this one instance, and EndRefresh copies into
            // it rather than replacing it.
            AktFehlzeitManuell.PropertyChanged += ModelPersonalakteFehlzeitManuellEditieren_PropertyChanged;
        }

        /// <summary>
        /// Moves DatumBis forward when DatumVon passes it. For example, Von the 10th and Bis the
        /// 8th becomes Bis the 10th. Only changes to DatumVon are handled, so a DatumBis set before
        /// DatumVon stays as it is, and CheckButtons then turns saving off.
        /// </summary>
        private void ModelPersonalakteFehlzeitManuellEditieren_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DatumVon" && AktFehlzeitManuell.DatumVon > AktFehlzeitManuell.DatumBis)
            {
                AktFehlzeitManuell.DatumBis = AktFehlzeitManuell.DatumVon;
            }
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared on every call, so any action other than RefreshChildPage leaves no stale
            // response behind.
            _result = null;
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                request.FehlzeitenBuchungManuell = AktFehlzeitManuell;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectPersonalakteFehlzeitManuell, request);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableAusfallschluessel.Replace(_result?.FehlzeitenStammAusfallschluessel);
                // The booking is loaded before CheckButtons runs, because CheckButtons reads
                // ArtBuchung and the key from it. The two tables it joins are also filled
                // beforehand.
                AktFehlzeitManuell.CopyFrom(_result?.FehlzeitenBuchungManuell, false);
                IsReadOnly = AktFehlzeitManuell.IsReadOnly;
                TableFehlzeitenart.Replace(_result?.FehlzeitenStammFehlzeitenart);
                TableMitarbeiterliste.Replace(_result?.MitarbeiterlisteEnterprise);
                CheckButtons();
            }
        }

        /// <summary>
        /// Does nothing while the booking is read-only. If the dialog is cancelled and Auswahl is
        /// null, the current Vertretung stays, but the flags are still checked again.
        /// </summary>
        public void MitarbeiterAuswaehlen()
        {
            if (AktFehlzeitManuell.IsReadOnly)
            {
                return;
            }
            DlgMitarbeiterAuswaehlen dlg = new DlgMitarbeiterAuswaehlen(TableMitarbeiterliste, "GlobalHeader-VertretungAuswaehlen");
            dlg.ShowDialog();

            if (dlg.Auswahl != null)
            {
                AktFehlzeitManuell.BezeichnungVertretung = dlg.Auswahl.Kurzname2;
                AktFehlzeitManuell.FkInternetMandantMitarbeiterVertretungLfdNr = dlg.Auswahl.InternetMandantLohnMitarbeiterLfdNr;
            }
            CheckButtons();
        }

        /// <summary>
        /// A LfdNr greater than 0 marks a stored record and leads to an update. A LfdNr of 0 or
        /// below leads to an insert. The returned result is not read here.
        /// </summary>
        public void Speichern()
        {
            LohnRequest request = new LohnRequest();
            request.FehlzeitenBuchungManuell = AktFehlzeitManuell;
            if (AktFehlzeitManuell.FehlzeitenBuchungManuellLfdNr > 0)
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdatePersonalakteFehlzeitManuell, request);
            }
            else
            {
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteFehlzeitManuell, request);
            }
        }

        /// <summary>
        /// Only IsSpeichernEnabled and IsDatumEinzelnAbfragen are reset first. An ArtBuchung value
        /// that is not listed in the switch keeps the earlier values of IsDatumAbfragen,
        /// IsDauerAbfragen, IsArtAbfragen and IsVertretungAbfragen.
        /// </summary>
        public override void CheckButtons()
        {
            IsSpeichernEnabled = true;
            IsDatumEinzelnAbfragen = false;
            switch (AktFehlzeitManuell.ArtBuchung)
            {
                case DataFehlzeitenBuchungManuell.eArtBuchung.Tage:
                    {
                        IsDatumAbfragen = true;
                        IsDauerAbfragen = false;
                        IsArtAbfragen = true;
                        IsVertretungAbfragen = true;
                    }
                    break;
                case DataFehlzeitenBuchungManuell.eArtBuchung.Kalkulatorisch:
                    {
                        IsDatumAbfragen = false;
                        IsDauerAbfragen = true;
                        IsArtAbfragen = true;
                        IsVertretungAbfragen = false;
                        IsDatumEinzelnAbfragen = true;
                    }
                    break;
                case DataFehlzeitenBuchungManuell.eArtBuchung.KorrekturGrundurlaubsanspruch:
                    {
                        IsDatumAbfragen = false;
                        IsDatumEinzelnAbfragen = true;
                        IsDauerAbfragen = true;
                        IsArtAbfragen = false;
                        IsVertretungAbfragen = false;
                    }
                    break;
                case DataFehlzeitenBuchungManuell.eArtBuchung.KorrekturZusatzurlaubsanspruch:
                    {
                        IsDatumAbfragen = false;
                        IsDauerAbfragen = true;
                        IsArtAbfragen = false;
                        IsVertretungAbfragen = false;
                        IsDatumEinzelnAbfragen = true;
                    }
                    break;
                case DataFehlzeitenBuchungManuell.eArtBuchung.KorrekturSchwerbehindertenurslaubsanspruch:
                    {
                        IsDatumAbfragen = false;
                        IsDauerAbfragen = true;
                        IsArtAbfragen = false;
                        IsVertretungAbfragen = false;
                        IsDatumEinzelnAbfragen = true;
                    }
                    break;
                case DataFehlzeitenBuchungManuell.eArtBuchung.Uebersteuerung:
                    {
                        IsDatumAbfragen = true;
                        IsDauerAbfragen = false;
                        IsArtAbfragen = true;
                        IsVertretungAbfragen = true;
                    }
                    break;
                case DataFehlzeitenBuchungManuell.eArtBuchung.UebersteuerungGesund:
                    {
                        IsDatumAbfragen = true;
                        IsDauerAbfragen = false;
                        IsArtAbfragen = false;
                        IsVertretungAbfragen = false;
                    }
                    break;
            }

            // Saving stays off when the Art field is shown but no Ausfallschluessel is chosen,
            // which is a key of 0.
            if (AktFehlzeitManuell.FkFehlzeitenStammAusfallschluesselLfdNr < 1 && IsArtAbfragen && AktFehlzeitManuell.FkFehlzeitenStammAusfallschluesselLfdNr == 0)
            {
                IsSpeichernEnabled = false;
            }

            // These kinds take a single date, so DatumBis is forced to DatumVon. For example,
            // Kalkulatorisch with Von the 3rd and Bis the 7th becomes the 3rd to the 3rd, and
            // IsEintaegig becomes true.
            if (AktFehlzeitManuell.ArtBuchung == DataFehlzeitenBuchungManuell.eArtBuchung.Kalkulatorisch ||
                AktFehlzeitManuell.ArtBuchung == DataFehlzeitenBuchungManuell.eArtBuchung.KorrekturGrundurlaubsanspruch ||
                AktFehlzeitManuell.ArtBuchung == DataFehlzeitenBuchungManuell.eArtBuchung.KorrekturZusatzurlaubsanspruch ||
                AktFehlzeitManuell.ArtBuchung == DataFehlzeitenBuchungManuell.eArtBuchung.KorrekturSchwerbehindertenurslaubsanspruch)
            {
                AktFehlzeitManuell.DatumBis = AktFehlzeitManuell.DatumVon;
            }

            if (AktFehlzeitManuell.DatumBis < AktFehlzeitManuell.DatumVon)
            {
                IsSpeichernEnabled = false;
            }

            // Only the date parts are compared, so a time of day does not change the result.
            IsEintaegig = AktFehlzeitManuell.DatumVon.Date == AktFehlzeitManuell.DatumBis.Date;
            IsMehrtaegig = !IsEintaegig;

            // Read-only is checked last and turns saving off whatever the earlier checks decided.
            if (IsReadOnly)
            {
                IsSpeichernEnabled = false;
            }

            // Finds the Fehlzeitenart linked to the chosen Ausfallschluessel through the join on
            // the Fehlzeitenart key. If nothing matches, for example when no key is chosen or the
            // tables are empty, an empty instance is used so the property read below is never made
            // on null.
            var aktFehlzeitenart = (from fehlzeitenart in TableFehlzeitenart
                                    join ausfallschluessel in TableAusfallschluessel
                                    on fehlzeitenart.FehlzeitenStammFehlzeitenartLfdNr equals ausfallschluessel.FkFehlzeitenStammFehlzeitenartLfdNr
                                    select new { fehlzeitenart, ausfallschluessel })
                   .Where(a => a.ausfallschluessel.FehlzeitenStammAusfallschluesselLfdNr == AktFehlzeitManuell.FkFehlzeitenStammAusfallschluesselLfdNr)
                   .Select(a => a.fehlzeitenart)
                   .FirstOrDefault() ?? new DataFehlzeitenStammFehlzeitenart();

            // True only when the linked Fehlzeitenart's Ausfallschluessel equals "ML".
            IsBeschaeftigungsverbotAbfragen = aktFehlzeitenart.Ausfallschluessel == "ML";
        }

        public override void OnPageExit()
        {
            base.OnPageExit();
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            // IsReadWrite is computed from the same field, so its name is passed to SetPropertyEx
            // along with IsReadOnly.
            set { SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite), null, null, nameof(IsReadOnly)); }
        }

        public bool IsReadWrite { get { return !_isReadOnly; } }

        public bool IsSpeichernEnabled { get { return _isSpeichernEnabled; } set { SetProperty(ref _isSpeichernEnabled, value); } }

        public bool IsDatumAbfragen { get { return _isDatumAbfragen; } set { SetProperty(ref _isDatumAbfragen, value); } }

        public bool IsDatumEinzelnAbfragen { get { return _isDatumEinzelnAbfragen; } set { SetProperty(ref _isDatumEinzelnAbfragen, value); } }

        public bool IsDauerAbfragen { get { return _isDauerAbfragen; } set { SetProperty(ref _isDauerAbfragen, value); } }

        public bool IsArtAbfragen { get { return _isArtAbfragen; } set { SetProperty(ref _isArtAbfragen, value); } }

        public bool IsBeschaeftigungsverbotAbfragen { get { return _isBeschaeftigungsverbotAbfragen; } set { SetProperty(ref _isBeschaeftigungsverbotAbfragen, value); } }

        public bool IsVertretungAbfragen { get { return _isVertretungAbfragen; } set { SetProperty(ref _isVertretungAbfragen, value); } }

        public bool IsEintaegig { get { return _isEintaegig; } set { SetProperty(ref _isEintaegig, value); } }

        public bool IsMehrtaegig { get { return _isMehrtaegig; } set { SetProperty(ref _isMehrtaegig, value); } }

        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluessel { get; set; }

        public RadObservableCollection<DataFehlzeitenStammFehlzeitenart> TableFehlzeitenart { get; set; }

        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiterliste { get; set; }

        /// <summary>
        /// The setter is public, but the date handler is attached only to the instance made in the
        /// constructor.
        /// </summary>
        public DataFehlzeitenBuchungManuell AktFehlzeitManuell { get; set; }

        public DlgPersonalakteFehlzeitManuellEditieren ParentPage { get; set; }
    }
}
