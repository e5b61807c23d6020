/*
 * Extends the inbox document record with two text fields, Mitarbeiter and MitarbeiterErstellt. The
 * Clear override and the typed CopyFrom overloads first handle the base properties, then these two
 * fields, so a reset or copy always covers both levels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;


namespace privoRo.Lohn.Mitarbeiterportal
	{
	public class DataMitarbeiterportalDokumentPosteingangClient : DataMitarbeiterportalDokumentPosteingang
		{
		#region private

		private string _mitarbeiter = "";
        private string _mitarbeiterErstellt = "";

        #endregion
        
        /// <summary>
        /// The base constructor has already reset the base fields with ClearThis; this call resets
        /// them again and also the two fields declared here.
        /// </summary>
        public DataMitarbeiterportalDokumentPosteingangClient ( )
			{
			Clear();
            }
        

        #region virtual


        /// <summary>
        /// Base first, then the own fields; the base CopyFrom null branch reaches this override as
        /// well.
        /// </summary>
        public override void Clear()
            {
			base.Clear();

			Mitarbeiter = "";
            MitarbeiterErstellt = "";
            }
        

		public void CopyFrom( DataMitarbeiterportalDokumentPosteingangClient source )
            {
			if ( source == null )
                {
				Clear();
				return;
                }

			// The base copy handles the thirteen inherited properties; the two names follow.
			base.CopyFrom( source );
			
			Mitarbeiter = source.Mitarbeiter;
            MitarbeiterErstellt = source.MitarbeiterErstellt;
            }


        public void CopyFrom( List<DataMitarbeiterportalDokumentPosteingangClient> liste )
            {
			if ( liste == null || liste.Count < 1 )
                {
				Clear();
				return;
                }

			// liste[0] is statically a Client, so this calls the Client overload above, not the
			// base one, and the two name fields are copied.
			CopyFrom( liste[0] );
            }


        #endregion
        

        #region public

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Mitarbeiter
			{
			get => _mitarbeiter;
			set => SetProperty( ref _mitarbeiter, value );
			}


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MitarbeiterErstellt
            {
            get => _mitarbeiterErstellt;
            set => SetProperty( ref _mitarbeiterErstellt, value );
            }

        #endregion
        }
    }
