using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.DatevReweData
{
    /// <summary>
    /// A trial-balance row plus display format, category number and the rows it sums. Amounts,
    /// balances and change notification come from DataSusaZeile.
    /// </summary>
    public class DataAggregationZeile : DataSusaZeile
	{
		#region Private Fields

		private bool isTextzeile;
		private MyGlobalEnums.eGridCellFormat gridCellFormat;
		#endregion

		#region Properties

		/// <summary>
		/// Aggregations-Zeile kann auch nur ein Text sein z.B. Buchungsstapelsumme
		/// </summary>
		public bool IsTextzeile
		{
			get { return isTextzeile; }
			set { SetProperty(ref this.isTextzeile, value); }
		}

        /// <summary>
        /// Das Format der Zelle
        /// </summary>
        public MyGlobalEnums.eGridCellFormat GridCellFormat
        {
            get { return this.gridCellFormat; }
            set { SetProperty(ref this.gridCellFormat, value); }
        }

        /// <summary>
        /// Beschriftung für Pivotcharts
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string BeschriftungPivot
        {
            get
            {
                // The number is padded to five digits. Nummer 42 with Name "Kasse" gives "00042:
                // Kasse". Numbers above 99999 are not cut, so they come out longer.
                return this.Nummer.ToString("00000") + ": " + this.Name;
            }
        }

        /// <summary>
        /// Kostenstellen-Anzeige für einen Pivotchart
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string KostPivot
        {
            get
            {
                // Precondition: Kost1 must not be null. It is trimmed, then left-padded to width
                // 12, so " 10 " becomes ten spaces followed by "10". Longer values stay unpadded.
                return this.Kost1.Trim().PadLeft(12);
            }
        }

        private int datevFibuAggregationKategorieLfdNr;

        /// <summary>
        /// Kategorie-Zuordnung der Zeile
        /// </summary>
        public int DatevFibuAggregationKategorieLfdNr
        {
            get { return this.datevFibuAggregationKategorieLfdNr; }
            set { this.SetProperty(ref this.datevFibuAggregationKategorieLfdNr, value); }
        }

        /// <summary>
        /// Wertenachweise in einer Aggregation sind alle Summen- und Kontozeilen, die in "Summe2" zusammengefasst werden
        /// </summary>
        public List<DataSusaZeile> Wertenachweis { get; set; }


        #endregion


        #region Constructors

		public DataAggregationZeile() : base()
		{
            Wertenachweis = new List<DataSusaZeile>();
            this.GridCellFormat = MyGlobalEnums.eGridCellFormat.Normal;
            this.DatevFibuAggregationKategorieLfdNr = 0;
            this.IsTextzeile = false;
        }

		#endregion

	}
}
