/*
 * Extends the day record with MitarbeiterBezeichnung, Mitarbeiternummer, Tagessumme and an
 * ImageDelete string whose reset value is "blank16".
 */
using privoRo.Global;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungKalenderMitarbeiterTagClient : DataZeiterfassungKalenderMitarbeiterTag, IImageDelete
    {
        #region "Konstruktoren"

        /// <summary>
        /// The base constructor's Clear runs first, and then ClearClient sets the extra fields.
        /// </summary>
        public DataZeiterfassungKalenderMitarbeiterTagClient() : base()
        {
            ClearClient();
        }

        /// <summary>
        /// Resets only the extra fields, because the inherited Clear does not touch them.
        /// </summary>
        public void ClearClient()
        {
            MitarbeiterBezeichnung = string.Empty;
            Mitarbeiternummer = 0;
            Tagessumme = (decimal)0;
            ImageDelete = "blank16";
        }

        /// <summary>
        /// Chosen only when the argument's static type is this class. A client passed as the base
        /// type reaches the base CopyFrom and its extra fields are not copied. On null,
        /// base.CopyFrom has already cleared the base fields before ClearClient resets these.
        /// </summary>
        public void CopyFrom(DataZeiterfassungKalenderMitarbeiterTagClient source)
        {
            base.CopyFrom(source);
            if (source == null)
            {
                ClearClient();
                return;
            }

            MitarbeiterBezeichnung = source.MitarbeiterBezeichnung;
            Mitarbeiternummer = source.Mitarbeiternummer;
            Tagessumme = source.Tagessumme;
            ImageDelete = source.ImageDelete;
        }
        #endregion


        #region Eigenschaften

        private string _mitarbeiterBezeichnung;
        public string MitarbeiterBezeichnung
        {
            get => _mitarbeiterBezeichnung;
            set => SetProperty(ref _mitarbeiterBezeichnung, value);
        }

        
        private int _mitarbeiternummer;
        public int Mitarbeiternummer
        {
            get => _mitarbeiternummer;
            set => SetProperty(ref _mitarbeiternummer, value);
        }

        private decimal _tagessumme;
        public decimal Tagessumme
        {
            get => _tagessumme;
            set => SetProperty(ref _tagessumme, value);
        }

        private string _imageDelete;
        public string ImageDelete
        {
            get => _imageDelete;
            set => SetProperty(ref _imageDelete, value);
        }

        #endregion
    }
}
