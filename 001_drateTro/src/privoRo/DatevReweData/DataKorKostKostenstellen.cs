/*
 * Carries one Kostenstelle record as plain public fields: integer keys, a GueltigVon/GueltigBis
 * range, descriptive texts, ten KstEigenschaft slots, two notes, two KstKennzeichen and a
 * Sammelkostenstelle flag. Unlike the BindableBase classes beside it, assigning a field raises no
 * change notification, and callers read and write the fields directly. The constructor fills every
 * field, so no string starts out as null.
 */
using System;

namespace privoRo.DatevReweData
{
    public class DataKorKostKostenstellen
    {
        #region Fields        
        
        /// <summary>
        /// Every integer field starts at 0, and nothing in the class tells that default apart from
        /// a real 0 read from data.
        /// </summary>
        public int MdtId;
        
        public int KostSystemNr;

        public int InsVersion;

        public int DelVersion;
        
        public int Fld90001;
        
        public int ObjId;
        
        public string OwnId;
        
        public string Kostenstelle;
        
        public string Kurzbezeichnung;
        
        public string Verantwortlicher;
        
        public string Bezeichnung;
        
        public string Kostensatz;
        
        public string Druckkennzeichen;
        
        public string RzNeu;
        
        public string SetIdKostensatz;
        
        public string SetIdDruck;
        
        public string SetIdVgw;
        
        public string Aktualitaetskennzeichen;
        
        public string Kumuliertunskennzeichen;
        
        /// <summary>
        /// GueltigVon and GueltigBis both default to DateTime.MinValue and are not checked against
        /// each other, so a record whose range was never set reports MinValue for both.
        /// </summary>
        public DateTime GueltigVon;
        
        public DateTime GueltigBis;
        
        public string SetIdVjw ;
        
        public string Langbezeichnung ;
        
        public string KostenstelleVorjahr ;
        
        public string KZKeineVJWerte ;

        public string KZJahresuebernahme ;

        public string EMailAdresse ;

        public string KZBuchungssperre ;

        /// <summary>
        /// The ten numbered KstEigenschaft fields stand side by side instead of in a collection, so
        /// code that handles all of them must name each one.
        /// </summary>
        public string KstEigenschaft1 ;

        public string KstEigenschaft2 ;

        public string KstEigenschaft3 ;

        public string KstEigenschaft4 ;

        public string KstEigenschaft5 ;

        public string KstEigenschaft6 ;

        public string KstEigenschaft7 ;

        public string KstEigenschaft8 ;

        public string KstEigenschaft9;

        public string KstEigenschaft10 ;

        public string Notiz1 ;

        public string Notiz2 ;

        public string KstKennzeichen1 ;

        public string KstKennzeichen2 ;

        /// <summary>
        /// This is the only bool field; the other Kennzeichen fields are strings, so their values
        /// are compared as text.
        /// </summary>
        public bool IsSammelkostenstelle ;

        #endregion


        #region Constructors

        /// <summary>
        /// Here base() is the object constructor. The body sets strings to empty and dates to
        /// MinValue, so a freshly built record can have string methods called on it without a null
        /// check.
        /// </summary>
        public DataKorKostKostenstellen()
            : base()
        {
            MdtId = 0;
            KostSystemNr=0;

            InsVersion = 0;

            DelVersion = 0;
            
            Fld90001 = 0;
            
            ObjId = 0;
            
            OwnId = "";
            
            Kostenstelle = "";
            
            Kurzbezeichnung = "";
            
            Verantwortlicher = "";
            
            Bezeichnung = "";
            
            Kostensatz = "";
            
            Druckkennzeichen = "";
            
            RzNeu = "";
            
            SetIdKostensatz = "";
            
            SetIdDruck = "";
            
            SetIdVgw = "";
            
            Aktualitaetskennzeichen = "";
            
            Kumuliertunskennzeichen = "";
            
            GueltigVon = DateTime.MinValue;
            
            GueltigBis = DateTime.MinValue;
            
            SetIdVjw = "";
            
            Langbezeichnung = "";
            
            KostenstelleVorjahr = "";
            
            KZKeineVJWerte = "";

            KZJahresuebernahme = "";

            EMailAdresse = "";

            KZBuchungssperre = "";

            KstEigenschaft1 = "";

            KstEigenschaft2 = "";

            KstEigenschaft3 = "";

            KstEigenschaft4 = "";

            KstEigenschaft5 = "";

            KstEigenschaft6 = "";

            KstEigenschaft7 = "";

            KstEigenschaft8 = "";

            KstEigenschaft9 = "";

            KstEigenschaft10 = "";

            Notiz1 = "";

            Notiz2 = "";

            KstKennzeichen1 = "";

            KstKennzeichen2 = "";

            IsSammelkostenstelle = false;
        }

        #endregion
	}
}
