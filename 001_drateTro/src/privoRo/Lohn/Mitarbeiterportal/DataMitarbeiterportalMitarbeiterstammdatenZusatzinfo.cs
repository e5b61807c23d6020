/*
 * Holds three bindable flags for employee master data, whose names refer to health-insurance
 * details. Clear sets all three to false, and CopyFrom copies them from a single object or from
 * the first element of a list, clearing when given null or an empty list.
 */
using System.Collections.Generic;


namespace privoRo.Lohn.Mitarbeiterportal
    {
    public class DataMitarbeiterportalMitarbeiterstammdatenZusatzinfo: Global.BindableBase
        {
        #region private

        private bool _isKrankenkasseA1Anzeigen;
        private bool _isKrankenkasseHauptversicherungAnzeigen;
        private bool _isKrankenkasseAnzeigen;

        #endregion


        public DataMitarbeiterportalMitarbeiterstammdatenZusatzinfo ( )
			{
            Clear();
            }


        #region virtual


        /// <summary>
        /// Not virtual, despite its region, and it is called from the constructor, so a new object
        /// starts with all three flags false.
        /// </summary>
        public void Clear()
            {
            IsKrankenkasseAnzeigen = false;
            IsKrankenkasseHauptversicherungAnzeigen = false;
            IsKrankenkasseA1Anzeigen = false;
            }


        /// <summary>
        /// A null source resets all three flags to false instead of throwing.
        /// </summary>
        public void CopyFrom( DataMitarbeiterportalMitarbeiterstammdatenZusatzinfo source )
            {
            if ( source == null )
                {
                Clear();
                return;
                }

            IsKrankenkasseAnzeigen = source.IsKrankenkasseAnzeigen;
            IsKrankenkasseHauptversicherungAnzeigen = source.IsKrankenkasseHauptversicherungAnzeigen;
            IsKrankenkasseA1Anzeigen = source.IsKrankenkasseA1Anzeigen;
            }


        /// <summary>
        /// Uses only the first element; a list of two objects copies the first and ignores the
        /// second.
        /// </summary>
        public void CopyFrom( List<DataMitarbeiterportalMitarbeiterstammdatenZusatzinfo> liste )
            {
            if ( liste == null || liste.Count < 1 )
                {
                Clear();
                return;
                }

            CopyFrom( liste[0] );
            }


        #endregion


        #region public

        public bool IsKrankenkasseAnzeigen
			{
			get => _isKrankenkasseAnzeigen;
			set => SetProperty( ref _isKrankenkasseAnzeigen, value );
			}


		public bool IsKrankenkasseHauptversicherungAnzeigen
			{
			get => _isKrankenkasseHauptversicherungAnzeigen;
			set => SetProperty( ref _isKrankenkasseHauptversicherungAnzeigen, value );
			}
		
		public bool IsKrankenkasseA1Anzeigen
			{
			get => _isKrankenkasseA1Anzeigen;
			set => SetProperty( ref _isKrankenkasseA1Anzeigen, value );
			}



		#endregion
        }
    }
