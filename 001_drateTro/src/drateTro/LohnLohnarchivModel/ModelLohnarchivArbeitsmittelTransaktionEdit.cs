/*
 * Backs the dialog that records one transaction for a single Arbeitsmittel: it holds the
 * transaction being edited, writes the date, kind and status fields straight into it, and checks
 * the date through IDataErrorInfo. Changing the kind asks the parent page for a details refresh.
 * In that refresh, BeginRefresh loads the item's options and employee list through the web API,
 * and EndRefresh fills the choice lists and re-selects the transaction's employee. CheckButtons
 * decides whether saving is allowed, and Save sends an insert only for a transaction that has no
 * number yet.
 */
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using System;
using System.Data.Common;
using System.Diagnostics.Eventing.Reader;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Security.RightsManagement;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Ink;
using System.Windows.Markup;
using Microsoft.AspNetCore.SignalR.Client;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using DlgMitarbeiterAuswaehlen = drateTro.LohnLohnarchivPages.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivArbeitsmittelTransaktionEdit : BindableBase, IMyModelBackgroundWorker , System.ComponentModel.IDataErrorInfo
    {
        public string Error => "";
        /// <summary>
        /// Only the Datum column is checked: a date before LastTransaktionDatum yields the
        /// translated error text, and every other case yields an empty string, which CheckButtons
        /// treats as valid; a Datum equal to LastTransaktionDatum passes because CompareTo then
        /// returns 0.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if ((columnName == "Datum") && Datum.CompareTo(LastTransaktionDatum)  < 0)
                    return MyGlobal.GetTranslation("GlobalHeader-FehlerTransaktionsDatum");
                return "";

            }
        }
        /// <summary>
        /// Must be assigned before ArtTransaktion is set, because that setter refreshes through
        /// this page.
        /// </summary>
        public DlgLohnarchivArbeitsmittelEditTransaktion ParentPage;
        RadObservableCollection<DataCombobox<DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel>> _tableStatusArbeitsmittel;

        DataLohnMitarbeiterlisteEnterprise _aktMitarbeiter;
        string _standort;
        DataArbeitsmittelTransaktion.eArtTransaktion _ArtTransaktion;
        DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel _statusArbeitsmittel;

         DataArbeitsmittelTransaktion _AktTransaktion;

        public DataArbeitsmittelTransaktion AktTransaktion
        {
            get { return  _AktTransaktion ; }
            set { SetProperty(ref _AktTransaktion, value); }
        }

        public DataArbeitsmittelStammArbeitsmittel AktArbeitsmittel { get; set; }
        public DataArbeitsmittelStammArbeitsmittelZusatzinfo AktArbeitsmittelZusatzInfo { get; set; }
        public DataLohnMitarbeiterlisteEnterprise AktMitarbeiter
        {
            get { return _aktMitarbeiter; }
            set { SetProperty(ref _aktMitarbeiter, value); }
        }
        public string Standort
        {
            get { return _standort;  }
            set { _standort = value; }
        }
        public DataArbeitsmittelTransaktion.eArtTransaktion ArtTransaktion
        {
            get { return _ArtTransaktion; }
            set
            {
                SetProperty(ref _ArtTransaktion, value);
                // Runs on every assignment, even one with an unchanged value, so each set copies
                // the kind into the transaction and triggers a details refresh.
                ArtTransAktionChanged();
            }
        }
        public DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel StatusArbeitsmittel
        {
            get { return _statusArbeitsmittel; }
            set
            {
                SetProperty(ref _statusArbeitsmittel, value);
                // Writes the chosen status into the edited transaction, so AktTransaktion must not
                // be null when this runs.
                AktTransaktion.StatusTransaktion = value;
            }
        }
        public RadObservableCollection<DataCombobox<DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel>> TableStatusArbeitsmittel
        {
            get { return _tableStatusArbeitsmittel; }
            set { SetProperty(ref _tableStatusArbeitsmittel, value); }
        }
        public RadObservableCollection<DataCombobox<DataArbeitsmittelTransaktion.eArtTransaktion>> TransaktionsArten { get; internal set; }
        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }
        DateTime _datum;
        public bool IsSaveEnabled { get { return _isSaveEnabled; } set { SetProperty(ref _isSaveEnabled, value); } }
        public DateTime Datum
        {
            get
            {
                return _datum;
            }
            set
            {
                SetProperty(ref _datum, value);
                // Keeps the transaction's own date in step with the bound value.
                AktTransaktion.Datum = value;
            }
        }

        public LohnResult _result { get; private set; }
        /// <summary>
        /// Lower bound for Datum used by the indexer; until assigned it is DateTime.MinValue, so no
        /// date fails the check.
        /// </summary>
        public DateTime LastTransaktionDatum { get; internal set; }

        private bool _isSaveEnabled;

        public ModelLohnarchivArbeitsmittelTransaktionEdit(DataArbeitsmittelStammArbeitsmittel aktArbeitsmittel)
        {
            // Created first because the Datum setter on the next line writes into it.
            AktTransaktion = new DataArbeitsmittelTransaktion();
            Datum = DateTime.Now;
            AktMitarbeiter = new DataLohnMitarbeiterlisteEnterprise();
            AktArbeitsmittel = aktArbeitsmittel;
            AktArbeitsmittelZusatzInfo = new DataArbeitsmittelStammArbeitsmittelZusatzinfo();
            TransaktionsArten = new RadObservableCollection<DataCombobox<DataArbeitsmittelTransaktion.eArtTransaktion>>();
            TableStatusArbeitsmittel=new RadObservableCollection< DataCombobox<DataArbeitsmittelStammArbeitsmittel.eStatusArbeitsmittel>> ();
            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
        }
        public void Select(DataArbeitsmittelTransaktion data)
        {
            AktTransaktion = data;
        }
        public void ArtTransAktionChanged()
        {
            AktTransaktion.ArtTransaktion = ArtTransaktion;
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Loads details only for a stored work item (number above 0); otherwise _result keeps
            // whatever it held before.
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails && AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr > 0)
            {
                LohnRequest request = new LohnRequest();
                request.ArbeitsmittelStammArbeitsmittel = AktArbeitsmittel;
                request.ArbeitsmittelTransaktion = AktTransaktion;
                // The current session's mandant group is set on the work item before the request
                // is sent.
                request.ArbeitsmittelStammArbeitsmittel.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectArbeitsmittelStammArbeitsmittel, request);
            }
        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // _result may be null here, in which case null is passed on to CopyFrom and
                // Replace.
                AktArbeitsmittelZusatzInfo.CopyFrom(_result?.ArbeitsmittelStammArbeitsmittelZusatzInfo);
                TransaktionsArten.Replace(AktArbeitsmittelZusatzInfo.AvailableArbeitsmittelArt);
                TableStatusArbeitsmittel.Replace(AktArbeitsmittelZusatzInfo.AvailableArbeitsmittelStatus);
                TableMitarbeiter.Replace(_result?.MitarbeiterlisteEnterprise);
                // Selects the list entry whose number matches the transaction's employee; with
                // several matches the last one wins, and with none AktMitarbeiter keeps its
                // previous value.
                foreach (var it in TableMitarbeiter)
                {
                    if (it.InternetMandantLohnMitarbeiterLfdNr == AktTransaktion.FkInternetMandantMitarbeiterLfdNr)
                    {
                        AktMitarbeiter = it;
                    }
                }


            }
        }
        public void SelectMitarbeiter()
        {
            // The dialog is given the employee list filled by EndRefresh.
            DlgMitarbeiterAuswaehlen dlg = new DlgMitarbeiterAuswaehlen(TableMitarbeiter);
            dlg.ShowDialog();
            // A cancelled selection leaves the current employee; the chosen list entry becomes the
            // current employee, and the entry matched before stays unchanged in the list.
            if (dlg.Auswahl != null)
                AktMitarbeiter = dlg.Auswahl;
            // Re-evaluates saving, since the chosen employee can decide it.
            CheckButtons();
        }
        public void Save()
        {
            LohnRequest request = new LohnRequest();
            request.ArbeitsmittelTransaktion = AktTransaktion;
            request.ArbeitsmittelStammArbeitsmittel = AktArbeitsmittel;
            // The foreign keys to work item, employee and mandant group are filled in on the
            // transaction itself just before sending.
            request.ArbeitsmittelTransaktion.FkArbeitsmittelStammArbeitsmittelLfdNr = AktArbeitsmittel.ArbeitsmittelStammArbeitsmittelLfdNr;
            request.ArbeitsmittelTransaktion.FkInternetMandantMitarbeiterLfdNr = AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr;
            request.ArbeitsmittelTransaktion.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            // Only a transaction without a number (below 1) is inserted; for one that already has
            // a number nothing is sent, and the web API result is not examined.
            if (AktTransaktion.ArbeitsmittelTransaktionLfdNr < 1)
                WebApiLohn.Execute(LohnRequest.eCommand.InsertArbeitsmittelTransaktion, request);
        }
        public void CheckButtons()
        {
            // Starts disabled so that any failing check below leaves saving off.
            IsSaveEnabled = false;
            var ok = this["Datum"].Length==0;
            // Saving needs a set date, a kind other than Unbekannt and no date error; when the
            // employee field is shown, the chosen employee must also have a number above 0, and
            // otherwise no employee is needed.
            if (Datum != DateTime.MinValue && ArtTransaktion != DataArbeitsmittelTransaktion.eArtTransaktion.Unbekannt && ok)
            {
                if (AktArbeitsmittelZusatzInfo.IsMitarbeiterVisible)
                {
                    IsSaveEnabled = AktMitarbeiter.InternetMandantLohnMitarbeiterLfdNr > 0;
                }
                else
                    IsSaveEnabled = true;
            }
        }
    }


}
