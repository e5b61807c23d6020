/*
 * Holds the monthly wage-type corrections of salary planning, with the wage types and employees
 * they refer to. Each insert, update, removal and reload of a single correction goes straight to
 * the server. A full reload runs in two steps: BeginRefresh fetches everything into _result and
 * initialises the access rights, then EndRefresh replaces the three bound tables and calls
 * CheckButtons. CheckButtons derives the write flag from those rights and announces the three bool
 * properties that the page binds to.
 */
using System;
using System.Collections.Generic;
using privoRo.Lohn;
using privoRo.Global;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using drateTro.Global;
using Telerik.Windows.Data;
using privoRo.Lohn.Onboarding;
using privoRo.Lohn.Gehaltsplanung;

namespace drateTro.LohnEinstellungenModel.Planung
{
    public class ModelLohnEinstellungenGehaltsplanungMonatLohnartKorrektur: privoRo.Global.BindableBase
    {
        
        #region Member

        //Zugriffsrechte
        MyZugriffsrechte _zugriffsrechte;
       
        /// <summary>
        /// Set by BeginRefresh and read by EndRefresh; it stays null for any action other than
        /// RefreshChildPage.
        /// </summary>
        private LohnResult _result;

        /// <summary>
        /// Write permission for corrections, set only in CheckButtons. IsReadWrite and
        /// IsWriteAccess return it and IsReadOnly returns its negation.
        /// </summary>
        private bool _isWriteAccess;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Default-Ctor
        /// </summary>
        public ModelLohnEinstellungenGehaltsplanungMonatLohnartKorrektur()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            TableKorrektur = new RadObservableCollection<DataBridalorGehaltsplanungMonatLohnartKorrektur>();
            TableLohnarten = new RadObservableCollection<DataLohnLuGLohnart>();
            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
      
        }
        #endregion

        #region Methoden
		public void BeginRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            _result = null;
	        if (action == drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectAllGehaltsplanungMonatLohnartKorrektur, request);
                _zugriffsrechte.Init(_result);
            }
        
        }

        public void EndRefresh(drateTro.GlobalPages.MyPageBackgroundWorker.eAction action)
        {
 
            if(action== drateTro.GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
				// The tables take the lists from the answer; with no answer the ?. passes null to
				// Replace.
				TableKorrektur.Replace(_result?.BridalorGehaltsplanungMonatLohnartKorrektur);
				TableLohnarten.Replace(_result?.LohnLugLohnart);
				TableMitarbeiter.Replace(_result?.MitarbeiterlisteEnterprise);
                CheckButtons();
            }
        }
		public DataBridalorGehaltsplanungMonatLohnartKorrektur NewKorrektur()
        {
			// A new correction gets the current session client's number as its foreign key, and
			// all other fields keep their defaults.
			return new DataBridalorGehaltsplanungMonatLohnartKorrektur()
			{ 
				FkMandantLfdNr = drateTro.Session.MySession.AktMandant.MandantLfdNr
			};
        }

		public bool InsertKorrektur(DataBridalorGehaltsplanungMonatLohnartKorrektur korrektur)
        {

            //hier den Server fragen
            LohnRequest request = new LohnRequest();
			request.BridalorGehaltsplanungMonatLohnartKorrektur = korrektur;
            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.InsertGehaltsplanungMonatLohnartKorrektur, request);
			// An answer without any record returns false and leaves the table unchanged.
			if (result?.BridalorGehaltsplanungMonatLohnartKorrektur == null || result.BridalorGehaltsplanungMonatLohnartKorrektur.Count<1)
                return false;

			// Only the first returned record is added, so the table holds the server's copy rather
			// than the object that was passed in.
			TableKorrektur.Add(result.BridalorGehaltsplanungMonatLohnartKorrektur[0]);
            return true;

        }

        public bool UpdateKorrektur(DataBridalorGehaltsplanungMonatLohnartKorrektur korrektur)
        {
			// A number below 1 marks a correction that is not yet stored, so it is rejected with
			// false.
			if (korrektur == null || korrektur.BridalorGehaltsplanungMonatLohnartKorrekturLfdNr < 1)
                return false;


            //hier den Server fragen
            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungMonatLohnartKorrektur = korrektur;
            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.UpdateGehaltsplanungMonatLohnartKorrektur, request);
            // true only means the request was sent; the answer is not checked.
            return true;

        }

        public void RemoveKorrektur(DataBridalorGehaltsplanungMonatLohnartKorrektur korrektur)
        {
            if (korrektur == null)
                return;

            //Frage, ob wirklich löschen
            if (MyRadWindow.Confirm("GlobalHeader-EintragLoeschen") == false)
                return;

			LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungMonatLohnartKorrektur = korrektur;
            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.RemoveGehaltsplanungMonatLohnartKorrektur, request);
            // The row leaves the table after the request, whatever the server answered.
            TableKorrektur.Remove(korrektur);
        }

        public void RefreshKorrekturFromServer(DataBridalorGehaltsplanungMonatLohnartKorrektur korrektur)
        {
            
            // Only stored corrections, with a number of 1 or more, are reloaded.
            if (korrektur == null || korrektur.BridalorGehaltsplanungMonatLohnartKorrekturLfdNr < 1)
                return;

            //hier den Server fragen
            LohnRequest request = new LohnRequest();
            request.BridalorGehaltsplanungMonatLohnartKorrektur = korrektur;
            LohnResult result = WebApiLohn.Execute(LohnRequest.eCommand.SelectGehaltsplanungMonatLohnartKorrektur, request);
            // Copies the server's data into the existing object, so the instance bound to the grid
            // stays the same.
            korrektur.CopyFrom(result?.BridalorGehaltsplanungMonatLohnartKorrektur);
            return;
        }


		/// <summary>
		/// Nothing to save on exit, since each change is sent when it is made.
		/// </summary>
		public void OnPageExit()
        {
        }

        public void CheckButtons()
        {
            // If the check yields no value, the ?? fallback counts it as no write access and the
            // page becomes read-only.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Planung#Lohnartenkorrektur#Schreiben") ?? false;

            // All three flags are announced because each derives from the one field.
            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsWriteAccess");
        }

        
        #endregion

        #region Properties
        public bool IsReadOnly
        {
            get { return !_isWriteAccess; }
        }

        public bool IsReadWrite
        {
            get { return _isWriteAccess; }
        }

        public bool IsWriteAccess
        {
            get { return _isWriteAccess; }
        }


        public RadObservableCollection<DataBridalorGehaltsplanungMonatLohnartKorrektur> TableKorrektur { get; set; }
        public RadObservableCollection<DataLohnLuGLohnart> TableLohnarten { get; set; }
		public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }
		public drateTro.LohnEinstellungenPages.Planung.PageLohnEinstellungenGehaltsplanungMonatLohnartKorrektur Parent { get; set; }
        #endregion


    }
}
